// Stand-in for the Unity Ads service (UnityEngine.Advertisements): not the ad network, only the
// members that src/ calls. An ad is always ready and watched to the end; only a test's own call may
// set another answer.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>
        /// For tests only: whether an ad is ready, and how the next one ends.
        /// </summary>
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId) { return ready; }

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback?.Invoke(result);
        }
    }
}
