using GooglePlayGames.Native;
using Google.Developers;
using uAwareness = GooglePlayGames.Native.Cwrapper.Types.AwarenessStatusCodes;
using uCommon = GooglePlayGames.Native.Cwrapper.Types.CommonErrorStatus;
using uRecall = GooglePlayGames.Native.Cwrapper.Types.RecallStatus;
namespace Com.Google.Android.Gms.Common.Api {
	/// <summary>
	/// R must implement Result, so onResult can always call getStatus.
	/// </summary>
	public interface ResultCallback<R> where R : Result {
		void onResult (R arg_Result_1);
	}
}
