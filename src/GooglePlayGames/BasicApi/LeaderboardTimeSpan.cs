namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Numbered from 1, so an unset zero value matches none of these spans.
    /// </summary>
    public enum LeaderboardTimeSpan : int
    {
        /// <summary>
        /// Daily results should be backed by the DAILY time span.
        /// </summary>
        Daily = 1,
        /// <summary>
        /// Weekly results should be backed by the WEEKLY time span.
        /// </summary>
        Weekly = 2,
        /// <summary>
        /// All other results should be backed by the ALL_TIME time span.
        /// </summary>
        AllTime = 3
    }
}
