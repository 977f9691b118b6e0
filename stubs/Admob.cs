// Stand-in for the admob plug-in (namespace admob): it keeps the loaded interstitial and the banners
// shown, and logs what it would show or remove.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public enum AdPosition { TOP_LEFT, TOP_RIGHT }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString() => width + "x" + height;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        readonly LoadedAd interstitial = new LoadedAd("AdMob: interstitial");
        // Nothing loads it.
        readonly LoadedAd rewardedVideo = new LoadedAd("AdMob: rewarded video");
        readonly HashSet<string> banners = new HashSet<string>();

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) { }
        public void loadInterstitial() => interstitial.Load();
        public void showInterstitial() => interstitial.Show();
        public bool isRewardedVideoReady() => rewardedVideo.Ready;
        public void showRewardedVideo() => rewardedVideo.Show();

        /// <summary>
        /// marginY is ignored and nothing is drawn: the banner is only kept by name and logged,
        /// unlike the plug-in, which shows it offset by marginY from its edge.
        /// </summary>
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners.Add(instanceName);
            Debug.Log("AdMob: banner " + instanceName + " " + size + " shown at " + position);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName)) Debug.Log("AdMob: banner " + instanceName + " removed");
        }

        public void removeNativeBanner(string instanceName) => removeBanner(instanceName);
    }
}
