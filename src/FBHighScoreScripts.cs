/*
 * Activates one of three groups of objects, chosen by the Facebook login state and the isHighScore
 * flag. Start is public so a button can run it again after login. It only activates objects and
 * never deactivates any, so a group shown by an earlier call stays visible.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class FBHighScoreScripts : MonoBehaviour
{
    public List<GameObject> newHighScoreList;
    public List<GameObject> highScoreList;
    public List<GameObject> otherList;
    public bool isHighScore;
    void OnEnable()
    {

    }
    public void Start()
    {
        if(FB.IsLoggedIn)
        {
            // A new high score shows newHighScoreList whether or not the player is logged in; only
            // the other case depends on login.
            if (isHighScore)
            {
                foreach (GameObject gamelist in newHighScoreList)
                {
                    gamelist.SetActive(true);
                }
            }
            else
            {
                foreach (GameObject gamelist in highScoreList)
                {
                    gamelist.SetActive(true);
                }
            }
        }
        else
        {
            if (isHighScore)
            {
                foreach (GameObject gamelist in newHighScoreList)
                {
                    gamelist.SetActive(true);
                }
            }
            else
            {
                foreach (GameObject gamelist in otherList)
                {
                    gamelist.SetActive(true);
                }
            }
        } 
    }
	
}
