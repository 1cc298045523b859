/*
 * Drives the game through TestScene scripts and checks its Play Games layer: sign-in with
 * leaderboard reporting, cloud save and restore, and realtime quick matches against a mirrored
 * peer or no peer at all. Each test starts a scene with TestScene.Start, sends taps, waits and
 * native callbacks as strings, then reads the shared singletons (GPGSManager, UserData, SaveData,
 * GameData) and the printed log or screen dump. Tests that set environment variables clear them in
 * finally, so later starts see the default player and peer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Google Play Games: sign-in, leaderboards, cloud save and load, realtime PvP.</summary>
public class GpgsTests
{
	/// <summary>
	/// Fetched on every access rather than stored, so each assertion reads the instance getInstance
	/// returns after the latest start.
	/// </summary>
	static GPGSManager Gpgs { get { return GPGSManager.getInstance(); } }

	/// <summary>
	/// The five second wait after the quick-match tap is what the PvP tests count on to reach
	/// REQUEST_STATE.PLAY_GAME before they climb.
	/// </summary>
	static void StartMatch()
	{
		TestScene.Run("tap GameMgr onPlayRealTimeButtonTouch", "wait 2", "tap matchPanel onSelectQuickMatch", "wait 5");
	}

	[Fact]
	public void SignInShowsTheLeaderboardWithTheRunJustPlayed()
	{
		// The name set here comes back both from playerInfo.name and in the printed leaderboard
		// line.
		Environment.SetEnvironmentVariable("GAME_PLAYER_NAME", "Ranker");
		try
		{
			TestScene.Start();
			TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 1");
			// Three good steps and then a wrong one end the run at 3, and the four second wait
			// lets the game over screens finish before BestScore is read.
			Stairs.Climb(3);
			Stairs.Wrong();
			TestScene.Run("wait 4");
			Assert.Equal(3, Singleton<UserData>.Instance.BestScore);

			// Opening the ranking from the settings signs in first, so the log holds the
			// leaderboard entry as "name score" for the run just played.
			string log = TestScene.Printed("tap GameMgr onSettingButtonTouch", "tap SettingUI onRankingTouch x", "wait 2");

			Assert.True(Gpgs.isLoginGPGS);
			Assert.Equal("Ranker", Gpgs.playerInfo.name);
			Assert.Contains("leaderboard_normal: Ranker 3", log);
		}
		finally { Environment.SetEnvironmentVariable("GAME_PLAYER_NAME", null); }
	}

	[Fact]
	public void CloudSaveThenLoadBringsTheSavedCoinsBack()
	{
		TestScene.Start();
		UserData ud = Singleton<UserData>.Instance;
		int saved = ud.coinCount;
		// The cloud save is made before the coupon, so it holds the coin count from before the
		// coupon.
		TestScene.Run("tap GameMgr onSettingButtonTouch", "tap SettingUI onSaveButtonTouch x", "tap savePopup onSelectYesButton", "wait 2");
		// The coupon changes the coins, so a load that brings back the saved value can be told
		// apart from no load at all.
		TestScene.Run("tap GameMgr onCouponButtonTouch", "type COIN1000", "wait 1");
		Assert.NotEqual(saved, ud.coinCount);

		// The restore must set both the in-memory count and the string kept in SaveData back to
		// the saved value.
		TestScene.Run("tap SettingUI onLoadButtonTouch x", "tap RestorePopupUI onSelectYesButton");

		Assert.Equal(saved, Singleton<UserData>.Instance.coinCount);
		Assert.Equal(saved.ToString(), Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.COIN_COUNT));
		TestScene.Run("tap RestoreUI onOkButton");
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void PvpMatchAgainstTheMirrorEndsOnTheResultScreenAndIsCounted()
	{
		// The directory is kept so the record can be read again after a restart.
		string dir = TestScene.Start();
		StartMatch();
		Assert.Equal(GPGSManager.REQUEST_STATE.PLAY_GAME, Gpgs.requestState);
		Stairs.Climb(2);
		Stairs.Wrong();

		// The wait covers the end of the match and the change to the realtime result screen; the
		// dump is then matched by node path, component and text.
		string screen = TestScene.Run("wait 8", "screen");

		Assert.Equal(GameData.UI_SCENE.UI_OVER_REALTIME, Singleton<GameData>.Instance.UIScene);
		Assert.Contains("RealTimeResultUI/resultLabel label \"LOSE\"", screen);
		Assert.Contains("RealTimeResultUI/recordLabel label \"0W 1L\"", screen);
		// The restart from the same directory shows that the loss and the spent ticket were
		// stored: one loss, and 19 tickets where a start with no match played holds 20.
		TestScene.Start(dir);
		Assert.Equal(1, Gpgs.playerInfo.loseCount);
		Assert.Equal(19, Singleton<UserData>.Instance.pvpTicketCount);
	}

	// Each entry signs in first (once, however often it is pressed), then does what it asked for: the achievements, or the error of a load with nothing saved.
	[Theory]
	[InlineData("tap SettingUI onAchievementTouch x", "Achievements:")]
	[InlineData("tap SettingUI onLoadButtonTouch x", "message box EMPTY_DATA")]
	public void SignInIsFollowedByWhatWasAsked(string entry, string expected)
	{
		TestScene.Start();
		TestScene.Run("tap GameMgr onSettingButtonTouch");

		// The entry is pressed twice, and exactly one "signed in as" line must appear, so a second
		// press never starts a second sign-in.
		string log = TestScene.Printed(entry, entry, "wait 2", "screen");

		Assert.Single(Regex.Matches(log, "signed in as"));
		Assert.Contains(expected, log);
		Assert.True(Gpgs.isLoginGPGS);
		// Nothing may stay queued in nextExecute, and the connecting popup must be closed once the
		// asked-for action has run.
		Assert.Null(Gpgs.nextExecute);
		Assert.False(Singleton<GameData>.Instance.isActiveConnectPopup);
	}

	[Fact]
	public void RequestLoopGoesStepByStepFromQuickMatchToPlay()
	{
		TestScene.Start();
		TestScene.Run("tap GameMgr onPlayRealTimeButtonTouch", "wait 2", "tap matchPanel onSelectQuickMatch");

		// Records a state only when it differs from the last one, starting from the state right
		// after the quick-match tap.
		List<GPGSManager.REQUEST_STATE> seen = new List<GPGSManager.REQUEST_STATE> { Gpgs.requestState };
		// Up to 600 frames, stopping at PLAY_GAME; the bound keeps a stalled loop from hanging,
		// and the assertion then shows how far it got.
		for (int i = 0; i < 600 && seen.Last() != GPGSManager.REQUEST_STATE.PLAY_GAME; i++)
		{
			Host.Frame();
			if (Gpgs.requestState != seen.Last()) seen.Add(Gpgs.requestState);
		}

		// The exact sequence proves no state is skipped or visited out of order.
		Assert.Equal(new[] {
			GPGSManager.REQUEST_STATE.CHECK_ENEMY_IN, GPGSManager.REQUEST_STATE.SEND_MY_DATA,
			GPGSManager.REQUEST_STATE.READY_OK, GPGSManager.REQUEST_STATE.SHOW_MATCH_PANEL, GPGSManager.REQUEST_STATE.COMPLETE_SHOW_MATCH_PANEL,
			GPGSManager.REQUEST_STATE.INIT_GAME, GPGSManager.REQUEST_STATE.PLAY_GAME }, seen);
		// The mirrored peer reports the player's own name as the enemy's.
		Assert.Equal(Gpgs.playerInfo.name, Gpgs.enemyInfo.name);
		Assert.Equal(GameData.MODE_ID.REALTIME, Singleton<GameData>.Instance.SelectMode);
	}

	[Fact]
	public void QuickMatchThatNobodyJoinsGivesUpAtTheLimit()
	{
		Environment.SetEnvironmentVariable("GAME_PVP_PEER", "none");
		try
		{
			TestScene.Start();
			TestScene.Run("tap GameMgr onPlayRealTimeButtonTouch", "wait 2", "tap matchPanel onSelectQuickMatch");

			// Waiting one second short of MAX_DISCONNECT_TIME must leave the search running with
			// no error; the next two seconds take it to MAX_DISCONNECT_TIME + 1, past the limit.
			string log = TestScene.Printed("wait " + (GPGSManager.MAX_DISCONNECT_TIME - 1));
			Assert.True(Gpgs.isStartQuickMatch);
			Assert.DoesNotContain("NETWORK_ERROR", log);

			log = TestScene.Printed("wait 2");
			Assert.False(Gpgs.isStartQuickMatch);
			Assert.False(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel.GetComponent<PvpInfoPopup>().isActivePvpPanel);
			Assert.Contains("message box NETWORK_ERROR", log);
			// A match that never started spends no ticket.
			Assert.Equal(20, Singleton<UserData>.Instance.pvpTicketCount);
		}
		finally { Environment.SetEnvironmentVariable("GAME_PVP_PEER", null); }
	}

	[Fact]
	public void LeavingAMatchLosesItEvenWhenAhead()
	{
		TestScene.Start();
		StartMatch();
		Stairs.Climb(3);
		// The native callback reports the network as lost while the player is three stairs up.
		TestScene.Run("native networkConnect false", "wait 1");

		Assert.Equal(GameData.UI_SCENE.UI_OVER_REALTIME, Singleton<GameData>.Instance.UIScene);
		// The enemy under three stairs confirms that the player was ahead when the match was lost.
		Assert.True(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().stairsCount < 3);
		Assert.Equal(0, Gpgs.playerInfo.winCount);
		Assert.Equal(1, Gpgs.playerInfo.loseCount);
		// After the wait the loss is stored as the string "1" and the count is still 1, so storing
		// it adds no second loss.
		TestScene.Run("wait 2");
		Assert.Equal("1", Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LOSE_COUNT));
		Assert.Equal(1, Gpgs.playerInfo.loseCount);
	}
}
