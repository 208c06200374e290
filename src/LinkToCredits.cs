/*
 * Each frame, if the player has the UnlimitedCredits skill and isTimeEditor is set, enables this
 * object's UILabel and writes a fixed message into it.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class LinkToCredits : MonoBehaviour
{
    PlayerInformation playerinfo;
    public debugTimerDevelopment dtd;
    public LoadingIconScript LIS;
    public GlobalHolder GH;
    public bool isTimeEditor;
    public GameObject other;
    public bool hasRefreshed;
	
	// Update is called once per frame
	void Update ()
    {
        // Nothing here disables the label again, so it stays visible once shown.
        if(GH.playerInfo.playerSkills.UnlimitedCredits && isTimeEditor)
        {
            transform.GetComponent<UILabel>().enabled = true;
            if (isTimeEditor)
            {
                transform.GetComponent<UILabel>().text = "Infinite Power Achieved";
            }
        }
        else
        {

        }
    }
}
