// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): it keeps whether a video is loaded
// and logs what it would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly LoadedAd video = new LoadedAd("Unity Ads: video");

        public static void Initialize(string gameId) => video.Load();
        public static bool IsReady() => video.Ready;
        public static void Show() => video.Show();
    }
}
