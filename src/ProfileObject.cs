using UnityEngine;
using System;

/// <summary>
/// One Facebook player on the friends' board: id, first name, score and picture.
/// </summary>
[Serializable]
public class ProfileObject
{
    public int Score;
    public string UserID;
    public string FirstName;
    public Texture Tex;
    /// <summary>
    /// Rank shown on the board; LeaderBoardSelector sets it after sorting.
    /// </summary>
    public int placement;

    /// <summary>
    /// Ascending by score, so a sorted list has the top score last.
    /// </summary>
    public int compareTo(ProfileObject other)
    {
        return Score.CompareTo(other.Score);
    }

    public bool EqualsTo(ProfileObject other)
    {
        return UserID == other.UserID;
    }
}
