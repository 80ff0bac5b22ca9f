namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Source for the achievement/leaderboard/stats data.
    /// </summary>
    public enum DataSource : int
    {
        /// <summary>
        /// Cached data is allowed
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Only accept fresh data.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
