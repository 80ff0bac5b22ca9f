namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The state of a milestone.
    /// </summary>
    public enum MilestoneState : int
    {
        /// <summary>
        /// It is not yet possible to complete this milestone; for example, this milestone might
        /// require a cloud save on level 4, but the player is still only on level 1.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// It has become possible to complete this milestone, but it hasn't been done yet. Example:
        /// the player reaches level 4 in the game, but no cloud save has been made yet.
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// The milestone has been completed, but the reward has not yet been claimed. Example: a
        /// cloud save has been performed after level 4.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// The milestone has been completed, and the reward has been claimed.
        /// </summary>
        Claimed = 4
    }
}
