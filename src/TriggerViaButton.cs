using UnityEngine;

/// <summary>
/// Holds button references only; Start and Update have empty bodies.
/// </summary>
public class TriggerViaButton : MonoBehaviour {
    public string InputName;
    public UIButtonScale ScaleAction;
    public UIButton ButtonAction;
    public UIImageButton ImageButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
