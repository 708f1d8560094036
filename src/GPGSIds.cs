/*
 * Holds the leaderboard id that postLeaderboard reports scores to.
 */
using UnityEngine;

public static class GPGSIds
{
	public const string leaderboard_points_leaderboard = "YOUR_LEADERBOARD_ID";

}
