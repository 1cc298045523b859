/*
 * Runs the daily attendance reward. Each call records today, advances the counters, grants the
 * reward for the current day of a seven-day set, saves the changed values and refreshes the coin
 * and gem display. Days one to six pay from fixed tables. The seventh day gives the next
 * attendance character, or a fixed gem amount once none remain, and then starts a new set. Closing
 * destroys the popup and goes on to the weekly mission check.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 출석 체크 팝업: 하루 한 번 뜨고, 뜰 때 그날 보상을 주고 저장합니다.
/// 7일이 한 세트이고, 세트의 7일째에는 출석 캐릭터를 차례로 하나씩 줍니다 (MAX_ATTEND_SET 세트까지).
/// </summary>
public class AttendPopupManager : MonoBehaviour {

	public UILabel dayLabel;
	public UISprite rewardIcon;
	public UILabel rewardLabel;

	// 출석 보상 표: 세트의 1~6일째 코인과 보석, 모든 세트를 마친 뒤 7일째의 보석
	private readonly int[] ATTEND_REWARD_COIN = new int[] { 100, 200, 0, 300, 500, 0 };
	private readonly int[] ATTEND_REWARD_GEM = new int[] { 0, 0, 5, 0, 0, 10 };
	private readonly int ATTEND_SET_DAY = 7;
	private readonly int ATTEND_COMPLETE_GEM = 30;

	public void updateAttendPopup()
	{
		Singleton<GameData>.Instance.isActiveAttendPopup = true;
		Singleton<UserData>.Instance.attendDate = Singleton<GameData>.Instance.getNowDay();
		Singleton<UserData>.Instance.attendCount++;
		Singleton<UserData>.Instance.attendRewardCount++;
		// The label shows the count after the increment, so the seventh day shows 7/7 before the
		// count is reset below.
		dayLabel.text = Singleton<UserData>.Instance.attendRewardCount.ToString() + "/" + ATTEND_SET_DAY.ToString();

		if(Singleton<UserData>.Instance.attendRewardCount < ATTEND_SET_DAY)
		{
			// The count is 1 to 6 here, so subtracting one indexes the six-entry tables. On day 3
			// coin is 0 and gem is 5, so the icon shows the gem and the label reads 5.
			int coin = ATTEND_REWARD_COIN[Singleton<UserData>.Instance.attendRewardCount - 1];
			int gem = ATTEND_REWARD_GEM[Singleton<UserData>.Instance.attendRewardCount - 1];
			Singleton<UserData>.Instance.coinCount += coin;
			Singleton<UserData>.Instance.gemCount += gem;
			rewardIcon.spriteName = (coin > 0) ? "ui_icon_coin" : "ui_icon_gem";
			rewardLabel.text = ((coin > 0) ? coin : gem).ToString();
		}
		else
		{
			// 출석 캐릭터는 캐릭터 표의 ATTEND 순서대로 줍니다.
			List<GameData.CHAR_ID> attendCharList = new List<GameData.CHAR_ID>();
			// Characters are taken in the order CharacterPath enumerates them, so attendSetCount 0
			// gives the first ATTEND character, 1 gives the second, and so on.
			foreach(KeyValuePair<GameData.CHAR_ID, GameData.CharacterAniInfo> item in Singleton<GameData>.Instance.CharacterPath)
			{
				if(item.Value.unlockType == GameData.UNLOCK_TYPE.ATTEND)
					attendCharList.Add(item.Key);
			}

			int setCount = Singleton<UserData>.Instance.attendSetCount;
			// Both limits apply. Past MAX_ATTEND_SET, or past the last attendance character, the
			// set pays ATTEND_COMPLETE_GEM instead.
			if(setCount < Singleton<GameData>.Instance.MAX_ATTEND_SET && setCount < attendCharList.Count)
			{
				GameData.CHAR_ID charID = attendCharList[setCount];
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showUnlockCharacterPopup(charID);
				rewardIcon.spriteName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconName;
				rewardLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
			}
			else
			{
				Singleton<UserData>.Instance.gemCount += ATTEND_COMPLETE_GEM;
				rewardIcon.spriteName = "ui_icon_gem";
				rewardLabel.text = ATTEND_COMPLETE_GEM.ToString();
			}
			// This is incremented in both branches, so sets finished after the characters run out
			// keep counting up.
			Singleton<UserData>.Instance.attendSetCount++;
			Singleton<UserData>.Instance.attendRewardCount = 0;
		}

		// Each value is staged with setData and then written together by updateSaveData. Coin and
		// gem are saved on every call because the branches above may have changed them.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ATTEND_DATE, Singleton<UserData>.Instance.attendDate.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ATTEND_COUNT, Singleton<UserData>.Instance.attendCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ATTEND_REWARD_COUNT, Singleton<UserData>.Instance.attendRewardCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ATTEND_SET_COUNT, Singleton<UserData>.Instance.attendSetCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GEM_COUNT, Singleton<UserData>.Instance.gemCount.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
	}

	/// <summary>
	/// 닫으면 출석이 없던 날처럼 주간 미션을 이어서 확인합니다.
	/// </summary>
	public void onSelectClose()
	{
		// The flag is cleared before the weekly mission check starts. Destroy removes the popup
		// only at the end of the frame, so the rest of this method still runs.
		Singleton<GameData>.Instance.isActiveAttendPopup = false;
		Destroy(gameObject);
		Singleton<GameData>.Instance.initWeeklyMission();
	}
}
