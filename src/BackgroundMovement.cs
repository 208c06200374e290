using UnityEngine;

public class BackgroundMovement : MonoBehaviour {

	// Use this for initialization
	public Transform move;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Camera.main.GetComponent<CameraScripts>().Follow)
		{
			// Fixed offset of 5 right and 1 up from the followed transform, only while the camera
			// follows.
			transform.position=new Vector3(move.position.x+5,move.position.y+1,transform.position.z);
		}
	}
}
