/// <summary>
/// Holds game service IDs as constants: achievement IDs for reaching milestone levels and for
/// unlocking the fire, metal and through balls, plus the max-level leaderboard ID.
/// SingletonManager.PostScoreToLeaderBoard reports the saved maxLevel to
/// leaderboard_max_level_reached. The achievement IDs are the kind of string that
/// UnlockScoreAchievement takes.
/// </summary>
public static class GPGIds
{
	public const string achievement_fire_ball_unlocked = "YOUR_ACHIEVEMENT_ID_FIRE_BALL_UNLOCKED";

	public const string achievement_reached_level_15 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_15";

	public const string achievement_metal_ball_unlocked = "YOUR_ACHIEVEMENT_ID_METAL_BALL_UNLOCKED";

	public const string achievement_reached_level_50 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_50";

	public const string achievement_throughball_unlocked = "YOUR_ACHIEVEMENT_ID_THROUGHBALL_UNLOCKED";

	public const string achievement_reached_level_100 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_100";

	public const string achievement_reached_level_250 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_250";

	public const string achievement_reached_level_150 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_150";

	public const string achievement_reached_level_175 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_175";

	public const string achievement_reached_level_5 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_5";

	public const string leaderboard_max_level_reached = "leaderboard_max_level_reached";

	public const string achievement_reached_level_25 = "YOUR_ACHIEVEMENT_ID_REACHED_LEVEL_25";
}
