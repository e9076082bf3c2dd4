// Stand-in for the StartApp ads SDK: no ad fills here; the splash and the default ad show nothing.

namespace StartApp
{
    public class InterstitialAd
    {
        public enum AdType { Defaults }
    }

    public class AdSdk
    {
        public static AdSdk Instance { get; } = new AdSdk();

        public void ShowSplash() { }

        /// <summary>Nothing fills: the returned ad is never shown.</summary>
        public InterstitialAd ShowDefaultAd(InterstitialAd.AdType adType, string adTag)
        {
            UnityEngine.Debug.Log("StartApp: no ad to show");
            return new InterstitialAd();
        }
    }
}
