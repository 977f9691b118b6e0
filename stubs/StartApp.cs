// Stand-in for the StartApp ads SDK: it keeps whether an ad is loaded and logs what it would show.
namespace StartApp
{
    public static class StartAppWrapper
    {
        static readonly LoadedAd ad = new LoadedAd("StartApp: ad");

        public static void loadAd() => ad.Load();
        public static void showAd() => ad.Show();
    }
}
