/*
 * Declares loadPlayerStats, returning a PendingResult of Stats_LoadPlayerStatsResultObject for a
 * GoogleApiClient and a bool.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Native;
using Google.Developers;
namespace Com.Google.Android.Gms.Games.Stats {
	public interface Stats {
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
