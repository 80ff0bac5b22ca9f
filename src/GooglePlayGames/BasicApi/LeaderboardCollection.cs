namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Whether a given leaderboard should be visible to all or just the social network.
    /// </summary>
    public enum LeaderboardCollection : int
    {
        /// <summary>
        /// Numbering starts at 1, so default value 0 matches no member.
        /// </summary>
        Public = 1,
        Social = 2
    }
}
