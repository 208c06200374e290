/*
 * Builds an 11-row leaderboard window around the local player. OnEnable, only outside the editor
 * and when logged in to Facebook, takes the high-score list and the player's profile from the
 * component on the GLOBAL-tagged object, then sorts and numbers them. SetupLeaderBoard then finds
 * the player's index, GetTheLeaderBoard picks the entries to show, and SetTheLeaderBoard writes
 * them into the panels. In the editor or when logged out, one panel shows only the local high
 * score.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class LeaderBoardSelector : MonoBehaviour
{
    public string myName = string.Empty;
    public List<ProfileObject> currentUsers = new List<ProfileObject>();
    public List<ProfileObject> profiles;
    List<ProfileObject> allUsers = new List<ProfileObject>();
    public int PositionAt;
    public int myScore;
    ProfileObject me;
    public List<GameObject> leaderBoardPanels;
   public bool isHighScore;
    void OnEnable()
    {
        if (!Application.isEditor && Facebook.Unity.FB.IsLoggedIn)
        {
            allUsers = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().TopHighSchore;
            me = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<BrilevanBookConnector>().me;
            allUsers.Sort((p1, p2) => { return p1.compareTo(p2); });
            for (int i = 0; i < allUsers.Count; i++)
            {
                // After sorting, index 0 gets placement Count and the last entry gets 1, so with
                // 30 users index 29 is placed 1.
                allUsers[i].placement = allUsers.Count - i;
            }
        }
    }

    /// <summary>
    /// Returns the index of the first entry that EqualsTo the stored profile, or -1 when none
    /// matches.
    /// </summary>
    public int getPosition()
    {
        for(int i = 0; i<allUsers.Count;i++)
        {
            if(allUsers[i].EqualsTo(me))
            {
                return i;
            }
        }

        return -1;
    }

    public void GetTheLeaderBoard()
    {

        currentUsers = new List<ProfileObject>();
        if(profiles.Count<=11)
        {
            currentUsers = allUsers;
            SetTheLeaderBoard();
            return;
        }

        // Near the end of the list, the rows run from index profiles.Count - 11 to the end of
        // allUsers. With 30 profiles and 30 users, PositionAt 26 gives indices 19 to 29.
        if(PositionAt>profiles.Count-6)
        {
            int start = profiles.Count - 11;
            for(int i = start; i<allUsers.Count;i++)
            {
                currentUsers.Add(allUsers[i]);
            }

            SetTheLeaderBoard();
            return;
        }

        if(PositionAt<6)
        {
            for (int i = 0; i < 11; i++)
            {
                currentUsers.Add(allUsers[i]);
            }
            SetTheLeaderBoard();
            return;
        }

        // Otherwise the window is centred on the player, so PositionAt 12 takes indices 7 to 17.
        for(int i = -5; i<6; i++)
        {
            currentUsers.Add(allUsers[PositionAt + i]);
        }
        SetTheLeaderBoard();

    }

    public void SetTheLeaderBoard()
    {
        if (Application.isEditor || !Facebook.Unity.FB.IsLoggedIn)
        {
            for (int i = 0; i < leaderBoardPanels.Count; i++)
            {
                // With 22 panels this is index 9, the only panel left active.
                if (i == (leaderBoardPanels.Count / 2) - 2)
                {
                    leaderBoardPanels[i].SetActive(true);
                    leaderBoardPanels[i].GetComponent<LeaderBoardObject>().setObject(GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<GlobalHolder>().playerInfo.LocalHighScore);
                }
                else
                    leaderBoardPanels[i].SetActive(false);
            }
        }
        else
            if (currentUsers.Count < 11)
            {
                // Panels are filled from index 10 down. Those past the end of currentUsers are
                // hidden, so 7 users fill panels 0 to 6 and hide panels 7 to 10.
                for (int i = 10; i > -1; i--)

                {
                    if (i < currentUsers.Count)
                    {
                        leaderBoardPanels[i].SetActive(true);
                        leaderBoardPanels[i].GetComponent<LeaderBoardObject>().setObject(currentUsers[i]);
                    }
                    else
                        leaderBoardPanels[i].SetActive(false);
                }


            }
            else
            {
                // Only panels 0 to 10 are filled, from the first 11 entries of currentUsers.
                for (int i = 10; i > -1; i--)
                {
                    leaderBoardPanels[i].SetActive(true);
                    leaderBoardPanels[i].GetComponent<LeaderBoardObject>().setObject(currentUsers[i]);
                }
            }



    }

    /// <summary>
    /// In the editor or when logged out, this skips position finding and goes straight to the
    /// local-score display.
    /// </summary>
    public void SetupLeaderBoard(List<ProfileObject> objects, ProfileObject me)
    {
        if (!Facebook.Unity.FB.IsLoggedIn || Application.isEditor)
        {
            SetTheLeaderBoard();
        }
        else
        {
            this.profiles = objects;
            this.me = me;
            PositionAt = getPosition();
            GetTheLeaderBoard();
        }
    }


}
