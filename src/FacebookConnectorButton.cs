/*
 * Turns a press-down into a Facebook login or logout. With shower false the button toggles: it
 * logs out when logged in, and otherwise starts the login on the BrilevanBookConnector of the
 * GLOBAL-tagged object. With shower true it never logs out; once logged in, it reruns Start on
 * connector's FBHighScoreScripts to activate the signed-in score groups.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class FacebookConnectorButton : MonoBehaviour {
    public bool shower;
    public GameObject connector;
    public bool stayActive;
	void OnPress(bool isDown)
    {
        if(isDown)
        {
            if(!shower)
            {
                if(FB.IsLoggedIn)
                {
                    FB.LogOut();
                }
                else
                {
                    GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().Login();
                }
            }
            else
            {
                if(!FB.IsLoggedIn)
                {
                    GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().Login();
                }
                else
                {
                    connector.GetComponent<FBHighScoreScripts>().Start();
                }
            }
            
        }
	}
}
