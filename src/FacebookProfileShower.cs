/*
 * Shows the Facebook profile picture from gbc.tex on this object's UITexture, with otherTexture as
 * the fallback. Start applies it once, and FixedUpdate repeats the same check at the physics rate,
 * so the picture appears once gbc.tex has been filled in.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class FacebookProfileShower : MonoBehaviour {
    public BrilevanBookConnector gbc;
    UITexture uit;
    GameObject globalObject;
    public Texture otherTexture;
	// Use this for initialization
	void Start () {
	    if(uit == null)
        {
            uit = GetComponent<UITexture>();
        }
        if(gbc != null)
        {
            // When gbc is set but the player is logged out, the texture is left as it is and is
            // not reset to otherTexture.
            if (FB.IsLoggedIn)
            {
                if (gbc.tex != null)
                {
                    uit.mainTexture = gbc.tex;
                }
                else
                {
                    uit.mainTexture = otherTexture;
                }
            }
            
        }
        else
        {
            uit.mainTexture = otherTexture;
        }
	}

    void FixedUpdate()
    {
        if (uit == null)
        {
            uit = GetComponent<UITexture>();
        }
        if (gbc != null)
        {
            if (FB.IsLoggedIn)
            {
                if (gbc.tex != null)
                {
                    uit.mainTexture = gbc.tex;
                }
                else
                {
                    uit.mainTexture = otherTexture;
                }
            }

        }
        else
        {
            uit.mainTexture = otherTexture;
        }
    }
}
