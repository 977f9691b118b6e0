using GooglePlayGames.Native;
using Google.Developers;
using uAwareness = GooglePlayGames.Native.Cwrapper.Types.AwarenessStatusCodes;
using uCommon = GooglePlayGames.Native.Cwrapper.Types.CommonErrorStatus;
using uRecall = GooglePlayGames.Native.Cwrapper.Types.RecallStatus;
namespace Com.Google.Android.Gms.Games.Stats {
}
