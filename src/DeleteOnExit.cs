using UnityEngine;

public class DeleteOnExit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// isVisible is false until the renderer has been drawn once, so an object spawned off-screen
	// is destroyed on its first frame.
	if (!GetComponent<Renderer>().isVisible)
			{
				GameObject.Destroy(this.gameObject);
			}
	}
}
