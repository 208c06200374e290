using UnityEngine;

public class KeepMain : MonoBehaviour {

    public Transform followTransform;

	void Start () {}
	// Update is called once per frame
	void Update () {
        // Copies the followed renderer's texture every frame, so swaps there show here.
        GetComponent<Renderer>().material.mainTexture = followTransform.GetComponent<Renderer>().material.mainTexture;
	}
}
