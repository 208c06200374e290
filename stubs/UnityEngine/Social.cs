// Stand-in for the engine's Social API: signs in one local player at once and records the
// achievement progress reported while signed in, for tests to read back.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Social: local user signed in");
            callback(true);
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        static readonly LocalUser user = new LocalUser();
        static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        static readonly Dictionary<string, int> progressCount = new Dictionary<string, int>();

        public static LocalUser localUser
        {
            get { return user; }
        }

        // Last progress reported per achievement id.
        public static IReadOnlyDictionary<string, double> Progress
        {
            get { return progress; }
        }

        // How many times each achievement id was reported.
        public static IReadOnlyDictionary<string, int> ProgressCount
        {
            get { return progressCount; }
        }

        // Fails (callback false, nothing recorded) while signed out.
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated)
            {
                Social.progress[achievementID] = progress;
                int count;
                progressCount.TryGetValue(achievementID, out count);
                progressCount[achievementID] = count + 1;
            }
            Debug.Log("Social: progress " + achievementID + " = " + progress + (user.authenticated ? "" : " (signed out)"));
            callback(user.authenticated);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social: score " + score + " on " + board + (user.authenticated ? "" : " (signed out)"));
            callback(user.authenticated);
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Social: achievements UI");
        }

        public static void ShowLeaderboardUI()
        {
            Debug.Log("Social: leaderboard UI");
        }

        // For tests: signs out and clears what was recorded.
        public static void Reset()
        {
            SignOut();
            progress.Clear();
            progressCount.Clear();
        }

        internal static void SignOut()
        {
            user.authenticated = false;
        }
    }
}
