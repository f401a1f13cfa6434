// Stand-in for Google's ad plug-in (GoogleMobileAds.Api), which is not on these machines. There is no
// ad network here: a requested ad counts as loaded, Show prints one line naming the ad, and a shown
// rewarded video plays to its end and pays its reward once.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static AdSize Banner = new AdSize();
        public static AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom, BottomLeft }

    public class BannerView
    {
        string ID;
        bool LOADED;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { ID = adUnitId; }
        public void LoadAd(AdRequest request) { LOADED = true; }
        public void Show() { if (LOADED) Console.WriteLine("ad banner " + ID + " shown"); }
        public void Destroy() { LOADED = false; }
    }

    public class InterstitialAd
    {
        string ID;
        bool LOADED;
        public InterstitialAd(string adUnitId) { ID = adUnitId; }
        public void LoadAd(AdRequest request) { LOADED = true; }
        public bool IsLoaded() { return LOADED; }
        public void Show() { if (LOADED) Console.WriteLine("ad full-screen " + ID + " shown"); }
        public void Destroy() { LOADED = false; }
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;
        string ID;

        public void LoadAd(AdRequest request, string adUnitId) { ID = adUnitId; }
        public bool IsLoaded() { return ID != null; }

        /// Plays to its end and pays once; it must be loaded again before the next.
        public void Show()
        {
            if (ID == null) return;
            Console.WriteLine("ad rewarded video " + ID + " shown");
            ID = null;
            if (OnAdRewarded != null) OnAdRewarded(this, new Reward { Type = "reward", Amount = 1 });
        }
    }
}
