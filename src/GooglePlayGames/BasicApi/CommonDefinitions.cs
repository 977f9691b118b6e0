using System;

namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// From where to retrieve data.
	/// </summary>
	public enum DataSource
	{
		
		/// <summary>
		/// From local cache, or from the network if it's not already cached.
		/// </summary>
		ReadCacheOrNetwork = 0,

		/// <summary>
		/// Data will be read from the network.
		/// </summary>
		ReadNetworkOnly = 1
	}

	/// <summary>
	/// Delegate type for the invitation received callback.
	/// </summary>
	public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
	                                                bool shouldAutoAccept);

	/// <summary>
	/// Leaderboard time span.
	/// </summary>
	public enum LeaderboardTimeSpan
	{
		/// <summary>
		/// Numbering starts at 1, so default(LeaderboardTimeSpan), which is 0, is not a named
		/// member.
		/// </summary>
		Daily = 1,
		Weekly = 2,
		AllTime = 3
	}

	/// <summary>
	/// Leaderboard collection.
	/// </summary>
	public enum LeaderboardCollection
	{
		/// <summary>
		/// Also starts at 1, so 0 names neither Public nor Social.
		/// </summary>
		Public = 1,
		Social = 2
	}

	/// <summary>
	/// Start from which entry in the leaderboard.
	/// </summary>
	public enum LeaderboardStart
	{
		/// <summary>
		/// Return top scores.
		/// </summary>
		TopScores = 1,

		/// <summary>
		/// Return scores centered on the player.
		/// </summary>
		PlayerCentered = 2
	}
}
