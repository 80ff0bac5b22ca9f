namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A discovery listener specifies what happens when endpoints are either found or lost.  They
    /// are passed to nearby discovery startAdvertising functions.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when an endpoint has been discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">the details of the endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an endpoint has been lost.
        /// </summary>
        /// <param name="lostEndpointId">the endpoint id.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
