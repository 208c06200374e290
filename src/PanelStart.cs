/*
 * Pushes the UIPanelSlider on this object out once each time LUSI slides in. It re-arms only after
 * LUSI leaves, so the panel can be reopened while LUSI stays in.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class PanelStart : MonoBehaviour {
    public LevelUpSlideIn LUSI;
    public bool set = true;
	
	// Update is called once per frame
	void Update () {
        if(LUSI.isIn)
        {
            if(set)
            {
                GetComponent<UIPanelSlider>().isIn = false;
                set = false;
            }
        }
        else
        {
            set = true;
        }
	}
}
