using UnityEngine;

public class BlurHead : MonoBehaviour {

	public Transform PlayerTransform;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

					
			// Each frame the trail head copies whatever texture the player renderer is currently
			// showing.
			GetComponent<blurscript>().currentTexture = PlayerTransform.GetComponent<Renderer>().material.mainTexture;
		


	}
}
