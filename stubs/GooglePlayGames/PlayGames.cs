// Stand-in for the Google Play Games plugin: configuration and activation do nothing;
// sign-out signs the engine's Social.localUser out.
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get { return instance ?? (instance = new PlayGamesPlatform()); }
        }

        /// <summary>
        /// The configuration is ignored here.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        /// <summary>
        /// Only logs and returns Instance, whereas the plugin's Activate also makes the platform
        /// Social.Active.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Debug.Log("PlayGamesPlatform: activated");
            return Instance;
        }

        public void SignOut()
        {
            Social.SignOut();
        }
    }
}
