// Stand-in for the Game Center helper plugin: signs in a local player at once and records the
// achievements and scores reported, for tests to read back.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameCenterHelper
{
    static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
    static readonly List<long> scores = new List<long>();

    // Set once signed in.
    public static bool hasLoaded;

    // Last percentage reported per achievement id.
    public static IReadOnlyDictionary<string, double> Achievements
    {
        get { return achievements; }
    }

    public static IReadOnlyList<long> Scores
    {
        get { return scores; }
    }

    public static void SignIn(Action callback)
    {
        hasLoaded = true;
        Debug.Log("GameCenter: signed in");
        callback();
    }

    public static void ShowInterface()
    {
        Debug.Log("GameCenter: interface");
    }

    public static void ReportAchievement(string id, double percent)
    {
        achievements[id] = percent;
        Debug.Log("GameCenter: achievement " + id + " = " + percent);
    }

    public static void ReportScore(long score)
    {
        scores.Add(score);
        Debug.Log("GameCenter: score " + score);
    }

    // For tests: signs out and clears what was recorded.
    public static void Reset()
    {
        hasLoaded = false;
        achievements.Clear();
        scores.Clear();
    }
}
