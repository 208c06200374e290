using UnityEngine;

/// <summary>
/// Placeholder behaviour whose methods contain no code.
/// </summary>
public class BloodRushEnableEvents : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
