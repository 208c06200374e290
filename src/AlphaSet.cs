/*
 * Every physics step writes the alpha field into the renderer material's colour, keeping its RGB.
 * With FadeOut set, alpha also drops by elapsed time while above zero.
 */
using UnityEngine;

public class AlphaSet : MonoBehaviour {
	
	public float alpha;
	
	public bool FadeOut;
	
	
	// Update is called once per frame
	void FixedUpdate () {
		GetComponent<Renderer>().material.color =  new Color(GetComponent<Renderer>().material.color.r,GetComponent<Renderer>().material.color.g,GetComponent<Renderer>().material.color.b,alpha);
		if (FadeOut && alpha >0)
		{
			alpha -= Time.deltaTime;
		}
	}
}
