using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Native;
using Google.Developers;
using uAwareness = GooglePlayGames.Native.Cwrapper.Types.AwarenessStatusCodes;
using uCommon = GooglePlayGames.Native.Cwrapper.Types.CommonErrorStatus;
using uRecall = GooglePlayGames.Native.Cwrapper.Types.RecallStatus;
namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// Loads player stats and returns them later through a PendingResult instead of a return value.
	/// </summary>
	public interface Stats {
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	/// <summary>
	/// A stats load result carries both a Status and the PlayerStats.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : Result {
		PlayerStats getPlayerStats ();

	}
}
