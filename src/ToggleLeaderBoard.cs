/*
 * On press, shows or hides LinkedObject according to setVal. When it shows, it may show an ad,
 * fills CalledObject's leaderboard from the GLOBAL-tagged object's top scores and player entry,
 * and hides OtherDisable. When it hides, it shows OtherDisable again.
 */
using UnityEngine;

public class ToggleLeaderBoard : MonoBehaviour {
    public GameObject LinkedObject;
    public LeaderBoardSelector CalledObject;

    public bool setVal;
    public GameObject OtherDisable;

	/// <summary>
	/// Acts only on press-down; the release call with isPressed false does nothing.
	/// </summary>
	void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            LinkedObject.SetActive(setVal);

            if (setVal)
            {
                GlobalHolder globalHolder = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>();
                // The ad shows only when the player's skills report HasAds.
                if (globalHolder.playerInfo.playerSkills.HasAds)
                    globalHolder.ShowAmazonAd();

                BrilevanBookConnector theHolder = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>();
                CalledObject.SetupLeaderBoard(theHolder.TopHighSchore, theHolder.me);

                if (OtherDisable != null)
                {
                    if (setVal)
                        OtherDisable.SetActive(false);
                }
            }
            else
            {
                if (OtherDisable != null)
                    OtherDisable.SetActive(true);
            }
        }        
    }
}
