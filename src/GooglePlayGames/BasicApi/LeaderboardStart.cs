namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Starts at 1; a zero value names no member.
    /// </summary>
    public enum LeaderboardStart : int
    {
        /// <summary>
        /// The start return the top scores independent of who is signed in.
        /// </summary>
        TopScores = 1,
        /// <summary>
        /// The start will return the results centered on the player.
        /// </summary>
        PlayerCentered = 2,
    }
}
