namespace GooglePlayGames.BasicApi.Nearby
{
    using GooglePlayGames.Native.PInvoke;

    /// <summary>
    /// A message listener specifies what happens when a message has been either sent or received.
    /// These are passed to the INearbyConnectionClient.startListening function.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when another endpoint attempts to send a message or reliable message.
        /// </summary>
        /// <param name="remoteEndpointId">the endpoint that sent the message.</param>
        /// <param name="data">the data included in the message as a byte array.</param>
        /// <param name="isReliableMessage"><c>true</c> if the message was sent with
        /// <see cref="INearbyConnectionClient.SendReliable"/>.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when an endpoint becomes disconnected and is no longer available.
        /// </summary>
        /// <param name="remoteEndpointId">the endpoint that is no longer connected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
