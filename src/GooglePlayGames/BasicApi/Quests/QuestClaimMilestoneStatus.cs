namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// The response status code for a claim of a milestone.
    /// </summary>
    public enum QuestClaimMilestoneStatus : int
    {
        /// <summary>
        /// The claim milestone was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The quest or milestone id did not correspond to a valid quest.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// There was an internal error.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// The user was not authorized to perform this action.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// There was a timeout; typically this is because the service is unreachable.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// The milestone was already claimed.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// The milestone claim failed.
        /// </summary>
        MilestoneClaimFailed = 6
    }
}
