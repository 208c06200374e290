/*
 * Loads high scores from a Parse class named by ObjectName, highest Score first, into
 * HighScoreList as ProfileHighScore entries. Start fills the list once by appending to it,
 * RefreshLeaderBoard clears and refills it, and PostHighScore saves a new Name/Score record and
 * then calls RefreshLeaderBoard. Every query and save takes the token of the shared CTS, so
 * CancelTasks stops all pending work at once. ProfileHighScore is the plain name-and-score pair,
 * marked for XML serialization.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Linq; 
using System.Linq.Expressions;
using System.Threading;
using Parse;



public class HighScoreConnector : MonoBehaviour
{

    public string ObjectName;
    /// <summary>
    /// Nothing here replaces this source after CancelTasks, so later queries and saves get an
    /// already cancelled token.
    /// </summary>
    public CancellationTokenSource CTS =   new CancellationTokenSource();
    public bool DebugInfo;
    public List<ProfileHighScore> HighScoreList;
    // Use this for initialization
    void Start()
    {
        ParseQuery<ParseObject> query = ParseObject.GetQuery(ObjectName).OrderByDescending("Score");
        query.FindAsync(CTS.Token).ContinueWith(r =>
        {
            if (r.IsCompleted && !r.IsFaulted && !r.IsCanceled)
            {
                if (DebugInfo)
                    Debug.Log("Query Was Successful");
                IEnumerable<ParseObject> QueryResults = r.Result;
                foreach (var item in QueryResults)
                {
                    // The unboxing cast requires Score to be stored as a 64-bit integer, while
                    // Name is cast straight to string.
                    ProfileHighScore tmpPHS = new ProfileHighScore((string)item["Name"], GetIntegerValue((System.Int64)item["Score"]));
                    HighScoreList.Add(tmpPHS);
                }
            }
            // A failed query saves one placeholder row with an empty Name and a zero Score.
            if (r.IsFaulted)
            {
                ParseObject gameScore = new ParseObject(ObjectName);
                gameScore["Name"] = string.Empty;
                gameScore["Score"] = 0;
                gameScore.SaveAsync(CTS.Token);
            }
        });
    }

    public void CancelTasks()
    {
        if (DebugInfo)
            Debug.Log("Cancelling Tasks");
        // Cancelling the shared source also affects any save that PostHighScore or a failed query
        // still has pending.
        CTS.Cancel();
    }

    public void RefreshLeaderBoard()
    {
        ParseQuery<ParseObject> query = ParseObject.GetQuery(ObjectName).OrderByDescending("Score");
        query.FindAsync(CTS.Token).ContinueWith(r =>
        {
            if (r.IsCompleted && !r.IsFaulted && !r.IsCanceled)
            {
                if (DebugInfo)
                    Debug.Log("Query Was Successful");
                IEnumerable<ParseObject> QueryResults = r.Result;
                // A refresh replaces the list rather than appending to it.
                HighScoreList.Clear();
                foreach (var item in QueryResults)
                {
                    ProfileHighScore tmpPHS = new ProfileHighScore((string)item["Name"], GetIntegerValue((System.Int64)item["Score"]));
                    HighScoreList.Add(tmpPHS);
                }
            }
            if (r.IsFaulted)
            {
                ParseObject gameScore = new ParseObject(ObjectName);
                gameScore["Name"] = string.Empty;
                gameScore["Score"] = 0;
                gameScore.SaveAsync(CTS.Token);
            }
        });
    }

    public void PostHighScore(string Name, int Score)
    {
        ParseObject gameScore = new ParseObject(ObjectName);
        gameScore["Name"] = Name ?? string.Empty;
        gameScore["Score"] = Score;
        gameScore.SaveAsync(CTS.Token).ContinueWith(r =>
        {
            // IsCompleted is also true for faulted or cancelled saves, so any finished save
            // triggers a refresh.
            if (r.IsCompleted)
            {
                if (DebugInfo)
                    Debug.Log("Posting Success, Re Polling High Scores");
                RefreshLeaderBoard();
            }
            if (r.IsFaulted && DebugInfo)
            {
                Debug.Log("Fault in posting high score");
            }
        });
    }

    private int GetIntegerValue(Int64 input)
    {
        // Convert.ToInt32 throws OverflowException outside the Int32 range, for example at
        // 3000000000.
        return Convert.ToInt32(input);
    }

}

[Serializable()]
[XmlRoot("ProfileHighScore")]
[XmlType("ProfileHighScore")]
public class ProfileHighScore
{
        [XmlElement("Name")]
        public string Name;
        [XmlElement("Score")]
        public int Score;

    /// <summary>
    /// XmlSerializer needs this parameterless constructor to create instances when deserializing.
    /// </summary>
    public ProfileHighScore()
    { }

    public ProfileHighScore(string Name , int Score)
    {
        this.Name = Name;
        this.Score = Score;
    }
}
