/*
 * Covers saved settings, the pause and back-key stack, the exit flow, sharing, ads, offerwalls and
 * the review popup by scripting TestScene and checking GameData, UserData, the log and the screen
 * dump. PlayRun and CloseStartPopups are shared steps. Most tests close the first-start popups so
 * that later taps and back keys reach the title screen, and many repeat PlayRun(0) to raise the
 * play counts that the ad, share and review rules go by. Tests that restart with Start(dir) check
 * what was stored, not what is held in memory.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Settings, pause, back key, exit and promotions, share, ads and offerwalls.</summary>
public class SettingsTests
{
	/// <summary>
	/// Read through Singleton on every access, so each assertion sees the instance that is current
	/// after the latest Start.
	/// </summary>
	static GameData GD { get { return Singleton<GameData>.Instance; } }
	static UserData UD { get { return Singleton<UserData>.Instance; } }

	// One run from the title: climbs, misses, falls, and the game over screens follow.
	static void PlayRun(int steps)
	{
		// The half second lets the run begin before the steps; the three seconds after the miss
		// let the fall and the result screen appear, and the next call taps Play from there.
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.5");
		Stairs.Climb(steps);
		Stairs.Wrong();
		TestScene.Run("wait 3");
	}

	// The first start's popups (attendance, then the weekly pick that opens the missions) closed as the player would.
	static void CloseStartPopups()
	{
		// The order matters: the weekly pick comes only after attendance is closed, and the six
		// second wait lets the missions screen it opens appear before its close is tapped.
		TestScene.Run("tap AttendPopupPrefab(Clone) onSelectClose", "tap WeeklySelectPopupUI onSelectStopButton", "wait 6", "tap MissionUI onSelectCloseButton");
	}

	/// <summary>
	/// Reads the BgmSound AudioSource itself, so the music checks test real playback and not only
	/// the Music flag.
	/// </summary>
	static bool BgmPlaying { get { return GameObject.Find("BgmSound").GetComponent<AudioSource>().isPlaying; } }

	[Fact]
	public void SettingsAreSavedAndObeyedOnTheNextStart()
	{
		string dir = TestScene.Start();
		// The starting vibration setting is captured because the test expects it flipped, not a
		// fixed value.
		bool vibration = GD.Vibration;
		Assert.True(BgmPlaying);
		TestScene.Run("tap GameMgr onSettingButtonTouch", "tap SettingUI onMusicButtonTouch x", "tap SettingUI onSoundButtonTouch x",
			"tap SettingUI onVibrationButtonTouch x", "tap SettingUI onSwapButtonTouch x");
		// Turning music off stops the playback at once, not only at the next start.
		Assert.False(BgmPlaying);
		TestScene.Run("tap SettingUI onExitButtonTouch x");

		TestScene.Start(dir);

		Assert.False(GD.Music);
		Assert.False(BgmPlaying);
		Assert.False(GD.Sound);
		Assert.Equal(!vibration, GD.Vibration);
		Assert.True(UD.bSwap);
	}

	// A value set during play is written when the application quits, as PlayerPrefs are.
	[Fact]
	public void APauseMenuSettingIsKeptAtQuit()
	{
		string dir = TestScene.Start();
		// The player leaves by Home without closing any settings screen, so only the save at quit
		// can keep the music setting.
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.5", "tap GameMgr onPauseButtonTouch", "tap PauseUI onMusicButtonTouch x", "tap PauseUI onHomeButtonTouch");

		TestScene.Start(dir);

		Assert.False(GD.Music);
		Assert.False(BgmPlaying);
	}

	[Fact]
	public void VibrationAndSwapChangeWhatAMissAndTheButtonsDo()
	{
		TestScene.Start();
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.5");
		Stairs.Climb(2);
		// With the starting setting a miss prints no vibration call; after one toggle the same
		// kind of miss does.
		Assert.DoesNotContain("Handheld.Vibrate", TestScene.Printed(Stairs.Step(miss: true), "wait 3"));

		TestScene.Run("tap GameMgr onSettingButtonTouch", "tap SettingUI onVibrationButtonTouch x", "tap SettingUI onSwapButtonTouch x",
			"tap SettingUI onExitButtonTouch x", "tap GameMgr onPlayButtonTouch", "wait 0.5");
		Stairs.Climb(3);
		// Three stairs still count as 3 after the button swap.
		Assert.Equal(3, GD.StaircaseCount);
		Assert.Contains("Handheld.Vibrate", TestScene.Printed(Stairs.Step(miss: true)));
	}

	/// <summary>
	/// fillAmount of the sprite named GuageBar, the run's remaining gauge.
	/// </summary>
	static float Gauge { get { return GameObject.Find("GuageBar").GetComponent<UISprite>().fillAmount; } }

	[Fact]
	public void BackKeyPausesARunAndResumesIt()
	{
		TestScene.Start();
		CloseStartPopups();
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.5");
		Stairs.Climb(2);

		// Escape during a run pauses it; the gauge is read right after.
		TestScene.Run("key escape");
		float gauge = Gauge;
		TestScene.Run("wait 10");

		Assert.Equal(GameData.UI_SCENE.UI_PAUSE, GD.UIScene);
		Assert.Equal(0f, Time.timeScale);
		// Ten seconds while paused, with timeScale at 0, must leave the gauge exactly where it
		// was.
		Assert.Equal(gauge, Gauge);
		TestScene.Run("key escape", "wait 1");
		Assert.Equal(GameData.UI_SCENE.UI_GAMEING, GD.UIScene);
		// A second escape resumes the run, and a second later the gauge has drained again.
		Assert.True(Gauge < gauge);
		// Ten seconds with no steps empty the gauge and end the run.
		TestScene.Run("wait 10");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
	}

	// Popups that must be answered swallow the key; the top closable popup closes before the screen goes back.
	[Fact]
	public void BackKeyClosesTheTopPopupFirst()
	{
		TestScene.Start();
		// The first escape is swallowed by the attendance popup; the second leaves the weekly pick
		// open, because it has to be answered.
		TestScene.Run("key escape", "tap AttendPopupPrefab(Clone) onSelectClose", "key escape");
		Assert.True(GD.isActiveWeeklySelectPopup);
		TestScene.Run("tap WeeklySelectPopupUI onSelectStopButton", "wait 6");
		Assert.True(GD.isActiveMissionPopup);

		TestScene.Run("key escape");
		Assert.False(GD.isActiveMissionPopup);
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);
		// Escape on the bare title opens the exit promotion instead of leaving, and a further
		// escape closes it and stays on the title.
		TestScene.Run("key escape", "wait 0.1");
		Assert.True(GD.isActiveExitPromotionPopup);
		TestScene.Run("key escape");
		Assert.False(GD.isActiveExitPromotionPopup);
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);
	}

	[Fact]
	public void ExitPromotionAndExitPopupGoBackOrQuit()
	{
		TestScene.Start();
		CloseStartPopups();
		string first = TestScene.Run("key escape", "wait 0.5", "screen");
		string later = TestScene.Run("wait 0.2", "screen");
		Assert.Contains("exitPromotionPopupPrefab(Clone)/promotionAnimation sprite ui_exit_train", first);
		// Two dumps 0.2 seconds apart differ, showing that the promotion animates.
		Assert.NotEqual(first, later);

		// The native showExitPopup callback opens the exit screen; No goes back to the title
		// without quitting, and only Yes requests a quit.
		TestScene.Run("tap exitPromotionPopupPrefab(Clone) onSelectNoButton", "native showExitPopup");
		Assert.Equal(GameData.UI_SCENE.UI_EXIT, GD.UIScene);
		TestScene.Run("tap ExitUI onSelectNoButton");
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);
		Assert.False(Host.quitRequested);
		TestScene.Run("native showExitPopup", "tap ExitUI onSelectYesButton");
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void ANotableFallOffersAShareThatWritesThePicture()
	{
		string dir = TestScene.Start();
		// Sharing from the title prints a share line at once.
		Assert.Contains("Android: share \"", TestScene.Printed("tap GameMgr onShareButtonTouch"));
		// Nine empty runs make the 101-stair run the tenth game, whose result screen then offers
		// the share popup.
		for (int i = 0; i < 9; i++)
			PlayRun(0);

		string log = TestScene.Printed("tap GameMgr onPlayButtonTouch", "wait 0.5");
		Stairs.Climb(101);
		log += TestScene.Printed(Stairs.Step(miss: true), "wait 3", "tap sharePopup onShareButton");

		// Exactly one picture is written to the save directory and sent with ACTION_SEND, and the
		// game stays on the result screen.
		Assert.Single(Directory.GetFiles(dir, "*.png"));
		Assert.Contains("ACTION_SEND", log);
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
	}

	[Fact]
	public void RewardedVideoOnTheResultScreenGivesItsGemsOnce()
	{
		TestScene.Start();
		CloseStartPopups();
		TestScene.Run("wait 120");
		PlayRun(1);
		// Gems are read after the run, so only the video's reward is counted.
		int gems = UD.gemCount;

		TestScene.Run("tap GameMgr onShowUnityAdsButton");

		Assert.Equal(gems + 20, UD.gemCount);
		Assert.True(GD.isActiveVideoRewardPopup);
		// Closing the reward popup with escape pays nothing more: the total stays at gems + 20.
		TestScene.Run("key escape", "wait 1");
		Assert.False(GD.isActiveVideoRewardPopup);
		Assert.Equal(gems + 20, UD.gemCount);
	}

	[Fact]
	public void ReviveVideoPutsThePlayerBackOnTheStairs()
	{
		TestScene.Start();
		// One tap left from the starting mode selects BATTLE, as the next assertion checks.
		TestScene.Run("tap GameMgr onSelectModeButtonTouch", "tap SelectModeUI onSelectModeLeftButtonTouch", "tap SelectModeUI onModeSelectButtonTouch",
			"tap GameMgr onPlayButtonTouch", "wait 0.5");
		Assert.Equal(GameData.MODE_ID.BATTLE, GD.SelectMode);
		Stairs.Climb(2);
		TestScene.Run(Stairs.Step(miss: true), "wait 3");
		Assert.True(GD.isActiveRevivePopup);

		TestScene.Run("tap revivePopupUI onSelectShowVideo", "wait 0.5");

		Assert.False(GD.Failed);
		Assert.Equal(GameData.UI_SCENE.UI_GAMEING, GD.UIScene);
		// After the revive video the run is live again, on the same second stair.
		Assert.Equal(2, GD.StaircaseCount);
	}

	// An interstitial comes after ten plays in all, five games since the last one and enough time.
	[Fact]
	public void InterstitialShowsAtTheCountAndTimeTheGameSets()
	{
		TestScene.Start();
		CloseStartPopups();
		TestScene.Run("wait 30");
		for (int i = 0; i < 9; i++)
			PlayRun(0);
		// Nine games plus the thirty second wait show no ad yet; the tenth game brings the first,
		// shown when Next is tapped.
		Assert.Equal(0, GD.showAdsCount);

		PlayRun(0);
		Assert.Equal(1, GD.showAdsCount);
		Assert.Contains("interstitial ad shown", TestScene.Printed("tap nextPopup onSelectNextButton"));
		for (int i = 0; i < 5; i++)
			PlayRun(0);
		// Five more games bring no second ad; after the sixty second wait the next game does, so
		// both the game count and the time since the last ad must be met.
		Assert.Equal(1, GD.showAdsCount);

		TestScene.Run("wait 60");
		PlayRun(0);
		Assert.Equal(2, GD.showAdsCount);
	}

	// Starts with the device's language set to Korean, as a Korean phone sends it.
	static void StartInKorean()
	{
		// The language is set only for this Start and cleared in finally, so later starts use the
		// default.
		System.Environment.SetEnvironmentVariable("GAME_LANGUAGE", "ko");
		try { TestScene.Start(); }
		finally { System.Environment.SetEnvironmentVariable("GAME_LANGUAGE", null); }
	}

	// The gem shop lists the offerwalls whose SDK has reported in: Tapjoy and ValuePotion; TNK too on Korean devices.
	[Fact]
	public void GemShopListsTheOfferwallsThatHaveLoaded()
	{
		TestScene.Start();
		// The default list holds two offerwalls and the Korean list three, and the index a button
		// opens moves with the language.
		Assert.Contains("OFFERWALL LIST = 2", TestScene.Printed("tap GameMgr onGemBgButtonTouch"));
		Assert.Contains("ValuePotion offerwall shown", TestScene.Printed("tap GemShopUI showOfferwall2"));

		StartInKorean();
		Assert.Contains("OFFERWALL LIST = 3", TestScene.Printed("tap GameMgr onGemBgButtonTouch"));
		Assert.Contains("TnkAd: ad list", TestScene.Printed("tap GemShopUI showOfferwall1"));
	}

	// In Korean every other turn of the network choice goes to TNK's interstitial once it has loaded: the fourth ad.
	[Fact]
	public void KoreanInterstitialTurnGoesToTnk()
	{
		StartInKorean();
		CloseStartPopups();
		TestScene.Run("wait 30");
		string log = "";
		// For each of four ads, plays until adMobCount reaches that number, then taps Next and
		// waits sixty seconds so the time gate is met again.
		for (int ad = 1; ad <= 4; ad++)
		{
			while (UD.adMobCount < ad)
				PlayRun(0);
			log += TestScene.Printed("tap nextPopup onSelectNextButton", "wait 60");
		}

		// Four ad turns must print three platform interstitials and one from the other network.
		Assert.Equal(3, log.Split("Android: interstitial ad shown").Length - 1);
		Assert.Contains("TnkAd: interstitial ad shown: infinitestairs_interstitial", log);
	}

	[Fact]
	public void OfferwallCreditsOnlyTheDifference()
	{
		string dir = TestScene.Start();
		TestScene.Run("tap GameMgr onGemBgButtonTouch");
		Assert.Contains("Tapjoy offerwall shown", TestScene.Printed("tap GemShopUI showOfferwall1"));
		int coins = UD.coinCount;

		// Each callback reports a running total, and only its rise is credited: 100 twice adds
		// 100, and 150 then adds 50.
		TestScene.Run("native UpdateTapjoyCoin 100", "native UpdateTapjoyCoin 100");
		Assert.Equal(coins + 100, UD.coinCount);
		TestScene.Run("native UpdateTapjoyCoin 150");
		Assert.Equal(coins + 150, UD.coinCount);

		TestScene.Start(dir);
		// After the restart the same total of 150 adds nothing, so the last total was stored.
		TestScene.Run("native UpdateTapjoyCoin 150");
		Assert.Equal(coins + 150, UD.coinCount);
	}

	[Fact]
	public void CrossPromotionTrainOpensItsPopupFromTheSecondWeek()
	{
		string dir = TestScene.Start();
		Assert.DoesNotContain("crossPromotionPrefab(Clone)", TestScene.Run("wait 1", "screen"));

		// A week later: the last access is saved as last week's.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE, (GD.getNowWeeklyMissionDay() - 1).ToString());
		Singleton<SaveData>.Instance.updateSaveData();
		TestScene.Start(dir);
		Assert.Contains("crossPromotionPrefab(Clone)", TestScene.Run("wait 1", "screen"));

		TestScene.Run("tap crossPromotionPrefab(Clone) onSelectPromotionCharacter");
		Assert.True(GD.isActivePromotionPopup);
		// The play button answers after 1.1 seconds, and its tap prints the promoted game's store
		// id.
		Assert.Contains("com.pelrobex.InfiniteTrain", TestScene.Printed("wait 1.1", "tap promotionPopupPrefab(Clone) onSelectPlayButton"));
		TestScene.Run("tap promotionPopupPrefab(Clone) onClose");
		Assert.False(GD.isActivePromotionPopup);
	}

	// The back key on the result screen closes its popups one at a time (the character unlock, then the review), then
	// goes to the title. The review popup follows the first and the third new best of 100 or more; its answers close it.
	[Fact]
	public void BackKeyAndReviewAnswersCloseTheResultScreensPopups()
	{
		TestScene.Start();
		CloseStartPopups();
		PlayRun(0);
		// With no popups on the result screen, a single escape goes straight to the title.
		TestScene.Run("key escape", "wait 1");
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);
		// Eight more runs make the 100-stair run the tenth game, whose result screen first shows
		// the share popup, closed here.
		for (int i = 0; i < 8; i++)
			PlayRun(0);

		PlayRun(100);
		string screen = TestScene.Run("tap sharePopup onClose", "wait 3", "screen");
		Assert.Contains("UIRoot/CharacterPopup/unlockNameLabel", screen);
		Assert.Contains("UIRoot/OverUI/ReviewPopup/ReviewPopupButton sprite ui_review_button_en", screen);
		screen = TestScene.Run("key escape", "wait 1", "screen");
		Assert.DoesNotContain("UIRoot/CharacterPopup", screen);
		Assert.Contains("UIRoot/OverUI/ReviewPopup", TestScene.Run("screen"));
		screen = TestScene.Run("key escape", "wait 1", "screen");
		Assert.DoesNotContain("ReviewPopup", screen);
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		TestScene.Run("key escape", "wait 1");
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);

		// 101 is the second new best of 100 or more and shows no review; 102, the third, brings
		// the review back, and Yes prints the review page and closes it.
		PlayRun(101);
		Assert.DoesNotContain("ReviewPopup", TestScene.Run("tap sharePopup onClose", "wait 3", "screen"));
		TestScene.Run("key escape", "wait 1");
		PlayRun(102);
		Assert.Contains("UIRoot/OverUI/ReviewPopup", TestScene.Run("tap sharePopup onClose", "wait 3", "screen"));
		Assert.Contains("review page of this game", TestScene.Printed("tap GameMgr onReviewYesTouch"));
		Assert.DoesNotContain("ReviewPopup", TestScene.Run("screen"));
	}
}
