namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility for an event.  Controls if it is displayed to users.
    /// </summary>
    public enum EventVisibility : int
    {
        /// <summary>
        /// Events with this visibility will not be shown to the user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Events with this visibility will be shown to the user.
        /// </summary>
        Revealed = 2
    }
}
