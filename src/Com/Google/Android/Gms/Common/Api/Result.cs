/*
 * Declares a contract for results exposing a Status through getStatus.
 */
using GooglePlayGames.Native;
using Google.Developers;
namespace Com.Google.Android.Gms.Common.Api {
	public interface Result {
		Status getStatus ();
	}
}
