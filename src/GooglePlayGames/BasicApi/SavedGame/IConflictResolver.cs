namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Handles and is able to resolve conflicts via a variety of strategies.
    /// This interface is returned from the ConflictCallback method and allows for
    /// the resultion of the metadata during the resolve method.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the metadata to use for committing to the snapshot.
        ///
        /// To resolve:
        /// 1) call resolver.chooseMetadata(metadata) with the metadata to use
        /// </summary>
        /// <param name="chosenMetadata">the metadata to commit to the save,
        /// one of original or unmerged sent back in
        /// the conflict callback</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
