// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): the platform and its
// configuration. Sign-in goes through UnityEngine.Social (the engine stand-in signs in a local player);
// leaderboards and achievements are kept in memory and printed (Debug.Log) when shown.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public bool EnableSavedGames;

		public class Builder
		{
			bool _enableSavedGames;

			public Builder EnableSavedGames() { _enableSavedGames = true; return this; }

			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration { EnableSavedGames = _enableSavedGames }; }
		}
	}

	public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform _instance;
		public static PlayGamesPlatform Instance { get { return _instance ?? (_instance = new PlayGamesPlatform()); } }

		// board -> player -> best score; achievement -> progress (0..100)
		readonly Dictionary<string, Dictionary<string, long>> _leaderboards = new Dictionary<string, Dictionary<string, long>>();
		readonly Dictionary<string, double> _achievements = new Dictionary<string, double>();

		public ISavedGameClient SavedGame { get; } = new SavedGameClient();
		public IRealTimeMultiplayerClient RealTime { get; } = new RealTimeClient();

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			// Only logs the saved-games setting; the real plug-in builds its client from this
			// configuration.
			Debug.Log("PlayGamesPlatform.InitializeInstance: saved games " + (configuration.EnableSavedGames ? "on" : "off"));
		}

		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}

		static string _player() { return Social.localUser.userName ?? "Player"; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!_leaderboards.TryGetValue(board, out var scores))
				_leaderboards[board] = scores = new Dictionary<string, long>();
			string player = _player();
			if (!scores.TryGetValue(player, out long best) || score > best)
				scores[player] = score;
			// The callback always gets true, at once; the real plug-in sends the score to the
			// server and reports whether that worked.
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards:");
			foreach (var board in _leaderboards.OrderBy(b => b.Key, StringComparer.Ordinal))
				foreach (var entry in board.Value.OrderByDescending(e => e.Value))
					Debug.Log("  " + board.Key + ": " + entry.Key + " " + entry.Value);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			_achievements[achievementID] = progress;
			// Always true here as well, even for an achievement ID the game never defined.
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Achievements:");
			foreach (var a in _achievements.OrderBy(a => a.Key, StringComparer.Ordinal))
				Debug.Log("  " + a.Key + " " + (a.Value >= 100.0 ? "unlocked" : a.Value + "%"));
		}
	}
}
