// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements) and the AdMob plugin's API types. The ad
// services are not rebuilt: an ad is ready unless the host turns Engine.AdsReady off, and showing one
// prints its placement and reports it watched to the end.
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
        /// <summary>
        /// Readiness ignores the placement here; Unity Ads checks each one.
        /// </summary>
        public static bool IsReady(string placementId) => Engine.AdsReady;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine("Ad shown: " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
