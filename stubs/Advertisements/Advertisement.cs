// Stand-in for the Unity Ads SDK: ready once initialized; a shown ad finishes at once and nothing is displayed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isSupported
        {
            get { return true; }
        }

        public static bool isInitialized { get; private set; }

        // An ad ends as soon as it is shown, so this is always false.
        public static bool isShowing
        {
            get { return false; }
        }

        // For tests and the host: how many ads were shown and the last placement asked for (null for Show()).
        public static int ShowCount { get; private set; }
        public static string LastPlacement { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string placementId)
        {
            Show(placementId, null);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Action<ShowResult> callback = options == null ? null : options.resultCallback;
            if (!isInitialized)
            {
                if (callback != null)
                {
                    callback(ShowResult.Failed);
                }
                return;
            }
            ShowCount++;
            LastPlacement = placementId;
            if (callback != null)
            {
                callback(ShowResult.Finished);
            }
        }

        // For tests: back to the uninitialized state with nothing shown.
        public static void Reset()
        {
            isInitialized = false;
            ShowCount = 0;
            LastPlacement = null;
        }
    }
}
