// Stand-in for the Unity Ads SDK. There is no ad network here: no placement is ready unless a test's own call
// readies it (Ready, the stand-in's own); a ready placement plays to its end, then is no longer ready.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly HashSet<string> ready = new HashSet<string>();

        // The game id that Initialize was given.
        public static string gameId { get; private set; }

        public static void Initialize(string appId) => gameId = appId;

        public static bool IsReady(string placementId) => ready.Contains(placementId);

        public static void Show(string placementId, ShowOptions options) =>
            options.resultCallback?.Invoke(ready.Remove(placementId) ? ShowResult.Finished : ShowResult.Failed);

        public static void Ready(string placementId) => ready.Add(placementId);
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
