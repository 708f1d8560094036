#pragma warning disable 1591
namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;
    using UnityEngine;


    /// <summary>
    /// The results from a loadPlayerStats request.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result
    {
        /// <summary>
        /// Gets the PlayerStats, or null if there are no stats for the player.
        /// </summary>
        /// <returns> The player's stats. </returns>
        PlayerStats getPlayerStats();
    }
}
#pragma warning restore 1591
