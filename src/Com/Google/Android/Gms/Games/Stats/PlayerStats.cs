#pragma warning disable 1591
namespace Com.Google.Android.Gms.Games.Stats
{
    using UnityEngine;


    /// <summary>
    /// Represents a Player's Stats. These stats may or may not be available depending on what level
    /// of data access you've requested.
    /// </summary>
    public interface PlayerStats
    {
        /// <summary>
        /// Gets the player's average session length in minutes. Will return Float.NaN if the value
        /// is unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The average session length in minutes. </returns>
        float getAverageSessionLength();

        /// <summary>
        /// Gets the churn probability - the chance that the player will not play again in the next
        /// 14 days. Will return Float.NaN if the value is unavailable. Requires
        /// PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The churn probability. </returns>
        float getChurnProbability();

        /// <summary>
        /// Gets the number of days since the player last played. Will return 0 if the value is
        /// unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The number of days. </returns>
        int getDaysSinceLastPlayed();

        /// <summary>
        /// Gets the number of in-app purchases the player has ever made. Will return 0 if the value
        /// is unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The number of purchases. </returns>
        int getNumberOfPurchases();

        /// <summary>
        /// Gets the number of separate play sessions that the player has completed. Will return 0
        /// if the value is unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The number of sessions. </returns>
        int getNumberOfSessions();

        /// <summary>
        /// Gets a score from 0-1 representing how often this player plays compared to other players
        /// who play your game. Higher score values mean more frequent player sessions. Will return
        /// Float.NaN if the value is unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The session percentile. </returns>
        float getSessionPercentile();

        /// <summary>
        /// Gets a score from 0-1 representing how much money this player spends compared to other
        /// players. Higher scores mean more spending. Will return Float.NaN if the value is
        /// unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The spend percentile. </returns>
        float getSpendPercentile();

        /// <summary>
        /// Gets the probability (from 0-1) that the player will spend any money at all in the next
        /// 28 days. A value of 0 means the user will not spend, and a value of 1 means they are
        /// certainly going to spend. Will return Float.NaN if the value is unavailable. Requires
        /// PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> The spend probability. </returns>
        float getSpendProbability();

        /// <summary>
        /// Gets the probability (from 0-1) that the player is of above average spending status.
        /// A value of 0 means they are of of below average spending status, and a value of 1     means
        /// they are certainly above average.
        ///
        /// <p>Will return Float.NaN if the value is unavailable. Requires
        /// PERMISSION_READ_PLAYER_STATS.</p>
        /// </summary>
        /// <returns> The above average spend probability. </returns>
        float getHighSpenderProbability();

        /// <summary>
        /// Gets the player's total projected spending (in USD) over the next 28 days. Will return
        /// Float.NaN if the value is unavailable. Requires PERMISSION_READ_PLAYER_STATS.
        /// </summary>
        /// <returns> USD total spend within the next 28 days. </returns>
        float getTotalSpendNext28Days();
    }
}
#pragma warning restore 1591
