/*
 * Builds analytics events and writes each one to the Unity log as a single line. Each public send
 * method picks an event name and passes key and value pairs to _send, which appends them as
 * key=value after the name. The counting methods first total up data read from the UserData and
 * GameData singletons. One shared instance is reached through getInstance, and no method keeps
 * state between calls.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 분석 이벤트. 이벤트마다 이름과 값들을 만들어 로그에 씁니다 ("ANALYTICS use_coin type=coin_pet value=3").
/// </summary>
public class AnalyticsEventManager {

	static AnalyticsEventManager _instance;

	/// <summary>
	/// Creates the instance on the first call and returns that same object on every later call.
	/// </summary>
	public static AnalyticsEventManager getInstance() {
		if (_instance == null) {
			_instance = new AnalyticsEventManager();
		}
		return _instance;
	}

	// 재화, 구매
	public void sendAnalyticsCoin() { _send("coin", "count", Singleton<UserData>.Instance.coinCount); }
	public void sendAnalyticsGem() { _send("gem", "count", Singleton<UserData>.Instance.gemCount); }
	public void sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE type, int value) { _send("use_coin", "type", type, "value", value); }
	public void sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM type) { _send("use_gem", "type", type); }
	public void sendOpenCoinShop(GameData.ANALYTICS_SHOP_OPEN from) { _send("open_coin_shop", "from", from); }
	public void sendOpenGemShop(GameData.ANALYTICS_SHOP_OPEN from) { _send("open_gem_shop", "from", from); }

	// 보유 현황
	public void sendAnalyticsHaveCharacters() { _send("have_characters", "count", _countCharacters(null, null)); }
	/// <summary>
	/// Giving one filter and null for the other counts characters that match that filter alone.
	/// With both null, as in sendAnalyticsHaveCharacters, every owned character is counted.
	/// </summary>
	public void sendHaveWeeklyCharacters() { _send("have_weekly_characters", "count", _countCharacters(GameData.UNLOCK_TYPE.WEEKLY_MISSION, null)); }
	public void sendAttendCharacterAmount() { _send("attend_characters", "count", _countCharacters(GameData.UNLOCK_TYPE.ATTEND, null)); }
	public void sendSpecialButtonCharacterAmount() { _send("special_button_characters", "count", _countCharacters(null, GameData.CHAR_SPECIAL_TYPE.BUTTON)); }
	public void sendOwnGoldPig(bool own) { _send("own_gold_pig", "own", own); }
	public void sendItemLevel(int level) { _send("item_level", "level", level); }
	public void sendPetExpLevel(int level) { _send("pet_exp_level", "level", level); }

	public void sendAnalyticsHavePets() {
		int count = 0;
		// A pet counts only when getPetInfo reports isGet, so a key in petDictionary that has not
		// been obtained is not counted.
		foreach (GameData.PET_ID petID in Singleton<UserData>.Instance.petDictionary.Keys) {
			if (Singleton<UserData>.Instance.getPetInfo(petID).isGet) {
				count++;
			}
		}
		_send("have_pets", "count", count);
	}

	// 플레이
	public void sendAnalyticsTotalCount() { _send("total_score", "score", Singleton<UserData>.Instance.TotalScore); }
	public void sendPlayCount(int count) { _send("play_count", "count", count); }
	public void sendPlayCountWithCoin(int playCount, int coin) { _send("play_count_with_coin", "count", playCount, "coin", coin); }
	public void sendTouchCount(GameData.ANALYTICS_TOUCH_TYPE type) { _send("touch", "type", type); }
	public void sendRandomCharacter(int value) { _send("random_character", "value", value); }
	public void sendAccessDate(int days) { _send("access_date", "days", days); }
	public void sendIllegalUser(int value) { _send("illegal_user", "value", value); }
	public void sendGooglePlayServiceLogin(bool success) { _send("google_play_login", "success", success); }

	// 광고, 부활, 공유
	public void sendShowVideoAd(GameData.VIDEO_TYPE type) { _send("show_video_ad", "type", type); }
	public void sendRevive(GameData.ANALYTICS_REVIVE_SECTION section, GameData.ANALYTICS_REVIVE_TYPE type) { _send("revive", "section", section, "type", type); }
	public void sendRechallenge(int count, bool use) { _send("rechallenge", "count", count, "use", use); }
	public void sendShare(GameData.ANALYTICS_SHARE type) { _send("share", "type", type); }
	public void sendPromotion(GameData.ANALYTICS_PROMOTION type) { _send("promotion", "type", type); }

	// 미션
	public void sendDailyMissionReward() { _send("daily_mission_reward"); }
	public void sendWeelyMissionReward(int index) { _send("weekly_mission_reward", "index", index); }

	/// <summary>
	/// 가진 캐릭터 수. unlockType, specialType 이 주어지면 그것이 같은 캐릭터만 셉니다.
	/// </summary>
	int _countCharacters(GameData.UNLOCK_TYPE? unlockType, GameData.CHAR_SPECIAL_TYPE? specialType) {
		int count = 0;
		foreach (KeyValuePair<GameData.CHAR_ID, bool> k in Singleton<UserData>.Instance.charDictionary) {
			// Only entries whose value is true count as owned, and a false entry is skipped before
			// its table info is read.
			if (!k.Value) continue;
			GameData.CharacterAniInfo info = Singleton<GameData>.Instance.CharacterPath[k.Key];
			// A null filter matches every character. A given filter is compared with the lifted
			// nullable ==, so it must equal the character's value exactly.
			if ((unlockType == null || info.unlockType == unlockType) && (specialType == null || info.specialType == specialType)) {
				count++;
			}
		}
		return count;
	}

	// 이름 뒤에 "키, 값" 짝을 받습니다.
	void _send(string eventName, params object[] keyValues) {
		string log = "ANALYTICS " + eventName;
		// The loop stops when fewer than two items remain, so a key with no value after it is
		// dropped. Values become text through string concatenation: an enum gives its member name
		// and a bool gives True or False, so sendOwnGoldPig(true) logs ANALYTICS own_gold_pig
		// own=True.
		for (int i = 0; i + 1 < keyValues.Length; i += 2) {
			log += " " + keyValues[i] + "=" + keyValues[i + 1];
		}
		Debug.Log(log);
	}
}
