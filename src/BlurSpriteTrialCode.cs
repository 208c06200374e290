/*
 * Makes one link in a chain of trailing sprites. Each frame it moves a fifth of the way toward
 * linkedTransform, and every Threshold seconds it shows currentTexture, tinted, at the given
 * alpha.
 */
using UnityEngine;

public class BlurSpriteTrialCode : MonoBehaviour
{
	
	public Transform linkedTransform;
	public Transform TextureBefore;
	public Transform TextureAfter;
	
	public Texture currentTexture;
	
	public float Timer;
	public float Threshold;
	public float alpha;
	// Update is called once per frame
	void Update () 
	{
		transform.position = Vector3.Lerp (transform.position, linkedTransform.position, 0.2f);
		Timer+=Time.deltaTime;
		if (Timer > Threshold)
		{
			Timer=0;
			if (TextureAfter!=null)
			{
				// The texture is handed down the chain before this link applies it, so an image
				// moves one link further back each period.
				TextureAfter.GetComponent<BlurSpriteTrialCode>().currentTexture=this.currentTexture;
			}
			
			this.GetComponent<Renderer>().material.mainTexture=currentTexture;
			this.GetComponent<Renderer>().material.color=new Color(0.8f,1,1,alpha);
		}
	}
	
}
