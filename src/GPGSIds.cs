/// <summary>
/// Holds a second table of game service IDs, next to GPGIds and with its own naming scheme. It has
/// achievement keys for every multiple of ten from 10 to 280 and for levels 2 and 5, one key for
/// unlocking all levels, and a combinations leaderboard. Each value is a string that the Social API
/// accepts as an achievement or leaderboard ID, for example as the argument to
/// SingletonManager.UnlockScoreAchievement, which reports full progress. Because the fields are
/// const, C# copies their values into calling code when it compiles. Callers in other assemblies
/// must be rebuilt after an ID changes. The order of the members means nothing, so look them up by
/// name.
/// </summary>
public static class GPGSIds
{
	public const string achievement_level_60 = "YOUR_ACHIEVEMENT_ID_LEVEL_60";

	public const string achievement_level_240 = "YOUR_ACHIEVEMENT_ID_LEVEL_240";

	public const string achievement_level_170 = "YOUR_ACHIEVEMENT_ID_LEVEL_170";

	public const string achievement_level_100 = "YOUR_ACHIEVEMENT_ID_LEVEL_100";

	public const string achievement_level_30 = "YOUR_ACHIEVEMENT_ID_LEVEL_30";

	public const string achievement_level_280 = "YOUR_ACHIEVEMENT_ID_LEVEL_280";

	public const string achievement_level_210 = "YOUR_ACHIEVEMENT_ID_LEVEL_210";

	public const string achievement_level_140 = "YOUR_ACHIEVEMENT_ID_LEVEL_140";

	public const string achievement_level_70 = "YOUR_ACHIEVEMENT_ID_LEVEL_70";

	public const string achievement_level_250 = "YOUR_ACHIEVEMENT_ID_LEVEL_250";

	public const string achievement_level_180 = "YOUR_ACHIEVEMENT_ID_LEVEL_180";

	public const string achievement_level_110 = "YOUR_ACHIEVEMENT_ID_LEVEL_110";

	public const string achievement_level_40 = "YOUR_ACHIEVEMENT_ID_LEVEL_40";

	public const string achievement_level_220 = "YOUR_ACHIEVEMENT_ID_LEVEL_220";

	public const string achievement_all_level_unlocked = "YOUR_ACHIEVEMENT_ID_ALL_LEVEL_UNLOCKED";

	public const string achievement_level_150 = "YOUR_ACHIEVEMENT_ID_LEVEL_150";

	public const string achievement_level_80 = "YOUR_ACHIEVEMENT_ID_LEVEL_80";

	public const string achievement_level_10 = "YOUR_ACHIEVEMENT_ID_LEVEL_10";

	public const string achievement_level_260 = "YOUR_ACHIEVEMENT_ID_LEVEL_260";

	public const string achievement_level_190 = "YOUR_ACHIEVEMENT_ID_LEVEL_190";

	public const string achievement_level_120 = "YOUR_ACHIEVEMENT_ID_LEVEL_120";

	public const string achievement_level_2 = "YOUR_ACHIEVEMENT_ID_LEVEL_2";

	public const string achievement_level_50 = "YOUR_ACHIEVEMENT_ID_LEVEL_50";

	public const string achievement_level_5 = "YOUR_ACHIEVEMENT_ID_LEVEL_5";

	public const string achievement_level_230 = "YOUR_ACHIEVEMENT_ID_LEVEL_230";

	public const string achievement_level_160 = "YOUR_ACHIEVEMENT_ID_LEVEL_160";

	public const string achievement_level_90 = "YOUR_ACHIEVEMENT_ID_LEVEL_90";

	public const string achievement_level_20 = "YOUR_ACHIEVEMENT_ID_LEVEL_20";

	public const string achievement_level_270 = "YOUR_ACHIEVEMENT_ID_LEVEL_270";

	public const string achievement_level_200 = "YOUR_ACHIEVEMENT_ID_LEVEL_200";

	public const string leaderboard_combinations = "YOUR_LEADERBOARD_ID_COMBINATIONS";

	public const string achievement_level_130 = "YOUR_ACHIEVEMENT_ID_LEVEL_130";
}
