/*
 * Loads the player's saved progress from the SaveData singleton into the UserData singleton at
 * startup, or seeds fresh defaults when no save exists, then stamps today's date and writes a core
 * set of keys back. initData is the entry point. It reads each SAVE_DATA key as a string, and an
 * empty string means "not stored", which selects a default. Numbers and enum IDs go through
 * Convert.ToInt32, flags through Convert.ToBoolean, and collections arrive as Base64 text decoded
 * with BinaryFormatter, after which missing enum keys are filled in. Both branches end with the
 * day check and updateAllSaveData, and updateBonusItemList re-reads only the bonus dictionary.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds no fields of its own and works only on the shared UserData, SaveData, GameData and
/// GPGSManager instances, so what matters is that those singletons are ready before initData runs.
/// </summary>
public class InitData_android : Singleton<InitData_android>
{

	/// <summary>
	/// 데이터를 초기화한다
	/// </summary>
	public void initData() {
		// Caches the UserData singleton. Every load step writes into this one object, and the date
		// check at the end reads lateDay and lateYear from it whichever branch ran, so both
		// branches must leave those two fields set.
		UserData userData = Singleton<UserData>.Instance;		
		
		// 데이터를 가져온다
		userData.selectedMapID = GameData.MAP_ID.MAP_CITY;		
		
		// 세이브 데이터 있으면 가져옴
		if(Singleton<SaveData>.Instance.existSaveData()) {
			// 현재 선택된 캐릭터
			string selected_character = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_CHARACTER);
			// Each scalar below follows one pattern: getData returns the stored text, and an empty
			// string means the key was never written, for example by a save made before the key
			// existed, so a default is used instead. Here an unset selection falls back to
			// CHAR_SALESMAN.
			if(selected_character == string.Empty) {
				userData.selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
			} else {
				// Characters are stored as the enum's integer value (see updateAllSaveData), so
				// "3" becomes (CHAR_ID)3. Text that is not a number makes Convert.ToInt32 throw
				// FormatException, which ends initData before the date stamp and write-back.
				userData.selectedCharID = (GameData.CHAR_ID) Convert.ToInt32(selected_character);
			}
			
			// 현재 선택된 펫
			string selected_pet = Singleton<SaveData>.Instance.getData (SaveData.SAVE_DATA.SELECTED_PET);
			if(selected_pet == string.Empty) {
				// PET_EMPTY is the fallback when no pet was stored. The same integer round-trip as
				// the selected character applies.
				userData.selectedPetID = GameData.PET_ID.PET_EMPTY;
			} else {
				userData.selectedPetID = (GameData.PET_ID) Convert.ToInt32(selected_pet);
			}
			
			// 누적 점수
			string total_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TOTAL_SCORE);
			// TotalScore, BestScore and PlayCount each fall back to 0 when their key is empty.
			// Stored values like "1520" parse straight to 1520.
			if(total_score == string.Empty) {
				userData.TotalScore = 0;
			} else {
				userData.TotalScore = Convert.ToInt32(total_score);
			}
			
			// 최고 점수
			string best_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BEST_SCORE);
			if(best_score == string.Empty) {
				userData.BestScore = 0;
			} else {
				userData.BestScore = Convert.ToInt32(best_score);
			}
			
			// 플레이 횟수
			string play_count = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PLAY_COUNT);
			if(play_count == string.Empty) {
				userData.PlayCount = 0;
			} else {
				userData.PlayCount = Convert.ToInt32(play_count);
			}
			
			// sound settings
			string is_on_bgm = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_BGM);
			// The four settings flags are written with bool.ToString, which yields "True" or
			// "False". Convert.ToBoolean reads these back ignoring case, and any other text throws
			// FormatException. When a key is missing, the load path turns the flag on.
			if(is_on_bgm == string.Empty) {
				userData.bMusic = true;
			} else {
				userData.bMusic = Convert.ToBoolean(is_on_bgm);
			}
			
			string is_on_effect = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_EFFECT);
			if(is_on_effect == string.Empty) {
				userData.bSound = true;
			} else {
				userData.bSound = Convert.ToBoolean(is_on_effect);
			}
			
			string is_on_vibrator = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_VIBRATOR);
			if(is_on_vibrator == string.Empty) {
				userData.bVibration = true;
			} else {
				userData.bVibration = Convert.ToBoolean(is_on_vibrator);
			}
			
			string is_on_swap = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_SWAP);
			if(is_on_swap == string.Empty) {
				userData.bSwap = true;
			} else {
				userData.bSwap = Convert.ToBoolean(is_on_swap);
			}
			
			// coins
			string coin_count = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.COIN_COUNT);
			// A missing coin key starts the wallet at 100. The one-time COIN_BONUS grant further
			// down is added on top of whatever this yields.
			if(coin_count == string.Empty) {
				userData.coinCount = 100;
			} else {
				userData.coinCount = Convert.ToInt32(coin_count);
			}
			
			// incentives
			string coin_incentive = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.COIN_INCENTIVE);
			// The three incentive counters default to 0 when absent and otherwise parse as
			// integers.
			if(coin_incentive == string.Empty) {
				userData.coinIncentive = 0;
			} else {
				userData.coinIncentive = Convert.ToInt32(coin_incentive);
			}
			
			string tapjoy_incentive = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TAPJOY_INCENTIVE);
			if(tapjoy_incentive == string.Empty) {
				userData.tapjoyIncentive = 0;
			} else {
				userData.tapjoyIncentive = Convert.ToInt32(tapjoy_incentive);
			}
			
			string valuepotion_incentive = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.VALUEPOTION_INCENTIVE);
			if(valuepotion_incentive == string.Empty) {
				userData.valuepotionIncentive = 0;
			} else {
				userData.valuepotionIncentive = Convert.ToInt32(valuepotion_incentive);
			}
			
			// Collections share a second pattern: the stored Base64 text is decoded into a
			// MemoryStream, deserialized with BinaryFormatter and cast to the exact dictionary
			// type. If the key is empty, the dictionary already on UserData is kept. Malformed
			// Base64 throws FormatException, and a stream holding a different type throws
			// InvalidCastException.
			string icon_new = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ICON_NEW);
			if(icon_new != string.Empty) {
				BinaryFormatter iconBf = new BinaryFormatter();
				MemoryStream iconMs = new MemoryStream(Convert.FromBase64String(icon_new));		
				userData.iconDictionary = (Dictionary<GameData.ICON_ID, bool>)iconBf.Deserialize(iconMs);
			}
			
			// Backfill pass: a save written before an ICON_ID value existed lacks that key, so
			// each missing value is added as false. The indexer reads of UNLOCK_FIRST, COIN_BONUS
			// and the other flags further down depend on this, because Dictionary's indexer getter
			// throws KeyNotFoundException for an absent key.
			foreach(GameData.ICON_ID icon_id in Enum.GetValues(typeof(GameData.ICON_ID))) {
				if(!userData.iconDictionary.ContainsKey(icon_id)) {					
					userData.iconDictionary[icon_id] = false;
				}
			}			
			
			// 펫 정보
			string petTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_PET);
			// Pet entries are slash-separated string pairs and are replaced whole when the key is
			// present.
			if(petTempData != string.Empty) {
				BinaryFormatter petBf = new BinaryFormatter();
				MemoryStream petMs = new MemoryStream(Convert.FromBase64String(petTempData));		
				userData.petDictionary = (Dictionary<GameData.PET_ID, string>)petBf.Deserialize(petMs);
			}
			
			// Each missing pet is added with the same seeds initSaveData uses: PET_DOG gets "1/0"
			// and every other pet gets "0/0". Entries already in the save are never overwritten.
			foreach(GameData.PET_ID pet_id in Enum.GetValues(typeof(GameData.PET_ID))) {
				if(!userData.petDictionary.ContainsKey(pet_id)) {
					if(pet_id == GameData.PET_ID.PET_DOG) {
						userData.petDictionary[pet_id] = "1/0";
					} else {
						userData.petDictionary[pet_id] = "0/0";
					}
				}
			}
			
			// 캐릭터 정보
			string charTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_CHARACTER);
			if(charTempData != string.Empty) {
				BinaryFormatter charBf = new BinaryFormatter();
				MemoryStream charMs = new MemoryStream(Convert.FromBase64String(charTempData));		
				userData.charDictionary = (Dictionary<GameData.CHAR_ID, bool>)charBf.Deserialize(charMs);
			}
			// Missing characters are added as locked, except CHAR_SALESMAN and CHAR_RANDOM, which
			// are added as true. This runs over every CHAR_ID value, sentinel members included.
			foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
				if(!userData.charDictionary.ContainsKey(char_id)) {
					if(char_id == GameData.CHAR_ID.CHAR_SALESMAN || char_id == GameData.CHAR_ID.CHAR_RANDOM) {
						userData.charDictionary[char_id] = true;
					} else {
						userData.charDictionary[char_id] = false;
					}
				}
			}			
			Debug.Log("INIT CHARACTERS SAVE DATA");
			
			// 캐릭터 획득 조건
			string conditionTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.CONDITION);
			if(conditionTempData != string.Empty) {
				BinaryFormatter conditionBf = new BinaryFormatter();
				MemoryStream conditionMs = new MemoryStream(Convert.FromBase64String(conditionTempData));		
				userData.conditionDictionary = (Dictionary<GameData.CHAR_CONDITION, int>)conditionBf.Deserialize(conditionMs);
			}
			
			// Every CHAR_CONDITION counter must exist after this pass. The date check at the end
			// of initData increments CONDITION_KUNGFU and CONDITION_MAGICAN with ++ on the
			// indexer, which would throw on a missing key.
			foreach(GameData.CHAR_CONDITION char_id in Enum.GetValues(typeof(GameData.CHAR_CONDITION))) {
				if(!userData.conditionDictionary.ContainsKey(char_id)) {
					userData.conditionDictionary[char_id] = 0;
				}
			}
			
			// 날짜
			userData.lateWeek = string.Empty;
			// lateWeek, lateDay and lateYear are first reset to their "never stamped" values
			// (empty and -1) and overwritten only if stored. A -1 year or day makes the final date
			// check count today as a new day.
			string late_week = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_WEEK);
			if(late_week != string.Empty) {
				userData.lateWeek = late_week;
			}
			
			userData.lateDay = -1;
			string late_day = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_DAY);
			// For example, a stored "120" gives lateDay 120, meaning the 120th day of lateYear as
			// read from DayOfYear.
			if(late_day != string.Empty) {
				userData.lateDay = Convert.ToInt32(late_day);
			}
			
			userData.lateYear = -1;
			string late_year = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_YEAR);
			if(late_year != string.Empty) {
				userData.lateYear = Convert.ToInt32(late_year);
			}
			
			// 현재 맵 아이디
			string selected_map = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_MAP);
			// selectedMapID was already set to MAP_CITY before the save-exists check, so a missing
			// key keeps the city map without an else branch.
			if(selected_map != string.Empty) {
				userData.selectedMapID = (GameData.MAP_ID)Convert.ToInt32(selected_map);
			}
			
			// 맵 정보 가져오기
			string mapTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_MAP);
			if(mapTempData != string.Empty) {
				BinaryFormatter mapBf = new BinaryFormatter();
				MemoryStream mapMs = new MemoryStream(Convert.FromBase64String(mapTempData));		
				// Assigns through Singleton<UserData>.Instance rather than the cached userData.
				// The backfill below reads userData.mapDictionary, so both must name the same
				// object for the loaded map entries to be kept.
				Singleton<UserData>.Instance.mapDictionary = (Dictionary<GameData.MAP_ID, bool>)mapBf.Deserialize(mapMs);
			}
			
			// Only MAP_CITY is added unlocked when missing; every other missing map is added as
			// false.
			foreach(GameData.MAP_ID map_id in Enum.GetValues(typeof(GameData.MAP_ID))) {
				if(!userData.mapDictionary.ContainsKey(map_id)) {
					if(map_id == GameData.MAP_ID.MAP_CITY) {
						userData.mapDictionary[map_id] = true;
					} else {
						userData.mapDictionary[map_id] = false;
					}
				}
			}
			
			// 보너스 카운트 초기화
			userData.bonusCount = 0;
			// From here on, several fields get their default assigned before the read instead of
			// in an else branch. The result is the same: the default survives only when the key is
			// empty.
			string bonus_count = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BONUS_COUNT);
			if(bonus_count != string.Empty) {
				userData.bonusCount = Convert.ToInt32(bonus_count);
			}
			
			// mode id 선택
			userData.selectedModeID = GameData.MODE_ID.NORMAL;
			string selected_mode = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_MODE);
			if(selected_mode != string.Empty) {
				userData.selectedModeID = (GameData.MODE_ID)Convert.ToInt32(selected_mode);
			}
			
			// time score 가져오기
			userData.TimeScore =0;
			string time_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TIME_SCORE);
			if(time_score != string.Empty) {
				userData.TimeScore = Convert.ToInt32(time_score);
			}
			
			// best character ID 가져오기
			userData.bestCharID= GameData.CHAR_ID.CHAR_NON;
			// CHAR_NON marks that no best or previous character is known yet, until a stored
			// integer replaces it.
			string best_character = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BEST_CHARACTER);
			if(best_character != string.Empty) {
				userData.bestCharID = (GameData.CHAR_ID)Convert.ToInt32(best_character);
			}
			
			// pre character ID 가져오기
			userData.preCharID= GameData.CHAR_ID.CHAR_NON;
			string pre_char_id = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PRE_CHARACTER);
			if(pre_char_id != string.Empty) {
				userData.preCharID =(GameData.CHAR_ID) Convert.ToInt32(pre_char_id);
			}
			
			// pre score 가져오기
			userData.preScore = 0;
			string pre_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PRE_SCORE);
			if(pre_score != string.Empty) {
				userData.preScore = Convert.ToInt32(pre_score);
			}
			
			// wave score 가져오기
			userData.WaveScore = 0;
			string wave_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.WAVE_SCORE);
			if(wave_score != string.Empty) {
				userData.WaveScore = Convert.ToInt32(wave_score);
			}
			
			// thief score 가져오기
			userData.ThiefScore = 1;
			// ThiefScore starts at 1, not 0, when nothing is stored; initSaveData sets the same
			// starting value.
			string thief_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.THIEF_SCORE);
			if(thief_score != string.Empty) {
				userData.ThiefScore = Convert.ToInt32(thief_score);
			}
			
			// invite code 가져오기
			userData.inviteCode = "-1";
			// inviteCode is kept as text and defaults to the string "-1", not to empty, so callers
			// can tell "no code" from a stored one.
			string invite_code = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.INVITE_CODE);
			if(invite_code != string.Empty) {
				userData.inviteCode = invite_code;
			}
			
			// volt score 가져오기
			userData.VoltScore = 0;
			string volt_score = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.VOLT_SCORE);
			if(volt_score != string.Empty) {
				userData.VoltScore = Convert.ToInt32(volt_score);
			}
			
			// bonus item list 가져오기
			string bonus_item = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BONUS_ITEM);
			if(bonus_item != string.Empty) {
				BinaryFormatter bonus_bf = new BinaryFormatter();
				MemoryStream bonus_ms = new MemoryStream(Convert.FromBase64String(bonus_item));		
				userData.bonusDictionary = (Dictionary<GameData.BONUS_TYPE, bool>)bonus_bf.Deserialize(bonus_ms);
			}
			
			// Missing bonus types are added as false. updateBonusItemList reloads this dictionary
			// later without repeating this pass.
			foreach(GameData.BONUS_TYPE bonus_type in Enum.GetValues(typeof(GameData.BONUS_TYPE))) {
				if(!userData.bonusDictionary.ContainsKey(bonus_type)) {
					userData.bonusDictionary[bonus_type] = false;
				}
			}
			
			// icon
			if(!userData.iconDictionary[GameData.ICON_ID.UNLOCK_FIRST]) {
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MODE] = true;
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MAP] = true;
				
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_THIEF] = true;
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_VOLT] = true;
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_WAVE] = true;
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_FIRST] = true;
			}
			
			// Same one-shot pattern for UNLOCK_MAP_FIRST, which raises UNLOCK_MAP_CHARACTER a
			// single time per save.
			if(!userData.iconDictionary[GameData.ICON_ID.UNLOCK_MAP_FIRST]) {
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MAP_CHARACTER] = true;
				userData.iconDictionary[GameData.ICON_ID.UNLOCK_MAP_FIRST] = true;
				
			}
			
			// One-time coin grant. An existing save without COIN_BONUS gains 5000 coins, so 250
			// becomes 5250, and the flag is set in the same step. Fresh saves start with
			// COIN_BONUS already true and never receive it.
			if (!userData.iconDictionary[GameData.ICON_ID.COIN_BONUS])
			{
				userData.coinCount += 5000;
				
				userData.iconDictionary[GameData.ICON_ID.COIN_BONUS] = true;
				
			}
			
			// Unlike the blocks above, this one does not set IS_FIRST_EXIT_PROMOTION. While that
			// flag stays false, IS_SHOW_EXIT_PROMOTION is raised again on every load.
			if(!userData.iconDictionary[GameData.ICON_ID.IS_FIRST_EXIT_PROMOTION])
			{
				userData.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION] = true;
			}
			
			// player name - google
			string playerName = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PLAYER_NAME);
			// Player name and win and lose counts go to GPGSManager's playerInfo rather than
			// UserData. They are assigned only when stored, so otherwise playerInfo keeps what it
			// already holds.
			if(playerName != string.Empty) {
				GPGSManager.getInstance().playerInfo.name = playerName;
			}
			
			// win count - google
			string winCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.WIN_COUNT);
			if(winCount != string.Empty) {
				GPGSManager.getInstance().playerInfo.winCount = Convert.ToInt32(winCount);
			}
			
			// lose count - google
			string loseCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LOSE_COUNT);
			if(loseCount != string.Empty) {
				GPGSManager.getInstance().playerInfo.loseCount = Convert.ToInt32(loseCount);
			}
			
			// pvpTicketCount
			string pvpTicket = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PVP_TICKET);
			// A missing PvP ticket key grants 20 tickets, the same count initSaveData sets for a
			// fresh player.
			if(pvpTicket == string.Empty) {
				userData.pvpTicketCount = 20;
			} else {
				userData.pvpTicketCount = Convert.ToInt32(pvpTicket);
			}	
			
			string saveVersion = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SAVE_VERSION);			
			// saveVersion and the daily mission and video reward fields that follow have no else
			// branch. An empty key leaves whatever value UserData already holds.
			if(saveVersion != string.Empty) {
				userData.saveVersion = Convert.ToInt32(saveVersion);
			}
			
			string dailyMissionState = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_DAILY_COMPLETE);
			if(dailyMissionState != string.Empty) {
				userData.isDailyComplete = Convert.ToBoolean(dailyMissionState);
			}
			
			string dailyMissionCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.DAILY_COUNT);
			if(dailyMissionCount != string.Empty) {
				userData.dailyCount = Convert.ToInt32(dailyMissionCount);
			}
			
			string dailyCompleteDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.DAILY_COMPLETE_DATE);
			if(dailyCompleteDate != string.Empty) {
				userData.dailyCompleteDate = Convert.ToInt32(dailyCompleteDate);
			}
			
			string dailyMissionDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.DAILY_MISSION_DATE);
			if(dailyMissionDate != string.Empty) {
				userData.dailyMissionDate = Convert.ToInt32(dailyMissionDate);
			}
			
			string isGetRewardVideo = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_GET_VIDEO_REWARD);
			if(isGetRewardVideo != string.Empty) {
				userData.isGetRewardVideo = Convert.ToBoolean(isGetRewardVideo);
			}
			
			string rewardDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.VIDEO_REWARD_DATE);
			if(rewardDate != string.Empty) {
				userData.videoRewardDate = Convert.ToInt32(rewardDate);
			}
			
			// The selected skin is one int per character. Missing characters are added with 0 by
			// the pass below.
			string charSkinSelectTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SKIN_SELECT);
			if(charSkinSelectTempData != string.Empty) {
				BinaryFormatter charSelectBf = new BinaryFormatter();
				MemoryStream charSelectMs = new MemoryStream(Convert.FromBase64String(charSkinSelectTempData));		
				userData.charSkinSelectDictionary = (Dictionary<GameData.CHAR_ID, int>)charSelectBf.Deserialize(charSelectMs);
			}
			
			foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
				if(!userData.charSkinSelectDictionary.ContainsKey(char_id)) {
					userData.charSkinSelectDictionary[char_id] = 0;
				}
			}
			
			string charSkinIsUnlockTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SKIN_ISUNLOCK);
			if(charSkinIsUnlockTempData != string.Empty) {
				BinaryFormatter charUnBf = new BinaryFormatter();
				MemoryStream charUnBs = new MemoryStream(Convert.FromBase64String(charSkinIsUnlockTempData));		
				userData.charSkinIsUnlockDictionary = (Dictionary<GameData.CHAR_ID, List<int>>)charUnBf.Deserialize(charUnBs);
			}
			
			// Each missing character gets its own new empty List<int>, so no two characters share
			// a list instance and adding an unlocked skin to one cannot affect another.
			foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
				if(!userData.charSkinIsUnlockDictionary.ContainsKey(char_id)) {
					userData.charSkinIsUnlockDictionary[char_id] = new List<int>();
				}
			}
			
			string gemCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.GEM_COUNT);
			if(gemCount != string.Empty) {
				userData.gemCount = Convert.ToInt32(gemCount);
			}		
			
			// Mission levels are slash-separated string pairs. Missing mission types are added as
			// "0/0", matching initSaveData.
			string missionTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_LEVEL);
			if(missionTempData != string.Empty) {
				BinaryFormatter missionBf = new BinaryFormatter();
				MemoryStream missionMs = new MemoryStream(Convert.FromBase64String(missionTempData));		
				userData.missionLevelDictionary = (Dictionary<GameData.MISSION_TYPE, string>)missionBf.Deserialize(missionMs);
			}
			
			foreach(GameData.MISSION_TYPE mission_id in Enum.GetValues(typeof(GameData.MISSION_TYPE))) {
				if(!userData.missionLevelDictionary.ContainsKey(mission_id)) {
					userData.missionLevelDictionary[mission_id] = "0/0";
				}
			}
			
			string missionPvpCharacterId = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_PVP_CHAR_ID);
			// Both mission character IDs fall back to CHAR_SALESMAN when not stored and are
			// otherwise cast from their integer text.
			if(missionPvpCharacterId != string.Empty) {
				userData.missionPvpCharacterID = (GameData.CHAR_ID)Convert.ToInt32(missionPvpCharacterId);
			} else {
				userData.missionPvpCharacterID = GameData.CHAR_ID.CHAR_SALESMAN;
			}
			
			string missionTotalCharacterId = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_TOTAL_CHAR_ID);
			if(missionTotalCharacterId != string.Empty) {
				userData.missionTotalCharacterID = (GameData.CHAR_ID)Convert.ToInt32(missionTotalCharacterId);
			} else {
				userData.missionTotalCharacterID = GameData.CHAR_ID.CHAR_SALESMAN;
			}
			
			string onOffTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ONOFF);
			if(onOffTempData != string.Empty) {
				BinaryFormatter onOffBf = new BinaryFormatter();
				MemoryStream onOffMs = new MemoryStream(Convert.FromBase64String(onOffTempData));		
				userData.onOffDictionary = (Dictionary<GameData.ONOFF_ID, bool>)onOffBf.Deserialize(onOffMs);
			}
			
			// Each missing ONOFF_ID is added as false.
			foreach(GameData.ONOFF_ID onOffId in Enum.GetValues(typeof(GameData.ONOFF_ID))) {
				if(!userData.onOffDictionary.ContainsKey(onOffId)) {
					userData.onOffDictionary[onOffId] = false;
				}
			}
			
			// is show featured type
			string isShowFeaturedTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_SHOW_FEATURED);
			if(isShowFeaturedTempData != string.Empty) {
				BinaryFormatter isShowBf = new BinaryFormatter();
				MemoryStream isShowMs = new MemoryStream(Convert.FromBase64String(isShowFeaturedTempData));		
				userData.isShowFeaturedDictionary = (Dictionary<GameData.FEATURED_TYPE, int>)isShowBf.Deserialize(isShowMs);
			}
			
			// isShowFeaturedDictionary and featuredCountDictionary share the FEATURED_TYPE key
			// set, and both backfill missing entries to 0.
			foreach(GameData.FEATURED_TYPE featureId in Enum.GetValues(typeof(GameData.FEATURED_TYPE))) {
				if(!userData.isShowFeaturedDictionary.ContainsKey(featureId)) {
					userData.isShowFeaturedDictionary[featureId] = 0;
				}
			}

			
			// featured date
			string featuredDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.FEATURED_DATE);
			if(featuredDate != string.Empty) {
				userData.featuredDate = Convert.ToInt32(featuredDate);
			}
			
			// featured count
			string featuredTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.FEATURED_COUNT);
			if(featuredTempData != string.Empty) {
				BinaryFormatter featuredBf = new BinaryFormatter();
				MemoryStream featuredMs = new MemoryStream(Convert.FromBase64String(featuredTempData));		
				userData.featuredCountDictionary = (Dictionary<GameData.FEATURED_TYPE, int>)featuredBf.Deserialize(featuredMs);
			}
			
			foreach(GameData.FEATURED_TYPE featureId in Enum.GetValues(typeof(GameData.FEATURED_TYPE))) {
				if(!userData.featuredCountDictionary.ContainsKey(featureId)) {
					userData.featuredCountDictionary[featureId] = 0;
				}
			}
			
			// upgrade count
			string upgradeTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.UPGRADE_COUNT);
			if(upgradeTempData != string.Empty) {
				BinaryFormatter upgradeBf = new BinaryFormatter();
				MemoryStream upgradeMs = new MemoryStream(Convert.FromBase64String(upgradeTempData));		
				userData.upgradeDictionary = (Dictionary<GameData.UPGRADE_TYPE, int>)upgradeBf.Deserialize(upgradeMs);
			}
			
			// Each missing UPGRADE_TYPE starts at level 0.
			foreach(GameData.UPGRADE_TYPE upgradeId in Enum.GetValues(typeof(GameData.UPGRADE_TYPE))) {
				if(!userData.upgradeDictionary.ContainsKey(upgradeId)) {
					userData.upgradeDictionary[upgradeId] = 0;
				}
			}
			
			// hard score
			string hardScore = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.HARD_SCORE);
			if(hardScore != string.Empty) {
				userData.HardScore = Convert.ToInt32(hardScore);
			}
			
			// attend date
			string attendDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ATTEND_DATE);
			if(attendDate != string.Empty) {
				userData.attendDate = Convert.ToInt32(attendDate);
			}
			
			// attend count
			string attendCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ATTEND_COUNT);
			if(attendCount != string.Empty) {
				userData.attendCount = Convert.ToInt32(attendCount);
			}
			
			string attendRewardCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ATTEND_REWARD_COUNT);
			if(attendRewardCount != string.Empty) {
				userData.attendRewardCount = Convert.ToInt32(attendRewardCount);
			}
			
			
			// daily mission data list
			string dailyMissionDataTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_DAILY_COUNT);
			// dailyMissionDataList is replaced whole from the stored list. No backfill follows
			// because a List<string> has no enum keys to complete.
			if (dailyMissionDataTemp != string.Empty)
			{
				BinaryFormatter dailyMissionBs = new BinaryFormatter();
				MemoryStream dailyMissionMs = new MemoryStream(Convert.FromBase64String(dailyMissionDataTemp));
				userData.dailyMissionDataList = (List<string>)dailyMissionBs.Deserialize(dailyMissionMs);
				
			}
			
			// daily mission complete date
			string dailyMissionCompleteDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE);
			if(dailyMissionCompleteDate != string.Empty) {
				userData.missionDailyCompleteDate = Convert.ToInt32(dailyMissionCompleteDate);
			}
			
			// daily mission is get reward
			string dailyMissionIsGetReward = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_DAILY_IS_GET_REWARD);
			if(dailyMissionIsGetReward != string.Empty) {
				userData.isGetDailyMissionReward = Convert.ToBoolean(dailyMissionIsGetReward);
			}
			
			// daily mission complete count
			string dailyMissionCompleteCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_COUNT);
			if(dailyMissionCompleteCount != string.Empty) {
				userData.missionDailyCompleteCount = Convert.ToInt32(dailyMissionCompleteCount);
			}
			
			// mystery item list
			string mysteryItemTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MYSTERY_ITEM_LIST);
			if (mysteryItemTemp != string.Empty)
			{
				BinaryFormatter mysteryItemBf = new BinaryFormatter();
				MemoryStream mysteryItemMs = new MemoryStream(Convert.FromBase64String(mysteryItemTemp));
				userData.mysteryItemList = (List<GameData.MYSTERY_ITEM_TYPE>)mysteryItemBf.Deserialize(mysteryItemMs);
			}
			
			// character mission
			string characterMissionTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_CHARACTER);
			if (characterMissionTemp != string.Empty)
			{
				BinaryFormatter characterMissionBf = new BinaryFormatter();
				MemoryStream characterMissionMs = new MemoryStream(Convert.FromBase64String(characterMissionTemp));
				// The character mission dictionary is not assigned directly. It is handed to
				// UserData.loadCharacterMissionDataList, which decides how the entries are stored.
				userData.loadCharacterMissionDataList((Dictionary<GameData.CHAR_ID, string>)characterMissionBf.Deserialize(characterMissionMs));
			}
			
			// character best score
			string charBestTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.CHARACTER_BEST_SCORE);
			if(charBestTemp != string.Empty) {
				BinaryFormatter charBestBf = new BinaryFormatter();
				MemoryStream charBestMs = new MemoryStream(Convert.FromBase64String(charBestTemp));		
				userData.charBestDictionary = (Dictionary<GameData.CHAR_ID, int>)charBestBf.Deserialize(charBestMs);
			}
			
			// Each missing character's best score starts at 0.
			foreach(GameData.CHAR_ID charId in Enum.GetValues(typeof(GameData.CHAR_ID))) {
				if(!userData.charBestDictionary.ContainsKey(charId)) {
					userData.charBestDictionary[charId] = 0;
				}
			}
			
			// When absent on this path, minScoreCount becomes 1.
			string minCountTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MIN_SCORE_COUNT);
			if(minCountTemp != string.Empty) {
				userData.minScoreCount = Convert.ToInt32(minCountTemp);
			}
			else{
				userData.minScoreCount = 1;
			}
			// Each Debug.Log placed after a step is printed only if that step finished, so the
			// last message in the device log bounds where a throw from a malformed key happened.
			Debug.Log("LOAD DATA MIN SCORE COUNT");
			
			// weekly mission data list
			string weeklyMissionDataTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY);
			if (weeklyMissionDataTemp != string.Empty)
			{
				BinaryFormatter weeklyMissionBs = new BinaryFormatter();
				MemoryStream weeklyMissionMs = new MemoryStream(Convert.FromBase64String(weeklyMissionDataTemp));
				userData.weeklyMissionDataList = (List<string>)weeklyMissionBs.Deserialize(weeklyMissionMs);
				
			}
			Debug.Log("LOAD DATA WEEKLY MISSION DATA LIST");
			
			// weekly mission count
			string weeklyItemCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT);
			if(weeklyItemCount != string.Empty) {
				userData.weeklyItemCount = Convert.ToInt32(weeklyItemCount);
			}
			Debug.Log("LOAD DATA WEEKLY MISSION ITEM COUNT");
			
			// weekly mission reward index
			string weeklyRewardIndex = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_REWARD_INDEX);
			if(weeklyRewardIndex != string.Empty) {
				userData.weeklyMissionIndex = Convert.ToInt32(weeklyRewardIndex);
			}
			Debug.Log("LOAD DATA WEEKLY MISSION REWARD INDEX");
			
			// weekly mission update date
			string weeklyUpdateDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_UPDATE_DATE);
			if(weeklyUpdateDate != string.Empty) {
				userData.weeklyMissionUpdateDate = Convert.ToInt32(weeklyUpdateDate);
			}
			Debug.Log("LOAD DATA WEEKLY MISSION UPDATE DATE");
			
			// weekly mission is complete
			string weeklyCompleteTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_COMPLETE);
			if(weeklyCompleteTemp != string.Empty) {
				BinaryFormatter weeklyCompleteBf = new BinaryFormatter();
				MemoryStream weeklyCompleteMs = new MemoryStream(Convert.FromBase64String(weeklyCompleteTemp));		
				// Weekly set completion flags are replaced whole when stored, then every missing
				// WEEKLY_MISSION_SET is added as false.
				userData.isCompleteWeeklySet = (Dictionary<GameData.WEEKLY_MISSION_SET, bool>)weeklyCompleteBf.Deserialize(weeklyCompleteMs);
			}
			Debug.Log("LOAD DATA WEEKLY MISSION COMPLETE");
			
			foreach(GameData.WEEKLY_MISSION_SET weeklyCompleteId in Enum.GetValues(typeof(GameData.WEEKLY_MISSION_SET))) {
				if(!userData.isCompleteWeeklySet.ContainsKey(weeklyCompleteId)) {
					userData.isCompleteWeeklySet[weeklyCompleteId] = false;
				}
			}
			Debug.Log("LOAD DATA WEEKLY MISSION SET");
			
			string weeklyMissionNowSetTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_NOW_SET);
			if(weeklyMissionNowSetTemp != string.Empty) {
				// missionWeeklyNowSet is nullable. null stands for no current weekly set when the
				// key is empty, instead of a default enum value.
				userData.missionWeeklyNowSet = (GameData.WEEKLY_MISSION_SET)Convert.ToInt32(weeklyMissionNowSetTemp);
			}else{
				userData.missionWeeklyNowSet = null;
			}
			Debug.Log("LOAD DATA WEEKLY MISSION NOW SET");
			
			string nextWeeklyMissionDay = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.MISSION_WEEKLY_NEXT_DAY);
			if(nextWeeklyMissionDay != string.Empty) {
				userData.nextWeeklyMissionDay = Convert.ToInt32(nextWeeklyMissionDay);
			}
			Debug.Log("LOAD DATA WEEKLY MISSION NEXT DAY");
			
			// tip index
			string tipIndex = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TIP_INDEX);
			if(tipIndex != string.Empty) {
				userData.tipIndex = Convert.ToInt32(tipIndex);
			}
			
			// kidding index
			string kiddingIndex = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.KIDDING_INDEX);
			if(kiddingIndex != string.Empty) {
				userData.kiddingIndex = Convert.ToInt32(kiddingIndex);
			}
			
			// next popup reward list
			string popupRewardTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.NEXT_POPUP_REWARD_LIST);
			if(popupRewardTempData != string.Empty) {
				BinaryFormatter popupRewardBf = new BinaryFormatter();
				MemoryStream popupRewardMs = new MemoryStream(Convert.FromBase64String(popupRewardTempData));		
				userData.nextPopupRewardList = (List<GameData.NEXT_POPUP_REWARD>)popupRewardBf.Deserialize(popupRewardMs);
			}
			
			string relayBest = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.RELAY_BEST);
			if(relayBest != string.Empty) {
				userData.relayBest = Convert.ToInt32(relayBest);
			}
			
			// show video count
			string showVideoCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SHOW_VIDEO_COUNT);
			if(showVideoCount != string.Empty) {
				userData.showVideoCount = Convert.ToInt32(showVideoCount);
			}
			
			// video update date
			string videoUpdateDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.VIDEO_UPDATE_DATE);
			if(videoUpdateDate != string.Empty) {
				userData.videoUpdateDate = Convert.ToInt32(videoUpdateDate);
			}
			
			// attend set count
			string attendSetCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ATTEND_SET_COUNT);
			if(attendSetCount != string.Empty) {
				userData.attendSetCount = Convert.ToInt32(attendSetCount);
			}
			Debug.Log("TUTORIAL ATTEND SET COUNT");
			
			// random character list
			string randomCharacterListTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.RANDOM_CHARACTER_LIST);
			if (randomCharacterListTemp != string.Empty)
			{
				BinaryFormatter randomCharacterListBs = new BinaryFormatter();
				MemoryStream randomCharacterListMs = new MemoryStream(Convert.FromBase64String(randomCharacterListTemp));
				// A stored random character list replaces the current one as is. Otherwise
				// CHAR_SALESMAN is added, guarded by Contains so repeated calls never add it
				// twice.
				userData.randomCharacterList = (List<GameData.CHAR_ID>)randomCharacterListBs.Deserialize(randomCharacterListMs);
			}else{
				if(!userData.randomCharacterList.Contains(GameData.CHAR_ID.CHAR_SALESMAN)){
					userData.randomCharacterList.Add(GameData.CHAR_ID.CHAR_SALESMAN);
				}
			}
			Debug.Log("TUTORIAL RANDOM CHARACTER LIST");
			
			// random total count
			string randomTotalCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT);
			if(randomTotalCount != string.Empty) {
				userData.randomTotalCount = Convert.ToInt32(randomTotalCount);
			}
			Debug.Log("TUTORIAL RANDOM TOTAL COUNT");
			
			// random next character
			string randomNextCharacter = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER);
			if(randomNextCharacter != string.Empty) {
				// This field is parsed with Enum.Parse instead of the integer cast used elsewhere,
				// which accepts either a member name or numeric text. An unknown name throws
				// ArgumentException.
				userData.randomNextCharacter = (GameData.CHAR_ID)Enum.Parse(typeof(GameData.CHAR_ID), randomNextCharacter);
			}
			Debug.Log("TUTORIAL RANDOM NEXT CHARACTER");
			
			// tutorial count
			string tutorialCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TUTORIAL_COUNT);
			if(tutorialCount != string.Empty) {
				userData.tutorialCount = Convert.ToInt32(tutorialCount);
			}else{
				// tutorialCount becomes -1 when nothing is stored.
				userData.tutorialCount = -1;
			}
			
			// item dictionary
			string itemTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_ITEM);
			if(itemTempData != string.Empty) {
				BinaryFormatter itemBf = new BinaryFormatter();
				MemoryStream itemMs = new MemoryStream(Convert.FromBase64String(itemTempData));		
				// itemDictionary and, below, petExpItemDictionary have no backfill pass. When
				// stored, their keys are exactly those present in the save.
				userData.itemDictionary = (Dictionary<GameData.ITEM_ID, int>)itemBf.Deserialize(itemMs);
			}
			Debug.Log("SAVE ITEM DATA");
			
			// gacha item list
			string gachaTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.GACHA_ITEM_LIST);
			if (gachaTempData != string.Empty)
			{
				BinaryFormatter gachaBf = new BinaryFormatter();
				MemoryStream gachaMs = new MemoryStream(Convert.FromBase64String(gachaTempData));
				// The gacha list and the purchase list below replace the in-memory lists whole
				// when their keys are present.
				userData.gachaItemList = (List<GameData.MYSTERY_ITEM_TYPE>)gachaBf.Deserialize(gachaMs);
			}
			Debug.Log("SAVE GACHA DATA");
			
			// purchase item list
			string purchaseTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PURCHASE_ITEM);
			if (purchaseTempData != string.Empty)
			{
				BinaryFormatter purchaseBf = new BinaryFormatter();
				MemoryStream purchaseMs = new MemoryStream(Convert.FromBase64String(purchaseTempData));
				userData.purchaseItemList = (List<int>)purchaseBf.Deserialize(purchaseMs);
			}
			Debug.Log("SAVE PURCHASE DATA");
			
			// before item
			string beforeItem = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BEFORE_ITEM);
			if(beforeItem != string.Empty) {
				userData.beforeItem = Convert.ToInt32(beforeItem);
			}else{
				// beforeItem uses -1 when nothing is stored.
				userData.beforeItem = -1;
			}
			Debug.Log("SAVE BEFORE DATA");
			
			// character total score
			string charTotalTemp = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.CHARACTER_TOTAL_SCORE);
			if(charTotalTemp != string.Empty) {
				BinaryFormatter charTotalBf = new BinaryFormatter();
				MemoryStream charTotalMs = new MemoryStream(Convert.FromBase64String(charTotalTemp));		
				// Character total scores load like the best scores: replaced whole when stored,
				// then every missing CHAR_ID is added with 0.
				userData.charTotalDictionary = (Dictionary<GameData.CHAR_ID, int>)charTotalBf.Deserialize(charTotalMs);
			}
			
			foreach(GameData.CHAR_ID charId in Enum.GetValues(typeof(GameData.CHAR_ID))) {
				if(!userData.charTotalDictionary.ContainsKey(charId)) {
					userData.charTotalDictionary[charId] = 0;
				}
			}
			
			// 펫 스킨 정보
			string petSkinSelectTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PET_SKIN_SELECT);
			if(petSkinSelectTempData != string.Empty) {
				BinaryFormatter petSelectBf = new BinaryFormatter();
				MemoryStream petSelectMs = new MemoryStream(Convert.FromBase64String(petSkinSelectTempData));		
				userData.petSkinSelectDictionary = (Dictionary<GameData.PET_ID, int>)petSelectBf.Deserialize(petSelectMs);
			}
			
			foreach(GameData.PET_ID pet_id in Enum.GetValues(typeof(GameData.PET_ID))) {
				// The pet skin backfill skips PET_EMPTY, PET_NON and PET_MAX, so those three
				// members never receive a skin entry.
				if(!userData.petSkinSelectDictionary.ContainsKey(pet_id) && pet_id != GameData.PET_ID.PET_EMPTY && pet_id != GameData.PET_ID.PET_NON && pet_id != GameData.PET_ID.PET_MAX) {
					userData.petSkinSelectDictionary[pet_id] = 0;
				}
			}
			Debug.Log("SAVE PET SKIN SELECT DATA");
			
			// pet exp item dictionary
			string petExperienceItemTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_PET_EXP_ITEM);
			if(petExperienceItemTempData != string.Empty) {
				BinaryFormatter itemBf = new BinaryFormatter();
				MemoryStream itemMs = new MemoryStream(Convert.FromBase64String(petExperienceItemTempData));		
				userData.petExpItemDictionary = (Dictionary<GameData.PET_EXP_ITEM_ID, int>)itemBf.Deserialize(itemMs);
			}
			
			// before pet exp item
			string beforePetExpItem = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BEFORE_PET_EXP_ITEM);
			if(beforePetExpItem != string.Empty) {
				userData.beforePetExpItem = Convert.ToInt32(beforePetExpItem);
			}else{
				// beforePetExpItem uses -1 when nothing is stored, the same sentinel as
				// beforeItem.
				userData.beforePetExpItem = -1;
			}
			
			// access date
			string accessDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ACCESS_DATE);
			if(accessDate != string.Empty) {
				userData.accessDate = Convert.ToInt32(accessDate);
			}
			
			// update access date
			string updateAccessDate = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE);
			if(updateAccessDate != string.Empty) {
				userData.updateAccessDate = Convert.ToInt32(updateAccessDate);
			}
			
			// access accrue coin
			string accrueCoin = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ACCRUE_COIN);
			if(accrueCoin != string.Empty) {
				userData.accrueCoin = Convert.ToInt32(accrueCoin);
			}
			
			string dragonCharacterID = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.DRAGON_CHARACTER);
			if(dragonCharacterID != string.Empty) {
				userData.dragonCharacterID = Convert.ToInt32(dragonCharacterID);
			}else{
				// dragonCharacterID is a plain int here, not a CHAR_ID, and is -1 when absent.
				userData.dragonCharacterID = -1;
			}
			
			string dragonEgg = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.DRAGON_EGG);
			if(dragonEgg != string.Empty) {
				userData.dragonEgg = Convert.ToInt32(dragonEgg);
			}
			
			string battleScore = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BATTLE_SCORE);
			if(battleScore != string.Empty) {
				userData.BattleScore = Convert.ToInt32(battleScore);
			}
			
			
			// integerDictionary
			string integerTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.INTEGER);
			if(integerTempData != string.Empty) {
				BinaryFormatter integerBf = new BinaryFormatter();
				MemoryStream integerMs = new MemoryStream(Convert.FromBase64String(integerTempData));		
				userData.integerDictionary = (Dictionary<GameData.INTEGER_ID, int>)integerBf.Deserialize(integerMs);
			}
			
			// Each missing INTEGER_ID starts at 0. This is the last enum-keyed collection loaded
			// on this path.
			foreach(GameData.INTEGER_ID integerId in Enum.GetValues(typeof(GameData.INTEGER_ID))) {
				if(!userData.integerDictionary.ContainsKey(integerId)) {
					userData.integerDictionary[integerId] = 0;
				}
			}
			
			Debug.Log("LOAD DATA COMPLETE !");
			
		} // 세이브 데이터 없으면 초기화
		else {			
			// 초기화
			initSaveData();	
			
			// initSaveData has just set every ICON_ID to false. Raising these markers means the
			// one-time load-path blocks (first unlock, map unlock, coin bonus, exit promotion)
			// never fire for this save once updateAllSaveData writes ICON_NEW below.
			userData.iconDictionary[GameData.ICON_ID.UNLOCK_FIRST] = true;
			
			userData.iconDictionary[GameData.ICON_ID.COIN_BONUS] = true;
			
			userData.iconDictionary[GameData.ICON_ID.UNLOCK_MAP_FIRST] = true;
			
			userData.iconDictionary[GameData.ICON_ID.IS_ACCESS_DATE_AFTER] = true;				
			
			userData.iconDictionary[GameData.ICON_ID.IS_UPDATE_LOCK_GACHA] = true;
			
			userData.iconDictionary[GameData.ICON_ID.IS_FIRST_EXIT_PROMOTION] = true;
			
			userData.iconDictionary[GameData.ICON_ID.IS_UPDATE_DAILY_MISSION] = true;
			
			// IS_SHOW_EXIT_PROMOTION is still false here, because initSaveData cleared it and this
			// branch does not raise it, so the log prints False.
			Debug.Log("PROMOTION IS SHOW EXIT = " + userData.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION]);
			
			// GameData.updateCharacterMission runs only for a fresh save, after UserData holds its
			// defaults.
			Singleton<GameData>.Instance.updateCharacterMission();
			
		}
		
		// 날짜를 체크해서 다음 날이 되었다면 
		// late day 에 체크 날짜없으면 다음 날로 체크 있다면
		// 그 값과 지금 시간을 계산한다
		string today = DateTime.Today.DayOfWeek.ToString();
		// The check compares day of year and year instead of full dates. Saved day 120 of year N
		// with today day 121 of year N gives isNextDay true. A new save has lateYear -1, so any
		// real year is larger and the first run counts as a new day.
		int day = DateTime.Today.DayOfYear;
		int year = DateTime.Today.Year;
		bool isNextDay = year > userData.lateYear || (year == userData.lateYear && day > userData.lateDay);
		// Both sources of a new day add one to CONDITION_KUNGFU. A second launch on the same day
		// finds day equal to lateDay and year equal to lateYear, so it does not increment again.
		if(userData.lateDay < 0 || isNextDay) {
			++userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU];
		}
		
		// DayOfWeek.ToString returns the enum member name, which is English regardless of device
		// culture, so comparing it with "Saturday" does not depend on locale. CONDITION_MAGICAN
		// rises only when the day is new and it is Saturday.
		string saturday = "Saturday";		
		// 날짜가 다음 날이고 day of week가 saturday이면
		if(isNextDay && today == saturday) {
			++userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN];
		}
		
		// late day와 day of week를 업데이트 한다
		userData.lateDay = day;
		// The stamp is written after both checks so that they compare against the previous launch.
		// updateAllSaveData then stores LATE_DAY, LATE_YEAR and LATE_WEEK.
		userData.lateWeek = today;
		userData.lateYear = year;
		
		// save data 에 업데이트 한다
		updateAllSaveData();
		
		Debug.Log("INIT SAVE DATA");
	}
	
	// 게임 중에 보너스 아이템이 추가 되었을 경우 대비해서 넣어놓은 함수
	public void updateBonusItemList() {
		// Reloads only the bonus dictionary from the stored BONUS_ITEM text, replacing the
		// in-memory one, and an empty key leaves it unchanged. Unlike initData, no backfill pass
		// follows, so BONUS_TYPE values missing from the stored data are absent afterwards.
		string bonusItemTempData = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BONUS_ITEM);
		if(bonusItemTempData != string.Empty) {
			BinaryFormatter bonusItemBf = new BinaryFormatter();
			MemoryStream bonusItemMs = new MemoryStream(Convert.FromBase64String(bonusItemTempData));		
			Singleton<UserData>.Instance.bonusDictionary = (Dictionary<GameData.BONUS_TYPE, bool>)bonusItemBf.Deserialize(bonusItemMs);
		}
	}
	
	/// <summary>
	/// Copies a fixed set of UserData fields into SaveData as strings, in the formats initData
	/// reads back: enum IDs as integer text, numbers via ToString, bools as "True" or "False", and
	/// dictionaries through SaveData.getDictionaryToString. It then calls SaveData.updateSaveData
	/// once every key is staged. Keys not listed here, such as gems or missions, are not touched by
	/// this method. initData calls it last on every start, so the date stamp and the one-time icon
	/// flags set there are handed to SaveData.
	/// </summary>
	public void updateAllSaveData() {
		// 변경사항 업데이트
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE, Singleton<UserData>.Instance.TotalScore.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE, Singleton<UserData>.Instance.BestScore.ToString());
		// ICON_NEW carries all icon flags, including the one-time markers such as UNLOCK_FIRST and
		// COIN_BONUS that keep the load-path grants from repeating.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ICON_NEW, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.iconDictionary));

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET, Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PLAY_COUNT, Singleton<UserData>.Instance.PlayCount.ToString());
		
		// bool.ToString gives "True" or "False", the forms Convert.ToBoolean accepts in initData.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_BGM, Singleton<UserData>.Instance.bMusic.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_EFFECT, Singleton<UserData>.Instance.bSound.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_VIBRATOR, Singleton<UserData>.Instance.bVibration.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_SWAP, Singleton<UserData>.Instance.bSwap.ToString());
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_INCENTIVE, Singleton<UserData>.Instance.coinIncentive.ToString());
		// Character, pet and condition dictionaries are serialized by
		// SaveData.getDictionaryToString into the text that initData decodes from Base64 with
		// BinaryFormatter.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_CHARACTER, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charDictionary));
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petDictionary));
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));
		
		// The date stamp set at the end of initData is saved here. The next launch compares
		// against these values.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_DAY, Singleton<UserData>.Instance.lateDay.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_YEAR, Singleton<UserData>.Instance.lateYear.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_WEEK, Singleton<UserData>.Instance.lateWeek);
		
		// VERSION receives the same fixed string on every call, independent of the saveVersion
		// field loaded in initData.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VERSION, "1.0.9");	
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WAVE_SCORE, Singleton<UserData>.Instance.WaveScore.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.THIEF_SCORE, Singleton<UserData>.Instance.ThiefScore.ToString());			
		// inviteCode is already a string, so ToString returns it unchanged, including the "-1"
		// default.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.INVITE_CODE, Singleton<UserData>.Instance.inviteCode.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VOLT_SCORE, Singleton<UserData>.Instance.VoltScore.ToString());
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_PVP_CHAR_ID, Convert.ToInt32(Singleton<UserData>.Instance.missionPvpCharacterID).ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_TOTAL_CHAR_ID, Convert.ToInt32(Singleton<UserData>.Instance.missionTotalCharacterID).ToString());
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.HARD_SCORE, Singleton<UserData>.Instance.HardScore.ToString());			
		
		// updateSaveData is called once, after every setData call above.
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// 세이브 데이터를 초기화한다
	/// </summary>
	public void initSaveData(){
		// 추가되서 저장 하지 않는 데이터는 초기화만
		Singleton<UserData>.Instance.selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
		// Resets UserData to a fresh-player state without touching SaveData. initData follows it
		// with icon flags and the date stamp, and updateAllSaveData writes the result.
		Singleton<UserData>.Instance.TotalScore = 0;
		Singleton<UserData>.Instance.BestScore = 0;
		Singleton<UserData>.Instance.selectedPetID = GameData.PET_ID.PET_EMPTY;
		Singleton<UserData>.Instance.PlayCount = 0;
		Singleton<UserData>.Instance.bMusic = true;
		Singleton<UserData>.Instance.bSound = true;
		// A fresh player starts with music and sound on and vibration and swap off.
		Singleton<UserData>.Instance.bVibration = false;
		Singleton<UserData>.Instance.bSwap = false;
		// A fresh player starts with 100 coins and no incentive credit.
		Singleton<UserData>.Instance.coinCount = 100;
		Singleton<UserData>.Instance.coinIncentive = 0;
		Singleton<UserData>.Instance.ThiefScore = 1;
		Singleton<UserData>.Instance.inviteCode = "-1";
		Singleton<UserData>.Instance.VoltScore = 0;		
		
		// Setting lateDay and lateYear to -1 makes initData's check see year greater than -1. The
		// first run therefore raises CONDITION_KUNGFU from 0 to 1, and CONDITION_MAGICAN to 1 as
		// well if that day is a Saturday.
		Singleton<UserData>.Instance.lateDay = -1;
		Singleton<UserData>.Instance.lateYear = -1;
		Singleton<UserData>.Instance.lateWeek = string.Empty;		
		
		// Every ICON_ID starts false, and initData raises the selected markers right after this
		// method returns.
		Singleton<UserData>.Instance.iconDictionary.Clear();
		foreach(GameData.ICON_ID icon_id in Enum.GetValues(typeof(GameData.ICON_ID))) {
			Singleton<UserData>.Instance.iconDictionary[icon_id] = false;
		}
		
		Singleton<UserData>.Instance.petDictionary.Clear();
		foreach(GameData.PET_ID pet_id in Enum.GetValues(typeof(GameData.PET_ID))) {
			// PET_DOG is seeded with "1/0" and every other pet with "0/0", the same values the
			// load path backfills.
			if(pet_id == GameData.PET_ID.PET_DOG) {
				Singleton<UserData>.Instance.petDictionary[pet_id] = "1/0";
			} else {
				Singleton<UserData>.Instance.petDictionary[pet_id] = "0/0";
			}
		}
		
		Singleton<UserData>.Instance.charDictionary.Clear();
		foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
			// CHAR_NON and CHAR_MAX are left out of charDictionary. CHAR_SALESMAN and CHAR_RANDOM
			// start unlocked, and all others start locked.
			if(char_id != GameData.CHAR_ID.CHAR_NON && char_id != GameData.CHAR_ID.CHAR_MAX) {
				if(char_id == GameData.CHAR_ID.CHAR_SALESMAN || char_id == GameData.CHAR_ID.CHAR_RANDOM) {
					Singleton<UserData>.Instance.charDictionary[char_id] = true;
				} else {
					Singleton<UserData>.Instance.charDictionary[char_id] = false;
				}
			}
		}
		
		// conditionDictionary is not cleared first. Every CHAR_CONDITION key is written with 0,
		// which the later ++ in initData relies on.
		foreach(GameData.CHAR_CONDITION char_id in Enum.GetValues(typeof(GameData.CHAR_CONDITION))) {
			Singleton<UserData>.Instance.conditionDictionary[char_id] = 0;
		}
		
		// Each collection from here on is cleared and then refilled with one default per enum
		// value. Because the dictionary is empty right after Clear, the ContainsKey guard lets
		// every value through.
		Singleton<UserData>.Instance.bonusDictionary.Clear();
		foreach(GameData.BONUS_TYPE bonus_id in Enum.GetValues(typeof(GameData.BONUS_TYPE))) {
			if(!Singleton<UserData>.Instance.bonusDictionary.ContainsKey(bonus_id)) {
				Singleton<UserData>.Instance.bonusDictionary[bonus_id] = false;
			}
		}
		
		Singleton<UserData>.Instance.charSkinIsUnlockDictionary.Clear();
		foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
			if(!Singleton<UserData>.Instance.charSkinIsUnlockDictionary.ContainsKey(char_id)) {
				// Each character gets its own new empty List<int> for unlocked skins.
				Singleton<UserData>.Instance.charSkinIsUnlockDictionary[char_id] = new List<int>();
			}
		}
		
		Singleton<UserData>.Instance.charSkinSelectDictionary.Clear();
		foreach(GameData.CHAR_ID char_id in Enum.GetValues(typeof(GameData.CHAR_ID))) {
			if(!Singleton<UserData>.Instance.charSkinSelectDictionary.ContainsKey(char_id)) {
				Singleton<UserData>.Instance.charSkinSelectDictionary[char_id] = 0;
			}
		}
		
		Singleton<UserData>.Instance.missionLevelDictionary.Clear();
		foreach(GameData.MISSION_TYPE mission_id in Enum.GetValues(typeof(GameData.MISSION_TYPE))) {
			if(!Singleton<UserData>.Instance.missionLevelDictionary.ContainsKey(mission_id)) {
				// Mission levels start at "0/0" for every MISSION_TYPE.
				Singleton<UserData>.Instance.missionLevelDictionary[mission_id] = "0/0";
			}
		}
		
		Singleton<UserData>.Instance.onOffDictionary.Clear();
		foreach(GameData.ONOFF_ID onOffId in Enum.GetValues(typeof(GameData.ONOFF_ID))) {
			if(!Singleton<UserData>.Instance.onOffDictionary.ContainsKey(onOffId)) {
				Singleton<UserData>.Instance.onOffDictionary[onOffId] = false;
			}
		}
		
		Singleton<UserData>.Instance.isShowFeaturedDictionary.Clear();
		foreach(GameData.FEATURED_TYPE featuredId in Enum.GetValues(typeof(GameData.FEATURED_TYPE))) {
			if(!Singleton<UserData>.Instance.isShowFeaturedDictionary.ContainsKey(featuredId)) {
				// Both featured dictionaries start at 0 for every FEATURED_TYPE.
				Singleton<UserData>.Instance.isShowFeaturedDictionary[featuredId] = 0;
			}
		}
		
		Singleton<UserData>.Instance.featuredCountDictionary.Clear();
		foreach(GameData.FEATURED_TYPE featuredId in Enum.GetValues(typeof(GameData.FEATURED_TYPE))) {
			if(!Singleton<UserData>.Instance.featuredCountDictionary.ContainsKey(featuredId)) {
				Singleton<UserData>.Instance.featuredCountDictionary[featuredId] = 0;
			}
		}
		
		Singleton<UserData>.Instance.upgradeDictionary.Clear();
		foreach(GameData.UPGRADE_TYPE upgradeId in Enum.GetValues(typeof(GameData.UPGRADE_TYPE))) {
			if(!Singleton<UserData>.Instance.upgradeDictionary.ContainsKey(upgradeId)) {
				// Each upgrade type starts at level 0.
				Singleton<UserData>.Instance.upgradeDictionary[upgradeId] = 0;
			}
		}
		
		Singleton<UserData>.Instance.charBestDictionary.Clear();
		foreach(GameData.CHAR_ID charId in Enum.GetValues(typeof(GameData.CHAR_ID))) {
			if(!Singleton<UserData>.Instance.charBestDictionary.ContainsKey(charId)) {
				Singleton<UserData>.Instance.charBestDictionary[charId] = 0;
			}
		}
		
		Singleton<UserData>.Instance.isCompleteWeeklySet.Clear();
		foreach(GameData.WEEKLY_MISSION_SET weeklyCompleteId in Enum.GetValues(typeof(GameData.WEEKLY_MISSION_SET))) {
			if(!Singleton<UserData>.Instance.isCompleteWeeklySet.ContainsKey(weeklyCompleteId)) {
				// Each weekly mission set starts as not complete.
				Singleton<UserData>.Instance.isCompleteWeeklySet[weeklyCompleteId] = false;
			}
		}
		
		// Only MAP_CITY starts unlocked, in line with selectedMapID defaulting to MAP_CITY in
		// initData.
		Singleton<UserData>.Instance.mapDictionary.Clear();
		
		foreach(GameData.MAP_ID map_id in Enum.GetValues(typeof(GameData.MAP_ID))) {
			if(!Singleton<UserData>.Instance.mapDictionary.ContainsKey(map_id)) {
				if(map_id == GameData.MAP_ID.MAP_CITY) {
					Singleton<UserData>.Instance.mapDictionary[map_id] = true;
				} else {
					Singleton<UserData>.Instance.mapDictionary[map_id] = false;
				}
			}
		}
		
		Singleton<UserData>.Instance.charTotalDictionary.Clear();
		foreach(GameData.CHAR_ID charId in Enum.GetValues(typeof(GameData.CHAR_ID))) {
			if(!Singleton<UserData>.Instance.charTotalDictionary.ContainsKey(charId)) {
				// Character best and total scores start at 0 for every CHAR_ID, NON and MAX
				// included.
				Singleton<UserData>.Instance.charTotalDictionary[charId] = 0;
			}
		}
		
		Singleton<UserData>.Instance.petSkinSelectDictionary.Clear();
		foreach(GameData.PET_ID pet_id in Enum.GetValues(typeof(GameData.PET_ID))) {
			// As on the load path, PET_EMPTY, PET_NON and PET_MAX receive no skin entry.
			if(!Singleton<UserData>.Instance.petSkinSelectDictionary.ContainsKey(pet_id) && pet_id != GameData.PET_ID.PET_EMPTY && pet_id != GameData.PET_ID.PET_NON && pet_id != GameData.PET_ID.PET_MAX) {
				Singleton<UserData>.Instance.petSkinSelectDictionary[pet_id] = 0;
			}
		}
		
		Singleton<UserData>.Instance.integerDictionary.Clear();
		foreach(GameData.INTEGER_ID integerId in Enum.GetValues(typeof(GameData.INTEGER_ID))) {
			if(!Singleton<UserData>.Instance.integerDictionary.ContainsKey(integerId)) {
				// Each INTEGER_ID starts at 0.
				Singleton<UserData>.Instance.integerDictionary[integerId] = 0;
			}
		}
		
		// The random character list restarts with CHAR_SALESMAN as its only entry, and
		// randomNextCharacter is set to null for "none chosen".
		Singleton<UserData>.Instance.randomCharacterList.Clear();
		Singleton<UserData>.Instance.randomCharacterList.Add(GameData.CHAR_ID.CHAR_SALESMAN);
		Singleton<UserData>.Instance.randomNextCharacter = null;
		Singleton<UserData>.Instance.bonusCount = 0;
		Singleton<UserData>.Instance.selectedModeID = GameData.MODE_ID.NORMAL;
		Singleton<UserData>.Instance.TimeScore = 0;
		Singleton<UserData>.Instance.bestCharID = GameData.CHAR_ID.CHAR_NON;
		Singleton<UserData>.Instance.preCharID = GameData.CHAR_ID.CHAR_NON;
		Singleton<UserData>.Instance.preScore = 0;
		// A fresh player starts with 20 PvP tickets and saveVersion 0.
		Singleton<UserData>.Instance.pvpTicketCount = 20;
		Singleton<UserData>.Instance.saveVersion = 0;		
		Singleton<UserData>.Instance.HardScore = 0;		
		
		// minScoreCount, nextWeeklyMissionDay, relayBest and tutorialCount start at 0 for a fresh
		// player.
		Singleton<UserData>.Instance.minScoreCount = 0;
		Singleton<UserData>.Instance.nextWeeklyMissionDay = 0;
		Singleton<UserData>.Instance.relayBest = 0;
		Singleton<UserData>.Instance.tutorialCount = 0;
		// beforeItem and dragonCharacterID use -1 as their empty marker, the same sentinel the
		// load path applies when those keys are missing.
		Singleton<UserData>.Instance.beforeItem = -1;
		Singleton<UserData>.Instance.dragonCharacterID = -1;
		Singleton<UserData>.Instance.dragonEgg = 0;
		Singleton<UserData>.Instance.BattleScore = 0;
	}
}
