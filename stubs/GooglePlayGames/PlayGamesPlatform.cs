// Stand-in for the Google Play Games plugin (the sign-in and leaderboard service), not the plugin:
// one local player who is signed in once Authenticate is called, and leaderboards kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		/// <summary>Each leaderboard's best score.</summary>
		public readonly Dictionary<string, long> best = new Dictionary<string, long>();
		/// <summary>The leaderboard that ShowLeaderboardUI put on screen, as text; null once read.</summary>
		public string shown;
		/// <summary>Set by a test's own call: a report's reply then waits in heldReplies, as on a slow network.</summary>
		public bool holdReplies;
		public readonly List<Action> heldReplies = new List<Action>();
		readonly LocalUser user = new LocalUser();

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser => user;

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!best.TryGetValue(board, out var was) || score > was) best[board] = score;
			if (holdReplies) heldReplies.Add(() => callback(true));
			else callback(true);
		}

		public void ShowLeaderboardUI(string board) =>
			shown = "leaderboard " + board + ": " + (best.TryGetValue(board, out var score) ? "player " + score : "no scores");

		class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback(true);
			}
		}
	}
}

// gameGUI.cs names these namespaces; nothing in them is called.
namespace GooglePlayGames.BasicApi { internal class Unused { } }
namespace GooglePlayGames.BasicApi.SavedGame { internal class Unused { } }
