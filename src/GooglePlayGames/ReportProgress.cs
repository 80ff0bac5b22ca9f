namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// A callback function that reports acheivement progress on the server.  This mimics semantics of
    /// OnStateLoadedListener.
    /// </summary>
    /// <param name="id">The identifier of the achievement.</param>
    /// <param name="progress">The progress the user has made on the achievement.</param>
    /// <param name="callback">The callback to invoke on success.</param>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
