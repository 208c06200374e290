using UnityEngine;

public class ForwardDetection : MonoBehaviour {
	public float scale;
	Vector3 beforeVector3;
	float x;
	// Use this for initialization
	void Start () {
		beforeVector3 = transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		// x is the distance moved since last frame; Start records the starting position.
		x=transform.position.x - beforeVector3.x;
		// Scrolls the tagged building background by distance travelled; a tag lookup runs every
		// frame.
		GameObject.FindGameObjectWithTag("BGBUILDING").GetComponent<BuildingScripts>().timerAt+=x * scale;
		beforeVector3 = transform.position;
	}
}
