// Stand-in for the AdColony ads SDK: no ad fills here, so every request answers through the no-fill events.
// A test's own call to Ads.FillNext makes the next request fill; showing that ad opens it, grants its reward and closes it.
using System;

namespace AdColony
{
    public enum AdOrientationType { AdColonyOrientationLandscape }

    public enum AdsIAPEngagementType { }

    public class AppOptions
    {
        public AdOrientationType AdOrientation;
    }

    public class AdOptions
    {
        public bool ShowPrePopup;
        public bool ShowPostPopup;
    }

    public class InterstitialAd
    {
        internal string zoneId;
        internal string rewardName;
        internal int rewardAmount;
        internal bool shown;
    }

    public static class Ads
    {
        public static event Action<InterstitialAd> OnRequestInterstitial;
        public static event Action OnRequestInterstitialFailed;
        public static event Action<string> OnRequestInterstitialFailedWithZone;
        public static event Action<InterstitialAd> OnOpened;
        public static event Action<InterstitialAd> OnClosed;
        public static event Action<string, bool, string, int> OnRewardGranted;
        // Never raised here: ads don't expire, offer purchases or carry messages.
        public static event Action<InterstitialAd> OnExpiring { add { } remove { } }
        public static event Action<InterstitialAd, string, AdsIAPEngagementType> OnIAPOpportunity { add { } remove { } }
        public static event Action<string, string> OnCustomMessageReceived { add { } remove { } }

        static bool fillNext;
        static string nextRewardName;
        static int nextRewardAmount;

        /// <summary>The test's part: the next request fills; its ad, when shown, grants rewardAmount of rewardName (none at 0).</summary>
        public static void FillNext(int rewardAmount = 10, string rewardName = "Gold")
        {
            fillNext = true;
            nextRewardAmount = rewardAmount;
            nextRewardName = rewardName;
        }

        public static void Configure(string appId, AppOptions appOptions, params string[] zoneIds) { }

        public static void RequestInterstitialAd(string zoneId, AdOptions adOptions)
        {
            if (!fillNext)
            {
                UnityEngine.Debug.Log("AdColony: no fill for zone " + zoneId);
                OnRequestInterstitialFailedWithZone?.Invoke(zoneId);
                OnRequestInterstitialFailed?.Invoke();
                return;
            }
            fillNext = false;
            OnRequestInterstitial?.Invoke(new InterstitialAd { zoneId = zoneId, rewardName = nextRewardName, rewardAmount = nextRewardAmount });
        }

        /// <summary>Shows a filled ad once: opened, reward granted (when it carries one), closed.</summary>
        public static void ShowAd(InterstitialAd ad)
        {
            if (ad == null || ad.shown) return;
            ad.shown = true;
            OnOpened?.Invoke(ad);
            if (ad.rewardAmount > 0) OnRewardGranted?.Invoke(ad.zoneId, true, ad.rewardName, ad.rewardAmount);
            OnClosed?.Invoke(ad);
        }
    }
}
