// Stand-in for Google Play Games services: no sign-in and no server. Each leaderboard keeps its
// best reported score in memory and showing it prints that score.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; internal set; } = new PlayGamesPlatform ();
		readonly Dictionary<string, long> best = new Dictionary<string, long> ();

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			Console.WriteLine ("[PlayGames] ReportScore " + score + " " + board);
			if (!best.TryGetValue (board, out long old) || score > old) {
				best [board] = score;
			}
			callback (true);
		}

		public void ShowLeaderboardUI (string board) => Console.WriteLine ("[PlayGames] ShowLeaderboardUI " + board + " best " + (best.TryGetValue (board, out long score) ? score.ToString () : "none"));
	}
}
