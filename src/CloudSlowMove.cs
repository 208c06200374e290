using UnityEngine;

/// <summary>
/// Drifts the object left at moveSpeed world units per second.
/// </summary>
public class CloudSlowMove : MonoBehaviour {
	
	public float moveSpeed;
	
	// Update is called once per frame
	void Update () {
		transform.Translate(-Vector3.right * moveSpeed*Time.deltaTime);
	}
}
