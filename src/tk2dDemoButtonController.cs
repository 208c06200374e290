using UnityEngine;

/// <summary>
/// Script which allows the demo button to spin left and right
/// </summary>
[AddComponentMenu("2D Toolkit/Demo/tk2dDemoButtonController")]
public class tk2dDemoButtonController : MonoBehaviour {
 	float spinSpeed = 0.0f;		// Set to 0 for no spin

	// Update is called once per frame
	void Update () {
		// spinSpeed is degrees per second; multiplying by deltaTime keeps the turn rate
		// independent of frame rate.
		transform.Rotate(Vector3.up, spinSpeed * Time.deltaTime);
	}
	
	void SpinLeft()
	{
		spinSpeed = 4;
	}

	void SpinRight()
	{
		spinSpeed = -4;
	}

	/// <summary>
	/// Hook this to an UI button event
	/// </summary>
	void StopSpinning()
	{
		spinSpeed = 0;
	}
}
