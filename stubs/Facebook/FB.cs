// Stand-in for the Facebook SDK (Facebook.Unity): signs in one local player and answers the Graph
// calls the game makes from what this process posted. Callbacks are answered at once; no network.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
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

    public static class FB
    {
        static string userId;
        static string userName;
        // Name and last posted score per user id.
        static readonly Dictionary<string, (string name, long score)> scores = new Dictionary<string, (string name, long score)>();

        public static bool IsLoggedIn { get; private set; }

        // The player comes from FB_USER_ID and FB_USER_NAME, defaulting to "1" and "Player".
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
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
                result.Texture = new Texture2D(128, 128);
            }
            else if (path == "me/scores" && method == HttpMethod.POST)
            {
                scores[userId] = (userName, long.Parse(formData["score"]));
                result.ResultDictionary["success"] = true;
            }
            else if (path == "app/scores" && method == HttpMethod.GET)
            {
                List<object> data = new List<object>();
                foreach (KeyValuePair<string, (string name, long score)> row in scores)
                {
                    Dictionary<string, object> user = new Dictionary<string, object>();
                    user["id"] = row.Key;
                    user["name"] = row.Value.name;
                    user["first_name"] = row.Value.name;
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

        // For tests: logs out and forgets the posted scores.
        public static void Reset()
        {
            IsLoggedIn = false;
            userId = null;
            userName = null;
            scores.Clear();
        }
    }
}
