namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Invoked in the case of a conflict when calling open.  This is needed to resolve the
    /// conflict and return back which metadata should be committed.
    /// </summary>
    /// <param name="resolver">the resolution interface that will handle committing the resolution
    /// to the cloud.</param>
    /// <param name="original">The original instance of the savedGameMetadata.</param>
    /// <param name="originalData">The original data for the saved game metadata.</param>
    /// <param name="unmerged">The version of the saved game metadata causing the conflict.</param>
    /// <param name="unmergedData">The data corresponding to the saved game metadata causing the
    /// conflict.</param>
    public delegate void ConflictCallback(
        IConflictResolver resolver,
        ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);
}
