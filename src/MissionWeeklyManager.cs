/*
 * Shows weekly-mission progress as a gauge toward the last tier's target. Each tier cell is set to
 * locked, claimable or claimed, with character icons and names for character rewards. The tier
 * data comes from UserData on every show. Each of the three claim handlers marks one tier's reward
 * as taken by writing that tier back with its other fields unchanged, then rechecks completion.
 * showMissionWeeklyBg must run first, since it stores the close callback two handlers use.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionWeeklyManager : MonoBehaviour {

/// <summary>
/// Serializable so the per-tier objects can be assigned in the inspector; missionWeeklyList is
/// indexed by the same position as the weekly data list.
/// </summary>
[System.Serializable]
public class MissionWeeklyCell
{
	public GameObject on;
	public GameObject off;
	public GameObject item;
	public GameObject complete;
	public GameObject arrow;
	public GameObject active;
	public GameObject label;
	public GameObject name;
}
public List<MissionWeeklyCell> missionWeeklyList;
public UISprite missionWeeklyIcon;
public GameObject missionWeeklyGauge;
public UILabel missionWeeklyItemCountLabel;
private System.Action _closeMissionPopup;
public GameObject missionWeeklyPanel;
public GameObject missionWeeklyResetText;
public GameObject missionWeeklyBgComplete;

/// <summary>
/// Coins granted by the tier-0 handler.
/// </summary>
private readonly int MISSION_WEEKLY_COIN_COUNT = 1000;

	/// <summary>
	/// Picks the reset text sprite once, with a Korean variant and a default for every other
	/// language.
	/// </summary>
	void Start()
	{
		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			missionWeeklyResetText.GetComponent<UISprite>().spriteName = "ui_weekly_reset_text_ko";
		}
		else
		{
			missionWeeklyResetText.GetComponent<UISprite>().spriteName = "ui_weekly_reset_text";
		}
	}

	public void showMissionWeeklyBg(System.Action closeMissionPopup)
	{
		_closeMissionPopup = closeMissionPopup;
		// on off complete
		for(int i = 0; i < missionWeeklyList.Count; i++)
		{
			// Starting every tier from all-off means a tier whose condition is not reached shows
			// none of these objects.
			missionWeeklyList[i].off.SetActive(false);
			missionWeeklyList[i].on.SetActive(false);
			missionWeeklyList[i].active.SetActive(false);
			missionWeeklyList[i].complete.SetActive(false);
		}
		List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();
		// The last entry sets the icon and the overall target, so the list must not be empty.
		UserData.WeeklyMissionData weeklyMissionData = weeklyMissionDataList[weeklyMissionDataList.Count-1];
		missionWeeklyIcon.spriteName = "ui_weekly_icon_" + Singleton<GameData>.Instance.getWeeklyItemName(weeklyMissionData.characterType);
		int current = Singleton<UserData>.Instance.weeklyItemCount;
		int last = weeklyMissionDataList[weeklyMissionDataList.Count-1].condition;
		float fillAmountPercent = 0.0f;
		// The gauge fill is clamped at 1: with a target of 120, a count of 30 gives 0.25 and label
		// 30, while 150 gives 1.0 and label 120.
		if(current >= last)
		{
			fillAmountPercent = 1.0f;
			missionWeeklyItemCountLabel.text = last.ToString();
		}
		else
		{
			fillAmountPercent = (float)current / (float)last;
			missionWeeklyItemCountLabel.text = Singleton<UserData>.Instance.weeklyItemCount.ToString();
		}
		missionWeeklyGauge.GetComponent<UISprite>().fillAmount = fillAmountPercent;
		for(int i = 0; i < weeklyMissionDataList.Count; i++)
		{
			GameData.WEEKLY_REWARD_TYPE rewardType = weeklyMissionDataList[i].rewardType;
			int a = weeklyMissionDataList[i].condition;
			// complete check
			if(current >= a)
			{
				// A reached tier shows as claimed when its reward was taken, otherwise as on and
				// active so it can be pressed.
				if(weeklyMissionDataList[i].isGetReward)
				{
					missionWeeklyList[i].off.SetActive(true);
					missionWeeklyList[i].on.SetActive(false);
					missionWeeklyList[i].active.SetActive(false);
					missionWeeklyList[i].complete.SetActive(true);
				}
				else
				{
					missionWeeklyList[i].on.SetActive(true);
					missionWeeklyList[i].active.SetActive(true);
				}
			}
			// rewardType type
			if(rewardType == GameData.WEEKLY_REWARD_TYPE.CHARACTER)
			{
				// The displayed name is the first skin's name text of the character the tier
				// unlocks.
				string iconText = "ui_weekly_character_" + Singleton<GameData>.Instance.getWeeklyItemName(weeklyMissionDataList[i].characterType);
				missionWeeklyList[i].item.GetComponent<UISprite>().spriteName = iconText;
				GameData.CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(weeklyMissionDataList[i].characterType);
				missionWeeklyList[i].name.GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
			}
		}
		// When every tier is cleared, the whole panel is replaced by the complete background and
		// the reset text is hidden.
		if(Singleton<UserData>.Instance.getIsAllClearWeeklyMission())
		{
			missionWeeklyPanel.SetActive(false);
			missionWeeklyBgComplete.SetActive(true);
			missionWeeklyResetText.SetActive(false);
		}
		else
		{
			missionWeeklyPanel.SetActive(true);
			missionWeeklyBgComplete.SetActive(false);
			missionWeeklyResetText.SetActive(true);
		}

	}

	/// <summary>
	/// Claims the tier at index 2, the character unlock, reported to analytics as 3; the popup
	/// closes first and the unlock popup shows the character.
	/// </summary>
	public void onSelectWeeklyMissionCell1()
	{
		_closeMissionPopup();
		List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();
		UserData.WeeklyMissionData weeklyMissionData = weeklyMissionDataList[2];
		AnalyticsEventManager.getInstance().sendWeelyMissionReward(3);
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(weeklyMissionData.characterType);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showUnlockCharacterPopup(charID);
		Singleton<UserData>.Instance.setWeeklyMissionData(2, weeklyMissionData.rewardType, weeklyMissionData.characterType, weeklyMissionData.condition, weeklyMissionData.rewardCount, true);
		Singleton<UserData>.Instance.checkIsCompleteMission();
	}
	/// <summary>
	/// Claims the tier at index 1 with a mystery box, reported to analytics as 2.
	/// </summary>
	public void onSelectWeeklyMissionCell2()
	{
		_closeMissionPopup();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MysteryBoxPopupUI.GetComponent<MysteryBoxManager>().showMysteryBox(true);
		List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();
		UserData.WeeklyMissionData weeklyMissionData = weeklyMissionDataList[1];
		AnalyticsEventManager.getInstance().sendWeelyMissionReward(2);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		Singleton<UserData>.Instance.setWeeklyMissionData(1, weeklyMissionData.rewardType, weeklyMissionData.characterType, weeklyMissionData.condition, weeklyMissionData.rewardCount, true);
		Singleton<UserData>.Instance.checkIsCompleteMission();
	}
	/// <summary>
	/// Claims the tier at index 0 for coins, reported to analytics as 1. The popup stays open, so
	/// the tier cell is switched to claimed here directly instead of by a new show.
	/// </summary>
	public void onSelectWeeklyMissionCell3()
	{
		Singleton<UserData>.Instance.coinCount += MISSION_WEEKLY_COIN_COUNT;
		Singleton<UserData>.Instance.updateCoinCount();
		AnalyticsEventManager.getInstance().sendWeelyMissionReward(1);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		missionWeeklyList[0].on.SetActive(false);
		missionWeeklyList[0].off.SetActive(true);
		missionWeeklyList[0].active.SetActive(false);
		missionWeeklyList[0].complete.SetActive(true);
		List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();
		UserData.WeeklyMissionData weeklyMissionData = weeklyMissionDataList[0];
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		Singleton<UserData>.Instance.setWeeklyMissionData(0, weeklyMissionData.rewardType, weeklyMissionData.characterType, weeklyMissionData.condition, weeklyMissionData.rewardCount, true);
		Singleton<UserData>.Instance.checkIsCompleteMission();
	}
}
