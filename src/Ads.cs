/*
 * Static ad dispatch across three SDKs. Config shows a StartApp splash, configures AdColony with
 * three zones and wires its callbacks, then initializes AppLovin and preloads its interstitial and
 * rewarded ads. InterstitialGame rotates through networks using lastAdPlayed, and RewardVideo
 * alternates rewarded sources using lastRewardAdPlayed. AdColony request failures and AppLovin
 * load failures fall back to a StartApp default ad. Rewards from the gold zone or from AppLovin's
 * approval event add gold through SIS.DBManager.
 */
using UnityEngine;
using StartApp;

public class Ads : MonoBehaviour {
	/// <summary>
	/// Set by the request callback to the ad just loaded and cleared when that ad expires.
	/// </summary>
	public static AdColony.InterstitialAd Ad = null;

	public static int lastAdPlayed = 1;
	public static int lastRewardAdPlayed = 1;
	static bool configured;

	/// <summary>
	/// The first Ads object to wake configures the networks, once per run.
	/// </summary>
	void Awake ()
	{
		if (!configured) {
			configured = true;
			Config ();
		}
	}


	public static void Config ()
	{
        StartApp.AdSdk.Instance.ShowSplash();
        AdColony.AppOptions appOptions = new AdColony.AppOptions();
		appOptions.AdOrientation = AdColony.AdOrientationType.AdColonyOrientationLandscape;

		string[] Zones = new string[3] { Constants.InterstitialZoneID, Constants.Interstitial3, Constants.GOLDV4VCID };

		AdColony.Ads.Configure (Constants.AppID, appOptions, Zones);
		// Every successful AdColony request is shown immediately, so calling RequestInterstitialAd
		// amounts to asking for an ad on screen.
		AdColony.Ads.OnRequestInterstitial += delegate (AdColony.InterstitialAd ad_) {
			Ad = ad_;
			AdColony.Ads.ShowAd (Ad);
		};
		// Any failed AdColony request falls back to a StartApp default interstitial.
		AdColony.Ads.OnRequestInterstitialFailed += delegate {
                StartApp_();
		};

		AdColony.Ads.OnRequestInterstitialFailedWithZone += delegate (string zone) {
		};
		AdColony.Ads.OnOpened += delegate (AdColony.InterstitialAd ad_) {

		};

		AdColony.Ads.OnClosed += delegate (AdColony.InterstitialAd ad_) {

		};

		AdColony.Ads.OnExpiring += delegate (AdColony.InterstitialAd ad_) {
			Ad = null;
		};
		AdColony.Ads.OnIAPOpportunity += delegate (AdColony.InterstitialAd ad_, string iapProductId_, AdColony.AdsIAPEngagementType engagement_) {
		};
		AdColony.Ads.OnCustomMessageReceived += delegate (string type, string message) {
		};
		AdColony.Ads.OnRewardGranted += delegate (string zoneId, bool success, string name, int amount) {
            // Only the gold zone grants currency, only when AdColony reports success, and the
            // amount comes from the callback.
            if (zoneId == Constants.GOLDV4VCID && success)
            {
                SIS.DBManager.IncreaseFunds("Gold", amount);
            }
        };

        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        AppLovin.LoadRewardedInterstitial();
    }

    public static void Applovin()
    {
        // With no preloaded interstitial, the StartApp default ad is shown instead.
        if (AppLovin.HasPreloadedInterstitial())
            AppLovin.ShowInterstitial();
        else
        {
            lastAdPlayed = 3;
            StartApp_();
        }
    }

    public static void Interstitial ()
    {
        AdColony.AdOptions ad = new AdColony.AdOptions ();
        ad.ShowPrePopup = false;
        ad.ShowPostPopup = false;
        AdColony.Ads.RequestInterstitialAd (Constants.InterstitialZoneID, ad);
    }

    public static void InterstitialGame()
    {
        // Four-step rotation: 1 and 2 try AppLovin, 3 shows StartApp, and 4 requests the second
        // AdColony zone. Each step sets the next value, and 4 wraps back to 1; values outside 1 to
        // 4 do nothing.
        switch(lastAdPlayed)
        {
            case 1:
                Applovin();
                lastAdPlayed = 2;
                break;
            case 2:
                Applovin();
                lastAdPlayed = 3;
                break;
            case 3:
                StartApp_();
                lastAdPlayed = 4;
                break;
            case 4:
                AdColony.AdOptions ad = new AdColony.AdOptions();
                ad.ShowPrePopup = false;
                ad.ShowPostPopup = false;
                AdColony.Ads.RequestInterstitialAd(Constants.Interstitial3, ad);
                lastAdPlayed = 1;
                break;
        }
    }
    

	public static void RewardVideo ()
	{
        // When an AppLovin rewarded ad is ready, calls alternate: with the counter at 1 AppLovin
        // plays and it becomes 2, then AdColony's gold zone plays and it resets to 1. Without a
        // ready AppLovin ad, AdColony is used and the counter is left unchanged.
        if (AppLovin.IsIncentInterstitialReady())
        {
            if (lastRewardAdPlayed < 2)
            {
                lastRewardAdPlayed += 1;
                AppLovin.ShowRewardedInterstitial();
            }
            else
            {
                lastRewardAdPlayed = 1;
                AdColony.AdOptions ad2 = new AdColony.AdOptions();
                ad2.ShowPrePopup = true;
                ad2.ShowPostPopup = true;
                AdColony.Ads.RequestInterstitialAd(Constants.GOLDV4VCID, ad2);
            }
        }
        else
        {
            AdColony.AdOptions ad = new AdColony.AdOptions();
            ad.ShowPrePopup = true;
            ad.ShowPostPopup = true;
            AdColony.Ads.RequestInterstitialAd(Constants.GOLDV4VCID, ad);
        }
	}

    public static void YesGDPR()
    {
    }

    public static void NoGDPR()
    {
    }

    public static void StartApp_()
    {
        {
            StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.Defaults, null);
        }
    }

    public static void CacheAppLovin()
    {
        AppLovin.PreloadInterstitial();
    }
    /// <summary>
    /// Handles AppLovin events by name; each hidden ad triggers the next load so one stays cached.
    /// </summary>
    void onAppLovinEventReceived(string ev)
    {
        if (ev.Equals("DISPLAYEDINTER"))
        {
            // Interstitial ad displayed.
        }
        else if (ev.Equals("HIDDENINTER"))
        {
            AppLovin.PreloadInterstitial();
        }
        else if (ev.Equals("LOADINTERFAILED"))
        {
            // A failed interstitial load shows StartApp instead and points the rotation at its
            // StartApp step.
            lastAdPlayed = 3;
            StartApp_();
        }
        else if (ev.Equals("REWARDAPPROVEDINFO"))
        {
            // Approved AppLovin rewards add a fixed 5 gold, unlike AdColony's reported amount.
            SIS.DBManager.IncreaseFunds("Gold", 5);
        }
        else if (ev.Equals("LOADREWARDEDFAILED"))
        {
        }
        else if (ev.Equals("HIDDENREWARDED"))
        {
            AppLovin.LoadRewardedInterstitial();
        }
    }
}
