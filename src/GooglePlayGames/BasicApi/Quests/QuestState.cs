namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// How far along a user is in a quest.
    /// </summary>
    public enum QuestState : int
    {
        /// <summary>
        /// The quest is upcoming; it is not yet time for users to see it or accept it.
        /// </summary>
        Upcoming = 1,

        /// <summary>
        /// The quest is currently active; users may see this quest and accept it if they want.
        /// </summary>
        Open = 2,

        /// <summary>
        /// The user has accepted it, and it is not yet complete, failed, or expired.
        /// </summary>
        Accepted = 3,

        /// <summary>
        /// The user has met the quest requirements and completed it.
        /// </summary>
        Completed = 4,

        /// <summary>
        /// The end date has passed since this quest was completed, and it is no longer active.
        /// </summary>
        Expired = 5,

        /// <summary>
        /// The quest is failed.
        /// </summary>
        Failed = 6
    }
}
