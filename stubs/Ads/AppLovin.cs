// Stand-in for the AppLovin ads plugin: nothing is ever preloaded here, so no ad is ready and nothing is shown.
public static class AppLovin
{
    public static void InitializeSdk() { }
    public static void PreloadInterstitial() { }
    public static void LoadRewardedInterstitial() { }
    public static bool HasPreloadedInterstitial() => false;
    public static bool IsIncentInterstitialReady() => false;
    public static void ShowInterstitial() { }
    public static void ShowRewardedInterstitial() { }
}
