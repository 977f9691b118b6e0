// Stand-in for the Heyzap ads SDK: it keeps whether a video is loaded and logs what it would show.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void start(string publisherId, int options) { }
    }

    public static class HZVideoAd
    {
        static readonly LoadedAd video = new LoadedAd("Heyzap: video");

        public static void fetch() => video.Load();
        public static bool isAvailable() => video.Ready;
        public static void show() => video.Show();
    }

    public static class HZInterstitialAd
    {
        // Nothing shows a Heyzap interstitial, so there is nothing to keep.
        public static void fetch() { }
    }
}
