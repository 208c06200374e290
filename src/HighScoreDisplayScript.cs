/*
 * Fills one leaderboard slot (picture, score and first name) from the BrilevanBookConnector's
 * top-score list, picking the entry by position. On a device with a Facebook login it first copies
 * the player's current score into their own list entry. It then sorts the list with
 * ProfileObject.compareTo before picking.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Facebook.Unity;
using Parse;
public class HighScoreDisplayScript : MonoBehaviour
{
    public BrilevanBookConnector gbc;
    public GameObject DP;
    public GameObject Score;
    public GameObject Name;
    public Texture DefaultFBTex;
    ProfileObject po;
    public int position;
    public List<ProfileObject> allUsers;
    // Use this for initialization
    void Start()
    {
        gbc = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>();
        if (!Application.isEditor && FB.IsLoggedIn)
        {
            allUsers = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().TopHighSchore;
            for (int x = 0; x < allUsers.Count; x++)
            {
                if (allUsers[x].UserID == gbc.me.UserID)
                {
                    allUsers[x].Score = gbc.me.Score;
                    break;
                }
            }
            allUsers.Sort((ProfileObject p1, ProfileObject p2) => p1.compareTo(p2));
        }

        // The slot is filled only when the list has more entries than position; otherwise every
        // child is hidden. Entries are read from the end: with 5 entries, position 0 takes index
        // 4.
        if (gbc.TopHighSchore.Count > position)
        {
            try
            {
                po = allUsers[gbc.TopHighSchore.Count - position - 1];
                if (po.Tex == null)
                {
                    DP.GetComponent<UITexture>().mainTexture = DefaultFBTex;
                }
                else
                {
                    DP.GetComponent<UITexture>().mainTexture = po.Tex;
                }
                Score.GetComponent<UILabel>().text = po.Score.ToString();
                // Only the text before the first space of FirstName is shown; any error while
                // filling the slot is logged, not thrown.
                Name.GetComponent<UILabel>().text = po.FirstName.Split(' ')[0];
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
        else
        {
            for (int i = 0; i < transform.GetChildCount(); i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
}
