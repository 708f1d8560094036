#pragma warning disable 1591
namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;
    using GooglePlayGames.Native;
    using UnityEngine;


    /// <summary>
    /// Provides access to the stats of the current player.
    /// </summary>
    public interface Stats
    {
        /// <summary>
        /// This method can be invoked in order to obtain a {@link PendingResult} that will resolve
        /// to a LoadPlayerStatsResult object. If loading fails, {@link
        /// LoadPlayerStatsResult#getPlayerStats()} will yield null; otherwise, it will yield a
        /// PlayerStats object representing the stats for the requesting player. This method
        /// requires that the game client is connected to Play Games, and that the player has
        /// granted the applicable permissions (currently, for the GET_PLAYER_STATS method, the
        /// player must have granted the PERMISSION_PLAYER_STATS permission).
        /// </summary>
        /// <param name="  apiClient    "> The {@link GoogleApiClient} to use for this request. </param>
        /// <param name="  forceReload  "> If true, this method will bypass the cache and fetch the
        ///                     latest data from the network. </param>
        /// <returns> A {@link PendingResult} that can be used to set up a callback for the results
        /// of this operation, and to be notified asynchronously when this operation is
        /// complete. </returns>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(
            GoogleApiClient arg_GoogleApiClient_1,
            bool arg_bool_2);
    }
}
#pragma warning restore 1591
