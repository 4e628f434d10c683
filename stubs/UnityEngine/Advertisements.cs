// Stand-in for the ad service: no ads are fetched or played. It is ready once initialized, an ad
// "shown" is printed, and a rewarded video always reports Finished.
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
        static bool ready;

        public static void Initialize(string gameId)
        {
            ready = true;
        }

        public static bool IsReady() => ready;

        public static bool IsReady(string placementId) => ready;

        public static void Show()
        {
            Console.WriteLine("Advertisement shown");
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Advertisement shown: " + placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
