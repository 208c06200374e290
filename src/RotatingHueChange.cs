using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
/// <summary>
/// Spins about z at 4 degrees per second.
/// </summary>
public class RotatingHueChange : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0,0,1), 4 * Time.deltaTime);
	}
}
