namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Response code for <see cref="IQuestsClient.AcceptQuest"/>.
    /// </summary>
    public enum QuestAcceptStatus : int
    {
        /// <summary>
        /// Quest Accept Status for when a quest is accepted properly.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The questId did not correspond to a valid quest.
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
        /// The quest is no longer available.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        /// Quest not yet available for acceptance.
        /// </summary>
        QuestNotStarted = 6
    }
}
