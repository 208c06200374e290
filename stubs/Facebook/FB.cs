// Stand-in for the Facebook SDK (Facebook.Unity): signs in one local player and answers the Graph
// calls the game makes from the scores posted, which are kept per player id with the player's first
// name in facebook-scores.json under Application.persistentDataPath. Callbacks are answered at once;
// no network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST
    }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    internal class FacebookResult : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public Texture2D Texture { get; set; }
    }

    internal class PostedScore
    {
        public string first_name { get; set; }
        public long score { get; set; }
    }

    public static class FB
    {
        static string userId;
        static string userName;

        static string ScoresPath
        {
            get { return Path.Combine(Application.persistentDataPath, "facebook-scores.json"); }
        }

        // First name and last posted score per user id.
        static Dictionary<string, PostedScore> LoadScores()
        {
            if (!File.Exists(ScoresPath)) return new Dictionary<string, PostedScore>();
            return JsonSerializer.Deserialize<Dictionary<string, PostedScore>>(File.ReadAllText(ScoresPath));
        }

        public static bool IsLoggedIn { get; private set; }

        // The player comes from FB_USER_ID and FB_USER_NAME, defaulting to "1" and "Player".
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // The permissions are ignored and FB.Init is not needed here. The real SDK has to be
            // initialized first and asks the user to grant these permissions.
            userId = Environment.GetEnvironmentVariable("FB_USER_ID") ?? "1";
            userName = Environment.GetEnvironmentVariable("FB_USER_NAME") ?? "Player";
            IsLoggedIn = true;
            Debug.Log("FB: logged in as " + userName + " (" + userId + ")");
            callback(new FacebookResult());
        }

        public static void LogOut()
        {
            IsLoggedIn = false;
            Debug.Log("FB: logged out");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData = null)
        {
            FacebookResult result = new FacebookResult();
            // Only the path before '?' picks the answer, so the fields and sizes asked for in the
            // query are ignored.
            string path = query.Split('?')[0].Trim('/');
            if (!IsLoggedIn)
            {
                result.Error = "Not logged in";
            }
            else if (path == "me" && method == HttpMethod.GET)
            {
                result.ResultDictionary["id"] = userId;
                result.ResultDictionary["first_name"] = userName;
            }
            else if (path == "me/picture" && method == HttpMethod.GET)
            {
                // Gives a blank texture of fixed size, where the real call returns the user's
                // profile picture.
                result.Texture = new Texture2D(128, 128);
            }
            else if (path == "me/scores" && method == HttpMethod.POST)
            {
                Dictionary<string, PostedScore> scores = LoadScores();
                // The SDK sends the form over the network. Here a missing or non-numeric "score"
                // throws inside this call instead.
                scores[userId] = new PostedScore { first_name = userName, score = long.Parse(formData["score"]) };
                File.WriteAllText(ScoresPath, JsonSerializer.Serialize(scores));
                result.ResultDictionary["success"] = true;
            }
            else if (path == "app/scores" && method == HttpMethod.GET)
            {
                List<object> data = new List<object>();
                foreach (KeyValuePair<string, PostedScore> row in LoadScores())
                {
                    Dictionary<string, object> user = new Dictionary<string, object>();
                    user["id"] = row.Key;
                    user["first_name"] = row.Value.first_name;
                    Dictionary<string, object> entry = new Dictionary<string, object>();
                    entry["score"] = row.Value.score;
                    entry["user"] = user;
                    data.Add(entry);
                }
                result.ResultDictionary["data"] = data;
            }
            else
            {
                result.Error = "Unsupported call: " + method + " " + query;
            }
            Debug.Log("FB: " + method + " " + query + (result.Error != null ? " -> " + result.Error : ""));
            callback(result);
        }

        // For tests: logs out, as a new start of the game does.
        public static void Reset()
        {
            IsLoggedIn = false;
            userId = null;
            userName = null;
        }
    }
}
