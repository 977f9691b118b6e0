using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.OurUtils;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Video;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// Implement this to provide the platform-specific functionality in
    /// Google Play games.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Gets the player stats for the currently authenticated user.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
                System.Action<CommonStatusCodes, PlayerStats> callback);

		/// <summary>
		/// Create the platform configuration for the builder.
		/// </summary>
        PlatformConfiguration CreatePlatformConfiguration();

		/// <summary>
		/// Create the token client.
		/// </summary>
        TokenClient CreateTokenClient(string playerId, bool reset);
    }

    /// <summary>
    /// Progress is reported for an id, and success comes back through the bool callback rather than
    /// a return value.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress,
            System.Action<bool> callback);
}
