// Stand-in for the AppLovin ads plugin: nothing is ever preloaded here, so nothing is shown.
// A test's own call to AppLovin.FillNext makes the next ad ready; showing it sends the plugin's events by name
// ("onAppLovinEventReceived", as SendMessage) to every active object that has a script with that method.
using UnityEngine;

public static class AppLovin
{
    static bool ready;

    /// <summary>The test's part: the next interstitial or rewarded ad is ready, for one show.</summary>
    public static void FillNext() => ready = true;

    public static void InitializeSdk() { }
    public static void PreloadInterstitial() { }
    public static void LoadRewardedInterstitial() { }
    public static bool HasPreloadedInterstitial() => ready;
    public static bool IsIncentInterstitialReady() => ready;

    public static void ShowInterstitial()
    {
        if (!ready) return;
        ready = false;
        Send("DISPLAYEDINTER");
        Send("HIDDENINTER");
    }

    /// <summary>A rewarded ad watched to the end: the reward is approved, then the ad is hidden.</summary>
    public static void ShowRewardedInterstitial()
    {
        if (!ready) return;
        ready = false;
        Send("REWARDAPPROVEDINFO");
        Send("HIDDENREWARDED");
    }

    static void Send(string ev)
    {
        var receivers = new System.Collections.Generic.List<GameObject>();
        foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>())
            if (Engine.FindMethod(mb.GetType(), "onAppLovinEventReceived") != null && !receivers.Contains(mb.gameObject))
                receivers.Add(mb.gameObject);
        foreach (GameObject go in receivers) go.SendMessage("onAppLovinEventReceived", ev);
    }
}
