/*
 * Handles Facebook login for the player, reads their id, first name and picture, and keeps the
 * friends' score board in TopHighSchore. Start or Login leads to ReadProfile, whose callback
 * OnProfile fills in me and then asks for the picture and the scores together. These two answers
 * can come back in either order, so each one sets the player's texture on the player's own board
 * row if that row is already there. PostScore sends a score and, when the post succeeds, reads the
 * scores again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook.Unity;

/// <summary>
/// Facebook login on the GLOBAL object: reads the player's profile and picture and the friends'
/// scores, and posts the player's score.
/// </summary>
public class BrilevanBookConnector : MonoBehaviour
{
    public ProfileObject me = new ProfileObject();
    public List<ProfileObject> TopHighSchore = new List<ProfileObject>();
    public Texture tex;

    void Start()
    {
        // Needs a GlobalHolder on this object whose playerInfo is already set when Start runs;
        // without it this line throws.
        me.Score = GetComponent<GlobalHolder>().playerInfo.LocalHighScore;
        // Login outlives a scene load, so a new GLOBAL object reads the player again.
        if (FB.IsLoggedIn)
        {
            ReadProfile();
        }
    }

    public void Login()
    {
        FB.LogInWithReadPermissions(new List<string> { "public_profile", "user_friends" }, OnLogin);
    }

    public void PostScore(int score)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        form["score"] = score.ToString();
        FB.API("/me/scores", HttpMethod.POST, OnScorePosted, form);
    }

    void OnLogin(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            ReadProfile();
        }
        else
        {
            Debug.Log("Facebook login failed: " + result.Error);
        }
    }

    void ReadProfile()
    {
        FB.API("/me?fields=id,first_name", HttpMethod.GET, OnProfile);
    }

    void ReadScores()
    {
        FB.API("/app/scores?fields=score,user{id,first_name}", HttpMethod.GET, OnScores);
    }

    /// <summary>
    /// The picture and scores are read once the player's id is known.
    /// </summary>
    void OnProfile(IGraphResult result)
    {
        if (Failed(result))
        {
            return;
        }
        // These casts need both keys to be in the answer; Failed has already rejected answers with
        // an error or a cancel.
        me.UserID = (string)result.ResultDictionary["id"];
        me.FirstName = (string)result.ResultDictionary["first_name"];
        // Only sent once the id is known, since the own-row matching in OnPicture and OnScores
        // compares UserID.
        FB.API("/me/picture?type=square&width=128&height=128", HttpMethod.GET, OnPicture);
        ReadScores();
    }

    void OnPicture(IGraphResult result)
    {
        if (Failed(result))
        {
            return;
        }
        tex = result.Texture;
        me.Tex = tex;
        // If the scores arrived first, the player's row was built without a picture, so it is
        // patched here.
        foreach (ProfileObject p in TopHighSchore)
        {
            if (p.EqualsTo(me))
            {
                p.Tex = tex;
            }
        }
    }

    void OnScores(IGraphResult result)
    {
        if (Failed(result))
        {
            return;
        }
        List<ProfileObject> scores = new List<ProfileObject>();
        foreach (object row in (List<object>)result.ResultDictionary["data"])
        {
            IDictionary<string, object> entry = (IDictionary<string, object>)row;
            IDictionary<string, object> user = (IDictionary<string, object>)entry["user"];
            ProfileObject p = new ProfileObject();
            // Convert is used because the boxed score need not be an int, and unboxing a long
            // straight to int throws.
            p.Score = Convert.ToInt32(entry["score"]);
            p.UserID = (string)user["id"];
            p.FirstName = (string)user["first_name"];
            if (p.EqualsTo(me))
            {
                // tex is still null if the picture has not arrived yet; OnPicture fills this row
                // in later.
                p.Tex = tex;
            }
            scores.Add(p);
        }
        // The list is swapped only after every row has parsed, so a failed or throwing read keeps
        // the old board.
        TopHighSchore = scores;
    }

    void OnScorePosted(IGraphResult result)
    {
        if (!Failed(result))
        {
            // Reads the board again so it includes the score just posted.
            ReadScores();
        }
    }

    bool Failed(IResult result)
    {
        // A cancelled call counts as a failure too; its Error may be null, so the log then shows
        // no reason.
        if (result.Error != null || result.Cancelled)
        {
            Debug.Log("Facebook call failed: " + result.Error);
            return true;
        }
        return false;
    }
}
