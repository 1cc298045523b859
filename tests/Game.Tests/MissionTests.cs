/*
 * Drives the game through TestScene command scripts (waits, taps on a named object's handler,
 * native messages, screen dumps) and Stairs runs, then checks mission, attendance, gacha and popup
 * state through the GameData and UserData singletons. TestScene.Start returns a folder, and a
 * later Start(dir) starts the game again on it; the asserts after each such restart expect rewards
 * and progress to have been kept. Screen dumps are plain text, searched for lines such as path
 * label "text" or path sprite name.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	static GameData GD { get { return Singleton<GameData>.Instance; } }
	static UserData UD { get { return Singleton<UserData>.Instance; } }

	/// <summary>Closes the first start's attendance popup and stops the weekly select it leads to.</summary>
	static void PastFirstDayPopups()
	{
		TestScene.Run("wait 1", "tap AttendPopupPrefab(Clone) onSelectClose", "wait 1", "tap WeeklySelectPopupUI onSelectStopButton", "wait 8", "tap MissionUI onSelectCloseButton");
	}

	/// <summary>
	/// Sums coins, gems and both item amounts into one number, so a reward of any of these kinds
	/// shows as a rise and a refused repeat shows as no change.
	/// </summary>
	static int Wealth()
	{
		return UD.coinCount + UD.gemCount + GD.getItemAmount() + GD.getPetExpItemAmount();
	}

	[Fact]
	public void DailyRewardOpensTheMysteryBoxOnceAndANewDayBringsANewMission()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1");
		// Two 500-stair runs are expected to complete the daily mission.
		Stairs.Run(500);
		Stairs.Run(500);
		Assert.True(UD.isCompleteDailyMission());
		int wealth = Wealth();

		// Claiming opens the mystery box popup; its reward label in the dump and a rise in Wealth
		// show that the box paid.
		string screen = TestScene.Run("tap GameMgr onMissionButtonTouch", "tap missionDailyBg onSelectGetReward", "wait 1.5", "screen");
		Assert.Contains("MysteryBoxPopupUI/rewardPanel/rewardLabel", screen);
		Assert.True(Wealth() > wealth);
		Assert.Equal(7, UD.mysteryItemList.Count);
		wealth = Wealth();
		// A second claim on the same day must add nothing, so Wealth stays where the first claim
		// left it.
		TestScene.Run("tap MysteryBoxPopupUI onSelectClosePopup", "tap GameMgr onMissionButtonTouch", "tap missionDailyBg onSelectGetReward", "wait 1.5");
		Assert.Equal(wealth, Wealth());

		TestScene.Start(dir);
		Assert.True(UD.isGetDailyMissionReward);
		Assert.Equal(7, UD.mysteryItemList.Count);
		Assert.Equal(wealth, Wealth());
		// Setting the completion day to yesterday and sending SetDifferentTime makes the game see
		// a new day: the claim flag clears and every daily mission count starts again at 0.
		UD.missionDailyCompleteDate = GD.getNowDay() - 1;
		TestScene.Run("native SetDifferentTime false");
		Assert.False(UD.isGetDailyMissionReward);
		Assert.All(UD.getDailyMissionData(), d => Assert.Equal(0, d.count));
	}

	[Fact]
	public void WeeklySelectSetsThreeGoalsThatStairPickupsFillAndTheFirstPaysOnce()
	{
		TestScene.Start();
		PastFirstDayPopups();
		// The weekly select leaves three goals of 20, 70 and 140 items.
		Assert.Equal(new int[] { 20, 70, 140 }, UD.getWeeklyMissionData().ConvertAll(d => d.condition).ToArray());
		// At most eight 800-stair runs, stopping once 20 weekly items are counted, since the
		// number of pickups per run is not fixed here.
		for (int i = 0; i < 8 && UD.weeklyItemCount < 20; i++)
			Stairs.Run(800);
		Assert.True(UD.weeklyItemCount >= 20);
		int coins = UD.coinCount;

		// Tapping weekly cell 3 claims the goal at index 0 and pays 1000 coins.
		TestScene.Run("tap GameMgr onMissionButtonTouch", "tap MissionUI onSelectMissionWeekly", "tap missionWeeklyBg onSelectWeeklyMissionCell3");

		Assert.Equal(coins + 1000, UD.coinCount);
		Assert.True(UD.getWeeklyMissionData()[0].isGetReward);
		MissionWeeklyManager weekly = Object.FindObjectOfType<MissionWeeklyManager>();
		// Reopening the weekly tab redraws the rows, so the first one shows its complete state and
		// hides its active one.
		TestScene.Run("tap MissionUI onSelectMissionWeekly");
		Assert.True(weekly.missionWeeklyList[0].complete.activeInHierarchy);
		Assert.False(weekly.missionWeeklyList[0].active.activeInHierarchy);
	}

	[Fact]
	public void LevelMissionPaysItsGemsOnceOnlyWhenReachedAndThePaidResetIsRefused()
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		for (int i = 0; i < 3; i++)
			Stairs.Run(100);
		int gems = UD.gemCount;

		// Tapping missionLevel1 twice and missionLevel2 once adds only 50 gems in all: the repeat
		// and the second mission pay nothing.
		TestScene.Run("tap GameMgr onMissionButtonTouch", "tap MissionUI onSelectMissionLevel",
			"tap missionLevel1 onSelectGetReward", "tap missionLevel1 onSelectGetReward", "tap missionLevel2 onSelectGetReward");

		Assert.Equal(gems + 50, UD.gemCount);
		Assert.Equal(1, UD.getMissionData(GameData.MISSION_TYPE.BEST).level);
		Assert.Equal(0, UD.getMissionData(GameData.MISSION_TYPE.BEST).count);
		Assert.Equal(0, UD.getMissionData(GameData.MISSION_TYPE.TOTAL).level);
		// The paid reset is refused, so the best-score mission stays at level 1.
		TestScene.Run("tap MissionUI onSelectInitMissionButton", "wait 1");
		Assert.Equal(1, UD.getMissionData(GameData.MISSION_TYPE.BEST).level);
	}

	[Fact]
	public void CharacterMissionsProgressFourAtATimeAndCompletingOneUnlocksItsCharacter()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1");
		for (int i = 0; i < 3; i++)
			Stairs.Run(200);
		// After three 200-stair runs one mission has counted stairs (3 × 200 = 600), another has
		// counted runs (3) and a third has not moved.
		var missions = UD.getCharacterMissionData();
		Assert.Equal(600, missions[GameData.CHAR_ID.CHAR_BILLIONAIRE].nowCount);
		Assert.Equal(3, missions[GameData.CHAR_ID.CHAR_BGIRL].nowCount);
		Assert.Equal(0, missions[GameData.CHAR_ID.CHAR_HULA].nowCount);

		// Completing both cells unlocks B-girl only; the billionaire mission at 600 is not done.
		TestScene.Run("tap GameMgr onMissionButtonTouch", "tap MissionUI onSelectMissionCharacter", "tap missionCharacter1 onSelectComplete", "tap missionCharacter2 onSelectComplete");

		Assert.False(UD.charDictionary[GameData.CHAR_ID.CHAR_BILLIONAIRE]);
		Assert.True(UD.charDictionary[GameData.CHAR_ID.CHAR_BGIRL]);
		Assert.Contains("completePrefab(Clone)/nameLabel label \"B-girl\"", TestScene.Run("tap missionCharacterBg onSelectComplete", "screen"));
		// After the restart the completion and the 600 count are both still there.
		TestScene.Start(dir);
		Assert.True(UD.getCharacterMissionData()[GameData.CHAR_ID.CHAR_BGIRL].isComplete);
		Assert.Equal(600, UD.getCharacterMissionData()[GameData.CHAR_ID.CHAR_BILLIONAIRE].nowCount);
	}

	[Fact]
	public void AttendanceShowsOnceADayAndTheSeventhDayGivesAnAttendanceCharacter()
	{
		string dir = TestScene.Start();
		string screen = TestScene.Run("wait 1", "screen");
		// The first start shows day 1 of 7 with a 100 reward, and the coin label matches UserData.
		Assert.Contains("AttendPopupPrefab(Clone)/dayLabel label \"1/7\"", screen);
		Assert.Contains("AttendPopupPrefab(Clone)/rewardLabel label \"100\"", screen);
		Assert.Contains("main_coin label \"" + UD.coinCount + "\"", screen);

		TestScene.Start(dir);
		// Starting again on the same day brings no attendance popup.
		Assert.DoesNotContain("AttendPopupPrefab", TestScene.Run("wait 1", "screen"));
		for (int day = 2; day <= 7; day++)
		{
			// Each pass clears attendDate, sends DeviceLanguages and closes the popup that
			// follows, so days 2 to 7 are counted one per pass.
			UD.attendDate = 0;
			TestScene.Run("native DeviceLanguages en", "tap AttendPopupPrefab(Clone) onSelectClose", "wait 0.5");
		}
		// Seven days make one full set, which gives the werewolf and unlocks kung fu.
		Assert.Equal(7, UD.attendCount);
		Assert.Equal(1, UD.attendSetCount);
		Assert.True(UD.charDictionary[GameData.CHAR_ID.CHAR_WEREWOLF]);
		Assert.True(GD.getIsUnlockCharacter(GameData.CHAR_ID.CHAR_KUNGFU));
	}

	[Fact]
	public void GachaTakesItsPriceAndItemsRaiseTheLevels()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onShowGachaPopup");
		UD.coinCount = 6000;

		// Each try taps draw, confirms and closes the item popup.
		for (int i = 0; i < 7; i++)
			TestScene.Run("tap GachaPopupUI onSelectGacha", "tap gachaItemPopup onYes", "tap itemPopup onSelectClose");

		// After the seven tries the 6000 coins are gone and both item levels are 2.
		Assert.Equal(0, UD.coinCount);
		Assert.Equal(2, GD.getItemLevel().level);
		Assert.Equal(2, GD.getPetExpLevel().level);
		Assert.True(GD.isActiveCoinShop);
		TestScene.Start(dir);
		// The items drawn are kept over a restart: six of both kinds together.
		Assert.Equal(6, GD.getItemAmount() + GD.getPetExpItemAmount());
	}

	[Fact]
	public void StatusInviteAndGiftPopupsOpenAndClose()
	{
		TestScene.Start();
		PastFirstDayPopups();
		// Runs of 5 and 3 stairs give a best of 5, a total of 8 and two plays on the status popup.
		Stairs.Run(5);
		Stairs.Run(3);
		Stairs.Title();
		string screen = TestScene.Run("tap GameMgr onSettingButtonTouch", "wait 0.5", "tap SettingUI onStatusTouch", "screen");
		Assert.True(GD.isActiveStatusPopup);
		foreach (string label in new[] { "bestLabel label \"5\"", "totalLabel label \"8\"", "playCountLabel label \"2\"", "characterLabel label \"1\"",
			"petLabel label \"1\"", "itemLevelLabel label \"Lv.1\"", "petExpLevelLabel label \"Lv.1\"" })
			Assert.Contains("SettingUI/statusPopup/" + label, screen);
		// Escape closes the status popup and clears its flag.
		Assert.DoesNotContain("statusPopup", TestScene.Run("key escape", "wait 0.2", "screen"));
		Assert.False(GD.isActiveStatusPopup);

		Assert.Contains("invitePopup/myCodeLabel label \"LOCAL-DE\"", TestScene.Run("tap GameMgr onExitButtonTouch", "wait 0.5", "tap GameMgr onOpenInvitePopupButtonTouch", "screen"));
		Assert.DoesNotContain("invitePopup", TestScene.Run("tap invitePopup onExitInvite", "screen"));
		Assert.False(GD.GameManager.isOpenInvitePopup);

		int gems = UD.gemCount;
		// The gift popup adds 30 gems at once and the coin label shows the new count.
		screen = TestScene.Run("tap UIRoot showGiftPopup", "screen");
		Assert.Contains("GiftPopupPrefab(Clone)/giftLabel label \"30\"", screen);
		Assert.Contains("MainUIGem label \"" + (gems + 30) + "\"", screen);
		// A second showGiftPopup brings no popup and no more gems.
		Assert.DoesNotContain("GiftPopupPrefab", TestScene.Run("tap GiftPopupPrefab(Clone) onSelectClose", "tap UIRoot showGiftPopup", "screen"));
		Assert.Equal(gems + 30, UD.gemCount);
	}
}
