// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): it keeps whether a video is loaded
// and logs what it would show. A video shown plays to its end, unless the viewer has been set to
// skip the next one; its result goes to the options' callback where one is given.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static readonly LoadedAd video = new LoadedAd("Unity Ads: video");

        /// <summary>The viewer's side: the next video shown is closed before its end.</summary>
        public static bool SkipNextVideo;

        public static void Initialize(string gameId) => video.Load();
        public static bool IsReady() => video.Ready;
        public static void Show() => Show(new ShowOptions());

        public static void Show(ShowOptions options)
        {
            var result = !video.Ready ? ShowResult.Failed : SkipNextVideo ? ShowResult.Skipped : ShowResult.Finished;
            SkipNextVideo = false;
            video.Show();
            options.resultCallback?.Invoke(result);
        }
    }
}
