using UnityEngine;

public class SkyScript : MonoBehaviour {
    public Transform linkedTransform;
    public bool isParallax;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // The sky stops tracking once the camera stops following, as happens after a pit death.
        if (Camera.main.GetComponent<CameraScripts>().Follow)
        {
            // Keeps the sky at a fixed offset of 1.37431 above the linked transform while leaving
            // its depth unchanged.
            transform.position = new Vector3(linkedTransform.position.x, linkedTransform.position.y + 1.37431f, transform.position.z);
        }
        
	}
}
