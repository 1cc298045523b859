/*
 * Plays normal runs from the title screen and checks climbing, coins, best score, the tutorial,
 * the gauge, the revive offer, the record badge, the elevator, the popup before the result and the
 * coin pools, reading UserData, GameData and screen dumps. Each test begins with TestScene.Start
 * and a one-second wait before its first tap. One test restarts on the folder Start returns to
 * check that the best score and coins were saved.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayTests
{
	static GameData GD { get { return Singleton<GameData>.Instance; } }
	static UserData UD { get { return Singleton<UserData>.Instance; } }

	[Fact]
	public void RunFromTitleClimbsCollectsCoinsAndShowsResult()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onPlayButtonTouch", "wait 0.3");
		int coins = UD.coinCount;
		int seen = 0;

		// Coins are random: before each step the screen shows whether the next stair holds a 1-coin (1.05 right, 0.2 down) or a 5-coin (1.05 right, 0.6 down).
		for (int i = 0; i < 60; i++)
		{
			// The stair at StaircaseCount + 1 is the one the next step lands on.
			Vector3 stair = GD.GameManager.stageObj.GetComponent<StageMgr>().listStageBlock[GD.StaircaseCount + 1].objBlock.transform.position;
			string ahead = TestScene.Run("screen");
			// Invariant formatting keeps a dot as decimal point, as in the dump, whatever the
			// machine's culture.
			seen += ahead.Contains(FormattableString.Invariant($"tk2d coin_turn at ({stair.x + 1.05f:0.00}, {stair.y - 0.2f:0.00})")) ? 1
				: ahead.Contains(FormattableString.Invariant($"tk2d coin_turn2 at ({stair.x + 1.05f:0.00}, {stair.y - 0.6f:0.00})")) ? 5 : 0;
			Stairs.Climb(1);
		}
		Stairs.Wrong();
		string screen = TestScene.Run("wait 3", "screen");

		// The coins gained must equal the sum of the coins seen ahead of each step.
		Assert.Equal(coins + seen, UD.coinCount);
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		Assert.Contains("OverUI/ScoreLabel label \"60\"", screen);
		Assert.Contains("OverUI/BestScoreLabel label \"60\"", screen);
		Assert.Contains("UIRoot/game_coin label \"" + UD.coinCount + "\"", screen);
	}

	[Fact]
	public void ShorterRunKeepsBestAndCoinsComeBackOnNextStart()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1");
		// A first run of 25 is a new best, so the best sprite shows.
		Assert.Contains("OverUI/bestSpriteOn sprite ui_gameover_best_on", Stairs.Run(25));

		// A 10-stair run keeps the best of 25 and shows no best sprite.
		string screen = Stairs.Run(10);
		int coins = UD.coinCount;

		Assert.DoesNotContain("bestSpriteOn", screen);
		Assert.Contains("OverUI/ScoreLabel label \"10\"", screen);
		Assert.Contains("OverUI/BestScoreLabel label \"25\"", screen);
		TestScene.Start(dir);
		Assert.Equal(25, UD.BestScore);
		Assert.Equal(coins, UD.coinCount);
	}

	[Fact]
	public void TutorialShowsOnFirstPlayUntilFirstTap()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onPlayButtonTouch", "wait 0.3");

		string screen = TestScene.Run("screen");
		// The first play shows the tutorial and counts it once.
		Assert.Contains("tutorialPrefab(Clone) tk2d tutorial_touch", screen);
		Assert.Contains("GameMgr/Tutorial/accountLeft sprite ui_tutorial_left_en", screen);
		Assert.True(GD.isActiveTutorialPopup);
		Assert.Equal(1, UD.tutorialCount);

		Stairs.Climb(1);
		// One climb and a tenth of a second remove the tutorial and its hint.
		screen = TestScene.Run("wait 0.1", "screen");
		Assert.DoesNotContain("tutorialPrefab(Clone)", screen);
		Assert.DoesNotContain("accountLeft", screen);
		Assert.False(GD.isActiveTutorialPopup);
	}

	[Fact]
	public void GaugeDrainsFasterHigherUpAndEmptyGaugeEndsRun()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onPlayButtonTouch", "wait 0.3");
		UISprite gauge = GD.GameManager.GuageBar;

		Stairs.Climb(5);
		float full = gauge.fillAmount;
		TestScene.Run("wait 1");
		// At 5 stairs the gauge drains about 0.12 per second.
		Assert.InRange(full - gauge.fillAmount, 0.11f, 0.13f);

		Stairs.Climb(60);
		full = gauge.fillAmount;
		TestScene.Run("wait 1");
		// At 65 stairs it drains about 0.36 per second, three times faster.
		Assert.InRange(full - gauge.fillAmount, 0.35f, 0.37f);

		// Five more seconds empty it, and the run ends with a best of 5 + 60 = 65.
		TestScene.Run("wait 5");
		Assert.Equal(GameData.UI_SCENE.UI_OVER, GD.UIScene);
		Assert.Equal(65, UD.BestScore);
	}

	// A normal run is offered a revive at 150 stairs or more, below the best, after 20 plays.
	[Theory]
	[InlineData(19, 170, false)]
	[InlineData(20, 155, false)]
	[InlineData(20, 170, true)]
	public void ReviveIsOfferedOnlyNearTheBestAfterTwentyPlays(int plays, int best, bool offered)
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		// Set one short, so the run below is play number plays.
		UD.PlayCount = plays - 1;
		UD.BestScore = best;
		// 50 gems, all of which the revive is expected to spend.
		UD.gemCount = 50;
		Stairs.Title();

		// Cases: 19 plays is too few, a best of 155 equals the run rather than lying above it, and
		// only 20 plays with a best of 170 are offered the revive.
		Stairs.Run(155);

		Assert.Equal(offered, GD.isActiveRevivePopup);
		Assert.Equal(offered ? GameData.UI_SCENE.UI_GAMEING : GameData.UI_SCENE.UI_OVER, GD.UIScene);
		if (!offered)
			return;
		TestScene.Run("tap revivePopupUI onSelectUseGem");
		Assert.Equal(0, UD.gemCount);
		Assert.False(GD.Failed);
		Stairs.Climb(3);
		// The revived run goes on from 155, so three more steps give 158.
		Assert.Equal(158, GD.StaircaseCount);
	}

	[Fact]
	public void NewRecordBadgeShowsPastHundredAboveBest()
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		UD.BestScore = 120;
		Stairs.Title();
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3");
		UISprite badge = GameObject.Find("ScoreNew").GetComponent<UISprite>();

		Stairs.Climb(120);
		Assert.False(badge.enabled);
		Stairs.Climb(1);
		// The badge stays off at 120, equal to the best, and lights at 121.
		Assert.True(badge.enabled);
	}

	[Fact]
	public void ElevatorCostsTwoHundredCoinsUnlessARideIsFree()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onPlayButtonTouch", "wait 0.3");
		UD.coinCount = 150;

		TestScene.Run("tap GameMgr onDashButtonTouch", "wait 0.5");
		// 150 coins are less than the ride's 200, so the dash is refused and no coins are taken.
		Assert.False(GD.GameManager.isStartDash);
		Assert.Equal(150, UD.coinCount);

		UD.updateOnOff(GameData.ONOFF_ID.NEXT_ELEVATOR, true);
		// A free ride carries the player to stair 250 and clears the free flag.
		TestScene.Run("tap GameMgr onDashButtonTouch", "wait 12");
		Assert.Equal(250, GD.StaircaseCount);
		Assert.False(UD.onOffDictionary[GameData.ONOFF_ID.NEXT_ELEVATOR]);

		Stairs.Wrong();
		TestScene.Run("wait 3");
		UD.coinCount = 250;
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3", "tap GameMgr onDashButtonTouch");
		// With 250 coins the ride takes 200 and the coin label shows the 50 left at once.
		Assert.Equal(50, UD.coinCount);
		Assert.Contains("UIRoot/game_coin label \"50\"", TestScene.Run("screen"));
		TestScene.Run("wait 12");
		Assert.Equal(250, GD.StaircaseCount);
	}

	[Fact]
	public void NextPopupComesBetweenFallAndResultAfterTenPlays()
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		UD.PlayCount = 10;
		UD.BestScore = 100;
		Stairs.Title();

		// The first ad waits for five games and thirty seconds of play.
		for (int i = 0; i < 4; i++)
			Assert.DoesNotContain("UIRoot/nextPopup/", Stairs.Run(2));
		// After thirty seconds the fifth run shows the popup instead of the result.
		TestScene.Run("wait 30");
		string screen = Stairs.Run(2);

		Assert.Contains("UIRoot/nextPopup/", screen);
		Assert.DoesNotContain("OverUI/ScoreLabel", screen);
		screen = TestScene.Run("tap nextPopup onSelectNextButton", "screen");
		// Tapping next closes it and shows the result of 2.
		Assert.Contains("OverUI/ScoreLabel label \"2\"", screen);
		Assert.DoesNotContain("UIRoot/nextPopup/", screen);
	}

	[Fact]
	public void BonusStageCoinsGrowThePoolsAndItsEndCutsThemBack()
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		MemoryPoolManager pool = MemoryPoolManager.getInstance();

		TestScene.Run("tap GameMgr onBonusButtonTouch", "wait 0.3");
		for (int i = 0; i < 40; i++)
			TestScene.Run("tap GameMgr onBonusUpButtonTouch");
		// Forty taps in the bonus stage make the coin pool grow past 25.
		Assert.True(pool.getObjectList(MemoryPoolManager.OBJECT_TYPE.COIN).Count > 25);
		TestScene.Run("wait 12");
		// After the stage ends the coin pool is cut back to 25 and the great coin pool is emptied.
		Assert.Equal(25, pool.getObjectList(MemoryPoolManager.OBJECT_TYPE.COIN).Count);
		Assert.Empty(pool.getObjectList(MemoryPoolManager.OBJECT_TYPE.GREATE_COIN));
	}
}
