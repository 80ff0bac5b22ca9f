namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A definition of the options for merging snapshots.  Defines what the user
    /// wants to do if they are unable to meld the contents of the two versions,
    /// as would be the case with an image.
    /// </summary>
    public enum ConflictResolutionStrategy : int
    {
        /// <summary>
        /// Indicates the strategy to simply take the most recent changes since the user cannot
        /// simply meld the two things together for inclusion into the snapshot.
        /// If multiple conflicts must be resolved, the one used for the last call to resolve
        /// the conflict will be used.
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// The default value from documentation.  Simply choose the most recent change.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// The resolver cannot meld the items together, and the other resolver should win.
        /// </summary>
        UseUnmerged = 2
    }
}
