// Stand-in for the Google Play Games plug-in (GooglePlayGames): once activated, it signs in at once
// and keeps each board's best score in memory. No network; a plain replacement.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		Dictionary<string, long> boards = new Dictionary<string, long> ();

		/// <summary>
		/// Makes this the platform that UnityEngine.Social passes its calls to.
		/// </summary>
		public static PlayGamesPlatform Activate ()
		{
				PlayGamesPlatform platform = new PlayGamesPlatform ();
				Social.Active = platform;
				return platform;
		}

		public ILocalUser localUser {
				get { return this; }
		}

		public void Authenticate (Action<bool> callback)
		{
				callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
				long best;
				if (!boards.TryGetValue (board, out best) || score > best) {
						boards [board] = score;
				}
				callback (true);
		}

		public void ShowLeaderboardUI ()
		{
				foreach (KeyValuePair<string, long> board in boards) {
						Console.WriteLine ("leaderboard " + board.Key + ": best " + board.Value);
				}
		}
	}
}
