/*
 * Internal interface for platform-specific pieces: it builds a token client and a platform
 * configuration, and fetches player stats for a native API client pointer, with the outcome passed
 * to a status-code callback.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;
using PlayerStats = GooglePlayGames.PlayGamesLocalUser.PlayerStats;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);

        PlatformConfiguration CreatePlatformConfiguration();

        void GetPlayerStats(
            IntPtr apiClient,
            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
