// Stand-in of the ad service for running the scripts here: an ad is always ready and, when shown,
// reports Finished unless a test has set another result.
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad shown: " + placementId);
            options.resultCallback(result);
        }
    }
}
