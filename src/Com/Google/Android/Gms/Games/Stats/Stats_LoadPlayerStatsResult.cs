/*
 * Extends Result so a loaded result exposes PlayerStats alongside its Status.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Native;
using Google.Developers;
namespace Com.Google.Android.Gms.Games.Stats {
	public interface Stats_LoadPlayerStatsResult : Result {
		PlayerStats getPlayerStats ();

	}
}
