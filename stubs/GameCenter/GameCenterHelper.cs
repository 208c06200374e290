// Stand-in for the Game Center helper plugin: signs in a local player at once and logs the
// achievements and scores reported.
using System;
using UnityEngine;

public static class GameCenterHelper
{
    // Set once signed in.
    public static bool hasLoaded;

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
        Debug.Log("GameCenter: achievement " + id + " = " + percent);
    }

    public static void ReportScore(long score)
    {
        Debug.Log("GameCenter: score " + score);
    }

    // For tests: signs out.
    public static void Reset()
    {
        hasLoaded = false;
    }
}
