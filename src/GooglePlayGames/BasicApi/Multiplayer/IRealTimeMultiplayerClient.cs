namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A callback to be invoked when the Match has been created.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
