/*
 * Passes leaderboard requests to the Play Games platform; score reports go out with a callback
 * that ignores whether they succeeded.
 */
using GooglePlayGames;

/// <summary>
/// Leaderboard calls to Google Play Games.
/// </summary>
public static class _GoogleService
{
    public static void SubmitScore (int score, string leaderboardId)
    {
        PlayGamesPlatform.Instance.ReportScore (score, leaderboardId, success => { });
    }

    public static void ShowLeaderBoard (string leaderboardId)
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI (leaderboardId);
    }
}
