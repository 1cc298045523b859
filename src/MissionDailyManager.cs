/*
 * Fills the daily-mission tab with up to two mission cells and sets the reward box into one of
 * three states: already claimed, claimable, or locked. It keeps the shop and close-popup callbacks
 * that the parent passes in, using them when a cell is pressed or a reward is claimed. Claiming
 * writes the reward state into UserData and persists it through SaveData.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionDailyManager : MonoBehaviour {

public GameObject missionDailyCell1;
public GameObject missionDailyCell2;
public GameObject missionDailyMysteryBox;
public GameObject missionDailyRewardButton;
/// <summary>
/// Set only in the claimable state; onSelectGetReward does nothing while it is false.
/// </summary>
private bool _isActiveMysteryBox;
private System.Action _closeMissionPopup;
private System.Action<GameData.CHAR_ID> _moveCharacterShop;

	public void showMissionDailyBg(System.Action<GameData.CHAR_ID> moveCharacterShop, System.Action closeMissionPopup)
	{
		_moveCharacterShop = moveCharacterShop;
		_closeMissionPopup = closeMissionPopup;
		List<UserData.DailyMissionData> dailyMissionList = Singleton<UserData>.Instance.getDailyMissionData();
		missionDailyCell1.SetActive(false);
		missionDailyCell2.SetActive(false);
		// Cells past the list's length stay hidden, so zero or one mission leaves the other cell
		// blank.
		if(dailyMissionList.Count >= 1)
		{
			missionDailyCell1.SetActive(true);
			missionDailyCell1.GetComponent<DailyMissionCellManager>().initDailyMission(dailyMissionList[0]);
		}
		if(dailyMissionList.Count >= 2)
		{
			missionDailyCell2.SetActive(true);
			missionDailyCell2.GetComponent<DailyMissionCellManager>().initDailyMission(dailyMissionList[1]);
		}
		// Claimed is checked before completion, so a taken reward shows the open box even while
		// all missions remain complete; in the other two states the button sprite has a separate
		// non-Korean variant.
		if(Singleton<UserData>.Instance.isGetDailyMissionReward)
		{
			_isActiveMysteryBox = false;
			missionDailyMysteryBox.GetComponent<UISprite>().spriteName = "ui_mission_daily_bottom_box_open";
			missionDailyRewardButton.SetActive(false);
		}
		else if(Singleton<UserData>.Instance.isCompleteDailyMission())
		{
			_isActiveMysteryBox = true;
			if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
			{
				missionDailyRewardButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_box_button";
			}
			else
			{
				missionDailyRewardButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_box_button_en";
			}
		}
		else
		{
			_isActiveMysteryBox = false;
			if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
			{
				missionDailyRewardButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_box_button_off";
			}
			else
			{
				missionDailyRewardButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_box_button_off_en";
			}
		}
	}
	/// <summary>
	/// Only forwards to the shop when the cell reports an active mission; the shop callback also
	/// closes the popup.
	/// </summary>
	public void onSelectDailyMissionCell1()
	{
		if(missionDailyCell1.GetComponent<DailyMissionCellManager>().getIsActiveMission())
		{
			_moveCharacterShop(missionDailyCell1.GetComponent<DailyMissionCellManager>().getCharacterID());
		}
	}
	public void onSelectDailyMissionCell2()
	{
		if(missionDailyCell2.GetComponent<DailyMissionCellManager>().getIsActiveMission())
		{
			_moveCharacterShop(missionDailyCell2.GetComponent<DailyMissionCellManager>().getCharacterID());
		}
	}
	public void onSelectGetReward()
	{
		if(!_isActiveMysteryBox)
			return;
		// The popup is closed before the mystery box popup is shown at the end.
		_closeMissionPopup();
		Singleton<UserData>.Instance.isGetDailyMissionReward = true;
		Singleton<UserData>.Instance.missionDailyCompleteCount++;
		Singleton<UserData>.Instance.missionDailyCompleteDate = Singleton<GameData>.Instance.getNowDay();
		// The three values are stored as strings, then updateSaveData commits them.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE, Singleton<UserData>.Instance.missionDailyCompleteDate.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_COUNT, Singleton<UserData>.Instance.missionDailyCompleteCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_IS_GET_REWARD, Singleton<UserData>.Instance.isGetDailyMissionReward.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<UserData>.Instance.checkIsCompleteMission();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MysteryBoxPopupUI.GetComponent<MysteryBoxManager>().showMysteryBox(true);
		AnalyticsEventManager.getInstance().sendDailyMissionReward();
	}
}
