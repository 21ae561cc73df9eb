// Stand-in for the ad plug-in's AdManager, BannerAdSize, AdLocation and AnimatedClip: no ad
// service here, it prints what it would show. A rewarded ad plays to its end and then raises
// RewardedAdCompleted.
using System;

namespace EasyMobile
{
    public class BannerAdSize
    {
        public static readonly BannerAdSize Banner = new BannerAdSize();
    }

    public class AdLocation
    {
        public static readonly AdLocation Default = new AdLocation();
    }

    public class AnimatedClip
    {
    }

    public static class AdManager
    {
        public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted;

        public static void ShowBannerAd(BannerAdPosition position, BannerAdSize size) => Console.WriteLine("ad banner at " + position);

        public static void HideBannerAd() => Console.WriteLine("ad banner hidden");

        public static void ShowInterstitialAd() => Console.WriteLine("ad interstitial");

        public static void ShowRewardedAd()
        {
            Console.WriteLine("ad rewarded video, watched to its end");
            RewardedAdCompleted?.Invoke(RewardedAdNetwork.None, AdLocation.Default);
        }
    }
}
