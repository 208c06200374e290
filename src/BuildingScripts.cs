/*
 * Keeps a background layer lined up with linkedTransform and scrolls its texture by timerAt while
 * the main camera's Follow is set. With ISFOG set, it advances a texture offset only while the
 * player faces 180 degrees and Stop is false. Otherwise it advances the shader's _ScrollX from the
 * player's horizontal speed, and ForwardDetection adds to timerAt as well.
 */
using UnityEngine;

public class BuildingScripts : MonoBehaviour {

	// Use this for initialization
	public Transform move;
	public float timerAt;
	public bool Stop;
	public bool ISFOG=false;
	public Transform linkedTransform;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(ISFOG)
		{
			transform.position=new Vector3(linkedTransform.position.x-4.842551f,transform.position.y,transform.position.z);
			if (Camera.main.GetComponent<CameraScripts>().Follow)
			{
				
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(timerAt,0));
				
				// The rotation must equal exactly Euler(0,180,0), so facing the other way stops
				// the fog from scrolling.
				if (move.GetComponent<PlayerControls>().Rot.Equals(Quaternion.Euler(new Vector3(0,180,0))) && !Stop)
				{
					timerAt+=Time.deltaTime*0.05f;
				}
			}
		}
		else
		{
			// Position tracking is paused while the level-up slide-in runs.
			if (!Camera.main.GetComponent<LevelUpSlideIn>().slideIn)
			{
				
				transform.position=new Vector3(linkedTransform.position.x+0.042551f,linkedTransform.position.y-10.0023f,transform.position.z);
			}
			if (Camera.main.GetComponent<CameraScripts>().Follow)
			{
				// Example: curVelocity.x 10 and deltaTime 0.02 lower timerAt by 0.002 each frame,
				// so scrolling runs opposite to the player's motion.
				timerAt+=Time.deltaTime*move.GetComponent<VelocityCalculator>().curVelocity.x*-0.01f;
				GetComponent<Renderer>().material.SetFloat("_ScrollX",timerAt);
				if (move.GetComponent<PlayerControls>().Rot.Equals(Quaternion.Euler(new Vector3(0,180,0))) && !Stop)
				{
				}
			}
		}
		
		
		
	}
}
