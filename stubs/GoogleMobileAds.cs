// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): RewardBasedVideoAd logs its load
// call; the other types are named by the plug-in fragments in src/ and hold nothing.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public void LoadAd(AdRequest request, string adUnitId) =>
            Debug.Log("Google Mobile Ads: rewarded video requested for " + adUnitId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize { }
    public enum AdPosition { Top, Bottom }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
