using UnityEngine;

// when adbutton is pressed
public class ContinueWatchAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// NGUI calls this on both press and release. Only the press starts the ad.
	/// </summary>
	void OnPress(bool isPressed) {
        if (isPressed)
        {
            AdManager._adManager.WatchAdToContinue();
        }
    }
}
