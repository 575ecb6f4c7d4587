namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Called when a match is updated.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match,
        bool shouldAutoLaunch);
}
