namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status code when INearbyConnectionClient is initialized by calling
    /// INearbyConnectionClientFactory.Create.
    /// </summary>
    public enum InitializationStatus : int
    {
        /// <summary>
        /// Indicates that the Active object instance was returned to the listener.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Indicates that Google Play Services is out-of-date, and requires an
        /// update in order to perform nearby discovery.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// Indicates an error that cannot be resolved by the application.
        /// </summary>
        InternalError = 2,
    }
}
