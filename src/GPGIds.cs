/// <summary>
/// Holds string constants for two leaderboard IDs and five game-count achievement IDs, as
/// compile-time values that other code can use without an instance.
/// </summary>
public static class GPGIds {
    /// <summary>
    /// Being const, each value is copied into referencing assemblies at compile time, so those
    /// assemblies need rebuilding after a change.
    /// </summary>
    public const string leaderboard_easy_mode_jb = "YOUR_LEADERBOARD_EASY_MODE_ID";
    public const string achievement_play_100_games = "YOUR_ACHIEVEMENT_PLAY_100_GAMES_ID";
    public const string achievement_play_200_games = "YOUR_ACHIEVEMENT_PLAY_200_GAMES_ID";
    public const string achievement_play_300_games = "YOUR_ACHIEVEMENT_PLAY_300_GAMES_ID";
    public const string achievement_play_10_games = "YOUR_ACHIEVEMENT_PLAY_10_GAMES_ID";
    public const string achievement_play_500_games = "YOUR_ACHIEVEMENT_PLAY_500_GAMES_ID";
    public const string leaderboard_hard_mode_jb = "YOUR_LEADERBOARD_HARD_MODE_ID";
}
