// Stand-in for the AdMob plug-in (Zebble.AdMob): no ad network is reached, so no ad is ever shown; loading an
// ad reports that none is available.
using System;
using System.Threading.Tasks;
using Olive;

namespace Zebble.AdMob
{
    public enum AdmobTypes { Native, Rewarded }

    /// <summary>What an ad shows: its texts, image and link.</summary>
    public class NativeAdInfo
    {
        public string Headline { get; set; }
        public virtual string Body { get; set; }
        public string ImageUrl { get; set; }
        public string TargetUrl { get; set; }
        public string CallToAction { get; set; }
        public string Advertiser { get; set; }
    }

    /// <summary>The ad shown in place of one that the network failed to give.</summary>
    public class FailedNativeAdInfo : NativeAdInfo { }

    public class RewardItem
    {
        public string Type { get; set; }
        public int Amount { get; set; }
    }

    /// <summary>A rewarded video ad: none is available, so loading raises OnAdFailed and no reward is earned.</summary>
    public class RewardedVideoAd
    {
        public string UnitId { get; set; }

        public readonly AsyncEvent OnAdLoaded = new();
        public readonly AsyncEvent OnAdFailed = new();
        public readonly AsyncEvent OnAdShowFailed = new();
        public readonly AsyncEvent OnAdClosed = new();
        public readonly AsyncEvent<RewardItem> OnEarnedReward = new();

        public Task LoadRewardedVideo() => OnAdFailed.Raise();

        public Task ShowVideo() => OnAdShowFailed.Raise();
    }

    /// <summary>The box of a native ad: it stays empty, as no ad is given.</summary>
    public class GoogleAdView : Stack
    {
        public string UnitId { get; set; }
        public NativeAdInfo Ad { get; private set; }
        public readonly AsyncEvent OnAdFailed = new();

        public Task LoadNativeAd() => OnAdFailed.Raise();
    }
}
