/*
 * Each frame, moves this object's anchor offset from From toward To by at most rate units per
 * second, stopping exactly at To.
 */
using UnityEngine;

public class CreditsAnimationScripts : MonoBehaviour {
	
	public int Level=4;
	
	public Vector2 From;
	public Vector2 To;
	
	Vector2 curr;
	
	public TweenColor tc;
	
	public float rate;
	
	void Start () {
		curr=From;
		GetComponent<UIAnchor>().relativeOffset=curr;
	}
	
	void Update(){
		curr = Vector2.MoveTowards(curr,To, Time.deltaTime*rate);
		
		GetComponent<UIAnchor>().relativeOffset=curr;
		
		if(curr.y>=To.y){
		}
	}
}
