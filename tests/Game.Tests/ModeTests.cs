/*
 * Plays each game mode through TestScene scripts and Stairs helpers and checks when modes unlock,
 * what ends a run in each mode and which score or reward lands in UserData. Play starts a fresh
 * game, opens mode select and taps right until GameData.SelectMode equals the wanted mode, then
 * confirms and presses Play. The waits in each test are long enough for that mode's timer, chaser
 * or animation to end the run, after which UIScene is UI_OVER.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ModeTests
{
	static GameData GD { get { return Singleton<GameData>.Instance; } }
	static UserData UD { get { return Singleton<UserData>.Instance; } }

	/// <summary>Starts the game and picks the mode on the mode select screen, then presses Play.</summary>
	static void Play(GameData.MODE_ID mode)
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onSelectModeButtonTouch", "wait 0.3");
		// One mode per right tap; SelectMode is read again after each tap.
		while (GD.SelectMode != mode)
			TestScene.Run("tap SelectModeUI onSelectModeRightButtonTouch");
		TestScene.Run("tap SelectModeUI onModeSelectButtonTouch", "wait 0.3", "tap GameMgr onPlayButtonTouch", "wait 0.3");
	}

	[Fact]
	public void ModeSelectOpensAtFiveThousandTotalStairsAndKeepsTheChoice()
	{
		string dir = TestScene.Start();
		string screen = TestScene.Run("wait 1", "tap GameMgr onSelectModeButtonLockTouch", "screen");
		// With no stairs climbed, the lock popup shows 0 of the 5000 total stairs needed.
		Assert.Contains("UIPopupLockPanel/popupLockGaugeLabel label \"0/5000\"", screen);

		UD.TotalScore = 4990;
		// 4990 plus a 10-stair run reaches 5000, which sets the unlock icon and shows the unlock
		// popup.
		screen = Stairs.Run(10);
		Assert.True(UD.iconDictionary[GameData.ICON_ID.UNLOCK_MODE]);
		Assert.Contains("UnlockPopupBg sprite ui_popup_mode_lock", screen);

		// One right tap from the starting mode lands on time attack, as the assert after the
		// restart shows, and the choice is kept over it.
		TestScene.Run("tap GameMgr onSelectModeButtonTouch", "wait 0.3", "tap SelectModeUI onSelectModeRightButtonTouch", "tap SelectModeUI onModeSelectButtonTouch");
		TestScene.Start(dir);
		Assert.Equal(GameData.MODE_ID.TIME_ATTACK, GD.SelectMode);
		Assert.True(UD.iconDictionary[GameData.ICON_ID.UNLOCK_MODE]);
	}

	[Fact]
	public void HardAndDragonStayLockedUntilBestFourHundredAndFiftyCharacters()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onSelectModeButtonTouch", "wait 0.3");
		SelectModeManager select = GameObject.Find("SelectModeUI").GetComponent<SelectModeManager>();
		while (GD.SelectMode != GameData.MODE_ID.HARD)
			TestScene.Run("tap SelectModeUI onSelectModeRightButtonTouch");
		// Hard mode is reached by right taps but shows the lock panel.
		Assert.True(select.ModeSelectLock.activeInHierarchy);
		// Two more right taps reach dragon mode, also locked.
		TestScene.Run("tap SelectModeUI onSelectModeRightButtonTouch", "tap SelectModeUI onSelectModeRightButtonTouch");
		Assert.Equal(GameData.MODE_ID.DRAGON, GD.SelectMode);
		Assert.True(select.ModeSelectLock.activeInHierarchy);

		// A best of 400 opens hard mode at the next result; fifty characters open dragon mode.
		TestScene.Run("tap SelectModeUI onSelectModeLeftButtonTouch", "tap SelectModeUI onSelectModeLeftButtonTouch", "tap SelectModeUI onModeSelectButtonTouch");
		// Mode select must be open already for the hard unlock to be checked.
		UD.iconDictionary[GameData.ICON_ID.UNLOCK_MODE] = true;
		UD.BestScore = 400;
		Stairs.Title();
		// A one-stair run brings a result screen, where the best of 400 sets the hard unlock.
		Stairs.Run(1);
		Assert.True(UD.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_HARD]);
		// Copies the keys before the loop writes to the dictionary, and skips invisible characters
		// so fifty real ones are owned.
		foreach (GameData.CHAR_ID id in UD.charDictionary.Keys.ToList().Where(c => !GD.getIsInvisibleCharacter(c)).Take(50))
			UD.charDictionary[id] = true;
		TestScene.Run("tap GameMgr onSelectModeButtonTouch", "wait 0.3");
		// Hard mode, still selected, now shows no lock panel, and dragon mode two taps on shows
		// none either.
		Assert.False(select.ModeSelectLock.activeInHierarchy);
		TestScene.Run("tap SelectModeUI onSelectModeRightButtonTouch", "tap SelectModeUI onSelectModeRightButtonTouch");
		Assert.Equal(GameData.MODE_ID.DRAGON, GD.SelectMode);
		Assert.False(select.ModeSelectLock.activeInHierarchy);
	}

	[Fact]
	public void HardModeFallsWhenItsGaugeBarsRunOut()
	{
		Play(GameData.MODE_ID.HARD);
		Stairs.Climb(20);
		// Climbing in hard mode lights the first gauge bar.
		Assert.True(GD.GameManager.GuageBarList[0].isActive);

		// Six seconds with no climbing empty the bars, and the run ends with a hard score of 20.
		TestScene.Run("wait 6");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		Assert.Equal(20, UD.HardScore);
	}

	[Fact]
	public void TimeAttackTimesFromFirstTapToTheTwoHundredthStair()
	{
		Play(GameData.MODE_ID.TIME_ATTACK);
		// The two-second pause before the first tap is not timed.
		TestScene.Run("wait 2");
		Stairs.Climb(100);
		TestScene.Run("wait 2");
		Stairs.Climb(100);
		// The finish effect appears once the 200th stair is reached.
		Assert.Contains("prefabTimeFinish(Clone) tk2d effect_timefinish", TestScene.Run("screen"));

		string screen = TestScene.Run("wait 3", "screen");
		// The score is in hundredths of a second: 530 to 540 is 5.30 to 5.40 s, shown as 0:05. on
		// the result.
		Assert.InRange(UD.TimeScore, 530, 540);
		Assert.Contains("OverUI/ScoreLabel label \"0:05.", screen);
	}

	[Fact]
	public void WaveCatchesAPlayerWhoStops()
	{
		Play(GameData.MODE_ID.WAVE);
		Stairs.Climb(30);
		// Standing still for eight seconds lets the wave catch the player at 30 stairs.
		TestScene.Run("wait 8");

		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		Assert.Equal(30, UD.WaveScore);
	}

	[Fact]
	public void CaughtThiefPaysTheStageRewardAndFailedRunPaysNothing()
	{
		Play(GameData.MODE_ID.THIEF);
		int coins = UD.coinCount;
		Stairs.Climb(3);
		Stairs.Wrong();
		Assert.Contains("thiefModeOverRewardLabel label \"cx0\"", TestScene.Run("wait 3", "screen"));
		// ThiefScore counts stages, not stairs: 1 while the first thief is uncaught, 2 once it is
		// caught.
		Assert.Equal(1, UD.ThiefScore);

		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3");
		// Climbs one stair at a time until the thief is caught.
		while (!GD.isCatchThief)
			Stairs.Climb(1);
		// Read after the catch but before the result, so the later assert sees only the 50-coin
		// stage reward.
		coins = UD.coinCount;
		string screen = TestScene.Run("wait 3", "screen");

		Assert.Contains("thiefModeOverRewardLabel label \"cx50\"", screen);
		Assert.Equal(coins + 50, UD.coinCount);
		Assert.Equal(2, UD.ThiefScore);
	}

	[Fact]
	public void MegavoltShockOnAVoltStairEndsTheRun()
	{
		Play(GameData.MODE_ID.MEGAVOLT);
		do
			Stairs.Climb(1);
		while (!GD.GameManager.stageObj.GetComponent<StageMgr>().isOnVoltList[GD.StaircaseCount]);
		int height = GD.StaircaseCount;

		TestScene.Run("wait 3");
		// Three seconds on the volt stair shock the character into its drop animation; three more
		// bring the result.
		Assert.Contains("prefabVoltCharacter(Clone) tk2d salesman_drop", TestScene.Run("screen"));
		TestScene.Run("wait 3");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		// The volt score is the height where the shock came.
		Assert.Equal(height, UD.VoltScore);
	}

	[Fact]
	public void RelayRunnersCaughtRaiseTheLevelAndARunawayEndsTheRun()
	{
		Play(GameData.MODE_ID.RELAY);
		Stairs.Climb(40);
		// Forty stairs catch two runners, and the counter shows the third.
		Assert.Equal(2, GD.relayModeCount);
		Assert.Contains("guiCount label \"3\"", TestScene.Run("screen"));

		// The third runner climbs on alone until it is RELAY_MAX_COUNT stairs ahead.
		TestScene.Run("wait 12");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		// Only the two caught runners count toward the relay best.
		Assert.Equal(2, UD.relayBest);
	}

	[Fact]
	public void BattleStageIsWonAtTheGoalAndLostWhenTheRivalGetsThereFirst()
	{
		Play(GameData.MODE_ID.BATTLE);
		// The first battle stage is won at 50 stairs.
		Assert.Contains("StageModePanel/conditionLabel label \"50\"", TestScene.Run("screen"));
		Stairs.Climb(50);
		TestScene.Run("wait 3");
		Assert.Equal(1, UD.BattleScore);

		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3");
		Assert.Contains("StageModePanel/stageLabel label \"2\"", TestScene.Run("screen"));
		// Stage 2 is left at 5 stairs for 35 seconds, so the rival reaches the goal first.
		Stairs.Climb(5);
		TestScene.Run("wait 35");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		Assert.True(GameObject.Find("OverUI").GetComponent<ResultPopupManager>().thiefModeOverLose.enabled);
		// The lost stage does not raise BattleScore.
		Assert.Equal(1, UD.BattleScore);
	}

	// The roulette popup is a copy of its prefab: its cells are the copy's own, so the candidates show on it.
	[Fact]
	public void DragonEggRouletteShowsItsCandidates()
	{
		Play(GameData.MODE_ID.DRAGON);
		string screen = TestScene.Run("screen");

		Assert.Contains("dragonEggSelectPrefab(Clone)/egg1/name label \"", screen);
		Assert.Contains("dragonEggSelectPrefab(Clone)/egg1/character sprite ui_dragonmode_", screen);
	}

	[Fact]
	public void DragonEggsAddUpAndTheTwoHundredthUnlocksTheDragon()
	{
		Play(GameData.MODE_ID.DRAGON);
		// Stopping the roulette picks a dragon from the dragon list and stores its id.
		TestScene.Run("tap dragonEggSelectPrefab(Clone) onSelectStopButton", "wait 6");
		GameData.CHAR_ID dragon = (GameData.CHAR_ID)UD.dragonCharacterID;
		Assert.Contains(dragon, UD.getDragonCharacterList());
		UD.coinCount = 1000;
		// 198 eggs, so two more reach the 200 that unlock the dragon.
		UD.dragonEgg = 198;
		TestScene.Run("tap GameMgr onPlayDragonModeButtonTouch");
		// The dragon run costs the 1000 coins set just before.
		Assert.Equal(0, UD.coinCount);

		Stairs.Climb(100);
		// The first 100 stairs give one egg.
		Assert.Equal(199, UD.dragonEgg);
		// The next egg lies 200 stairs on, unless a gold pig picked up just before made that stair a gold one: then 300 further.
		for (int i = 0; i < 600 && UD.dragonEgg < 200; i++)
			Stairs.Climb(1);
		// After the 200th egg a fall ends the run and the unlock popup shows.
		Stairs.Wrong();
		string screen = TestScene.Run("wait 3", "screen");

		Assert.Contains("unlockDragonPrefab(Clone)/characterName label", screen);
		Assert.True(UD.charDictionary[dragon]);
		// Unlocking resets the egg count to 0 and the chosen dragon to -1.
		Assert.Equal(0, UD.dragonEgg);
		Assert.Equal(-1, UD.dragonCharacterID);
		// The popup is gone four seconds later and its flag is cleared.
		Assert.DoesNotContain("unlockDragonPrefab(Clone)", TestScene.Run("wait 4", "screen"));
		Assert.False(GD.isActiveUnlockDragonPopup);
	}

	[Fact]
	public void BonusStageGivesTenSecondsOfCoinsThenRestoresMapAndMode()
	{
		Play(GameData.MODE_ID.WAVE);
		foreach (GameData.BONUS_TYPE letter in System.Enum.GetValues(typeof(GameData.BONUS_TYPE)))
			UD.bonusDictionary[letter] = true;
		Stairs.Wrong();
		TestScene.Run("wait 3");
		Assert.True(GameObject.Find("OverUI").GetComponent<ResultPopupManager>().bonusStageButton.activeInHierarchy);

		TestScene.Run("tap GameMgr onBonusButtonTouch", "wait 0.3");
		Assert.Equal(GameData.MAP_ID.MAP_BONUS, GD.SelectMap);
		// Entering the bonus stage uses up all the letters.
		Assert.DoesNotContain(true, UD.bonusDictionary.Values);
		for (int i = 0; i < 30; i++)
			TestScene.Run("tap GameMgr onBonusUpButtonTouch");
		// The bonus stage lasts ten seconds, so eleven reach its result.
		string screen = TestScene.Run("wait 11", "screen");

		Assert.Contains("OverUI/BonusOverCoinLabel label \"" + GD.bonusInfo.coinCount + "\"", screen);
		Assert.True(GD.bonusInfo.coinCount > 0);
		// Its end puts back the city map and the wave mode from before.
		Assert.Equal(GameData.MAP_ID.MAP_CITY, GD.SelectMap);
		Assert.Equal(GameData.MODE_ID.WAVE, GD.SelectMode);
	}
}
