namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// The delegate to be called when an invitation is received through
    /// the OnInvitationReceived message mechanism.
    /// </summary>
    ///
    /// @param invitation The received invitation.
    /// @param shouldAutoAccept Invitation auto accept is indicated via this
    /// flag. For the time being, this method will not be called when
    /// autoAccept is indicated, but that could be changed in the future.
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
