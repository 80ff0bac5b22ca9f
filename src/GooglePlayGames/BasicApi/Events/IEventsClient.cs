namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Client for interacting with events.  Provides methods to list and increment
    /// them.  Typically obtained from
    /// <see cref="PlayGamesPlatform.GetEventsClient"/> unless
    /// you need to have multiple clients.  In general,
    /// events are intended to be more coarse in nature than
    /// achievements/quests. Incrementing an event is more of a logging
    /// mechanism
    /// - the more traditional methods of unlocking an achievement is
    /// generally better.  However, you can increment an event as frequently
    /// as you want to.
    /// Events are intended to be used in the game code as you
    /// progress through the game to get a better idea for what
    /// players are doing.  No indication of events happening is
    /// sent through to any player.  This is for game developers
    /// to get a better idea as to what players are doing and how
    /// long it takes them to complete certain aspects of the game.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Increments the event with a specified amount without displaying a
        /// notification to the player.  Note that it also doesn't unlock
        /// any achievements or update leaderboards.  This is an informational
        /// method to better understand how players are interacting with the game.
        /// </summary>
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">The amount to increment it by.  Must be positive.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);

        /// <summary>
        /// Loads all the events and their current values for the current player.
        /// </summary>
        /// <param name="source">Which data source to use.</param>
        ///
        /// <param name="callback">A callback invoked when events have been loaded.
        /// The status code will be 0 (SUCCESS) if the event data was loaded successfully, or
        /// 4 (DATA_STALE) if a more recent version of the data could not
        /// be fetched and the returned data is from a local cache. Any other
        /// negative value is likely an internal error (such as the service
        /// being unavailable).
        /// </param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches data about a specific event.
        /// </summary>
        /// <param name="source">Which data source to use.</param>
        /// <param name="eventId">Indentifier of the event.</param>
        /// <param name="callback">A callback invoked when event has been loaded.
        /// The status code will be 0 (SUCCESS) if the event data was loaded successfully, or
        /// 4 (DATA_STALE) if a more recent version of the data could not
        /// be fetched and the returned data is from a local cache. Any other
        /// negative value is likely an internal error (such as the service
        /// being unavailable).
        /// </param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
    }
}
