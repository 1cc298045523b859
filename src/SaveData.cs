using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// 저장 데이터: SAVE_DATA 키마다 문자열 하나를 PlayerPrefs 에 (키 이름 = 열거 이름) 둡니다.
/// setData 는 PlayerPrefs 에 쓰고 (앱이 끝날 때 저장됨), updateSaveData 가 바로 저장합니다.
/// 사전과 목록은 BinaryFormatter + Base64 문자열로 저장합니다 (InitData_android 가 그대로 읽음).
/// </summary>
public class SaveData : Singleton<SaveData> {

	// 키는 이름으로 저장되므로 순서는 상관없습니다.
	public enum SAVE_DATA {
		ACCESS_DATE, ACCRUE_COIN, ADCOLONY_SHOW_COUNT, ADCOLONY_UPDATE_DATE, ATTEND_COUNT,
		ATTEND_DATE, ATTEND_REWARD_COUNT, ATTEND_SET_COUNT, BATTLE_SCORE, BEFORE_ITEM,
		BEFORE_PET_EXP_ITEM, BEST_CHARACTER, BEST_SCORE, BONUS_COUNT, BONUS_ITEM,
		CHARACTER_BEST_SCORE, CHARACTER_TOTAL_SCORE, COIN_COUNT, COIN_INCENTIVE, CONDITION,
		DAILY_COMPLETE_DATE, DAILY_COUNT, DAILY_MISSION_DATE, DRAGON_CHARACTER, DRAGON_EGG,
		FEATURED_COUNT, FEATURED_DATE, GACHA_ITEM_LIST, GEM_COUNT, GPGS_USER_ID, HARD_SCORE,
		ICON_NEW, INTEGER, INVITE_CODE, IS_DAILY_COMPLETE, IS_GET_VIDEO_REWARD, IS_ON_BGM,
		IS_ON_EFFECT, IS_ON_SWAP, IS_ON_VIBRATOR, IS_SHOW_FEATURED, KIDDING_INDEX, LANGUAGE,
		LATE_DAY, LATE_WEEK, LATE_YEAR, LOSE_COUNT, MIN_SCORE_COUNT, MISSION_CHARACTER,
		MISSION_DAILY_COMPLETE_COUNT, MISSION_DAILY_COMPLETE_DATE, MISSION_DAILY_COUNT,
		MISSION_DAILY_IS_GET_REWARD, MISSION_LEVEL, MISSION_PVP_CHAR_ID, MISSION_TOTAL_CHAR_ID,
		MISSION_WEEKLY, MISSION_WEEKLY_COMPLETE, MISSION_WEEKLY_ITEM_COUNT, MISSION_WEEKLY_NEXT_DAY,
		MISSION_WEEKLY_NOW_SET, MISSION_WEEKLY_REWARD_INDEX, MISSION_WEEKLY_UPDATE_DATE,
		MYSTERY_ITEM_LIST, NEXT_POPUP_REWARD_LIST, ONOFF, PET_SKIN_SELECT, PLAYER_NAME, PLAY_COUNT,
		PRE_CHARACTER, PRE_SCORE, PURCHASE_ITEM, PVP_TICKET, RANDOM_CHARACTER_LIST,
		RANDOM_NEXT_CHARACTER, RANDOM_TOTAL_COUNT, RELAY_BEST, SAVE_VERSION, SELECTED_CHARACTER,
		SELECTED_MAP, SELECTED_MODE, SELECTED_PET, SHOW_VIDEO_COUNT, SKIN_ISUNLOCK, SKIN_SELECT,
		TAPJOY_INCENTIVE, THIEF_SCORE, TIME_SCORE, TIP_INDEX, TOTAL_SCORE, TUTORIAL_COUNT,
		UPDATE_ACCESS_DATE, UPGRADE_COUNT, USER_CHARACTER, USER_ITEM, USER_MAP, USER_PET,
		USER_PET_EXP_ITEM, VALUEPOTION_INCENTIVE, VERSION, VIDEO_REWARD_DATE, VIDEO_START_TIME,
		VIDEO_UPDATE_DATE, VOLT_SCORE, WAVE_SCORE, WIN_COUNT,
	}

	/// <summary>
	/// 값이 없으면 "" 를 돌려줍니다.
	/// </summary>
	public string getData(SAVE_DATA key) {
		return PlayerPrefs.GetString(key.ToString(), string.Empty);
	}

	public void setData(SAVE_DATA key, string value) {
		PlayerPrefs.SetString(key.ToString(), value);
	}

	public void updateSaveData() {
		PlayerPrefs.Save();
	}

	/// <summary>
	/// 저장된 키가 하나라도 있으면 세이브가 있는 것입니다.
	/// </summary>
	public bool existSaveData() {
		foreach (SAVE_DATA key in Enum.GetValues(typeof(SAVE_DATA))) {
			if (PlayerPrefs.HasKey(key.ToString())) {
				return true;
			}
		}
		return false;
	}

	public string getDictionaryToString<TKey, TValue>(Dictionary<TKey, TValue> dic) {
		return _serialize(dic);
	}

	public string getDictionaryToString<T>(List<T> list) {
		return _serialize(list);
	}

	string _serialize(object obj) {
		MemoryStream ms = new MemoryStream();
		new BinaryFormatter().Serialize(ms, obj);
		return Convert.ToBase64String(ms.ToArray());
	}
}
