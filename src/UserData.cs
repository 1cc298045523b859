/*
 * Keeps the player's saved state in one singleton: scores, currencies, settings flags, and keyed
 * collections for characters, pets, maps, missions, skins and featured counters. Many mutators
 * change an in-memory value, pass a serialized form to SaveData.setData, and then call
 * updateSaveData to commit it; several take a flag that skips the commit so callers can batch
 * several changes into one write. Missions are stored as strings, either "level/count" pairs or
 * small JSON objects, and are parsed back into MissionData, DailyMissionData or WeeklyMissionData
 * on every read, so edits must go back through the set methods. updateItemData applies a JSON
 * payload across characters, pets, maps, scores and currencies. The video-ad callbacks route a
 * finished or unfinished video to revive, reward or result UI according to GameData.videoType.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System;

/// <summary>
/// Other code reaches this class through Singleton&lt;UserData&gt;.Instance, and several methods
/// here read their own collections through that instance rather than through this, so they assume
/// this object is that instance.
/// </summary>
public class UserData : Singleton<UserData>
{
	private int nowScore;
	/// <summary>
	/// The best and per-mode scores mirror values saved under keys such as BEST_SCORE and
	/// TIME_SCORE. updateItemData replaces them from a payload, while coinCount and gemCount are
	/// added to instead.
	/// </summary>
	public int BestScore = 0;
	public int TotalScore = 0;
	public int HardScore = 0;
	public int TimeScore = 0;
	public int WaveScore = 0;
	public int ThiefScore = 0;
	public int VoltScore = 0;
	public int BattleScore = 0;
	public int PlayCount = 0;
	public int coinCount = 0;
	public int gemCount = 0;
	public int pvpTicketCount = 0;
	public int relayBest = 0;
	public int planetBest = 0;

	public int uploadBestScore = 0;
	public int uploadHardScore = 0;
	public int uploadTimeScore = 0;
	public int uploadWaveScore = 0;
	public int uploadThiefScore = 0;
	public int uploadVoltScore = 0;
	public int uploadRelayScore = 0;
	public int uploadBattleScore = 0;
	public int rechallengeCount = 0;
	/// <summary>
	/// Progress toward weekly missions. getIsClearWeeklyMission and checkIsCompleteMission compare
	/// it with the condition stored in the weekly mission entries.
	/// </summary>
	public int weeklyItemCount = 0;
	public int weeklyItemMaxCount = 0;
	public int weeklyMissionIndex = 0;
	public int weeklyMissionUpdateDate = 0;
	/// <summary>
	/// randomNextCharacter stays null until updateNextRandomCharacter picks a character, and that
	/// method resets randomTotalCount to 0 when it does.
	/// </summary>
	public int randomTotalCount = 0;
	public GameData.CHAR_ID? randomNextCharacter = null;
	public int dragonEgg = 0;

	public bool bSound;
	public bool bMusic;
	public bool bVibration;
	public bool bSwap;

	/// <summary>
	/// A true value marks an owned character. getHaveCharacterAmount and getHaveRandomCharacter use
	/// only true entries that GameData does not report as invisible.
	/// </summary>
	Dictionary<GameData.CHAR_ID,bool> _charDictionary = new Dictionary<GameData.CHAR_ID, bool>();
	Dictionary<GameData.ITEM_ID,int> _itemDictionary = new Dictionary<GameData.ITEM_ID, int>();
	Dictionary<GameData.PET_EXP_ITEM_ID, int> _petExpItemDictionary = new Dictionary<GameData.PET_EXP_ITEM_ID, int>();
	/// <summary>
	/// Each value is a "flag/count" string such as "1/250", which getPetInfo splits at the first
	/// slash. updatePetUnlock writes "1/0", and updatePetCount and updateItemData write "1/"
	/// followed by the count.
	/// </summary>
	Dictionary<GameData.PET_ID,string> _petDictionary = new Dictionary<GameData.PET_ID, string>();
	Dictionary<GameData.ICON_ID,bool> _iconDictionary = new Dictionary<GameData.ICON_ID, bool>();
	Dictionary<GameData.CHAR_CONDITION,int> _conditionDictionary = new Dictionary<GameData.CHAR_CONDITION, int>();
	Dictionary<GameData.MAP_ID,bool> _mapDictionary = new Dictionary<GameData.MAP_ID, bool>();
	Dictionary<GameData.BONUS_TYPE,bool> _bonusDictionary = new Dictionary<GameData.BONUS_TYPE, bool>();
	Dictionary<GameData.ONOFF_ID,bool> _onOffDictionary = new Dictionary<GameData.ONOFF_ID, bool>();
	/// <summary>
	/// Both featured dictionaries are counters that are incremented with ++ on the indexer, so a
	/// key must already exist before it is incremented. updateInitIsShowFeatured creates every
	/// FEATURED_TYPE key for the show counter.
	/// </summary>
	Dictionary<GameData.FEATURED_TYPE,int> _isShowFeaturedDictionary = new Dictionary<GameData.FEATURED_TYPE, int>();
	Dictionary<GameData.FEATURED_TYPE,int> _featuredCountDictionary = new Dictionary<GameData.FEATURED_TYPE, int>();
	Dictionary<GameData.INTEGER_ID,int> _integerDictionary = new Dictionary<GameData.INTEGER_ID, int>();

	Dictionary<GameData.CHAR_ID,int> _charSkinSelectDictionary = new Dictionary<GameData.CHAR_ID, int>();
	/// <summary>
	/// Holds the unlocked skin indexes for each character. updateSkinUnlock expects the character's
	/// list to be present already.
	/// </summary>
	Dictionary<GameData.CHAR_ID,List<int>> _charSkinIsUnlockDictionary = new Dictionary<GameData.CHAR_ID, List<int>>();

	/// <summary>
	/// Values are "level/count" strings. For example, "2/15" means level 2 with a count of 15.
	/// initMission resets existing keys to "0/0".
	/// </summary>
	Dictionary<GameData.MISSION_TYPE,string> _missionLevelDictionary = new Dictionary<GameData.MISSION_TYPE, string>();
	/// <summary>
	/// Holds per-character mission progress. Only nowCount and isComplete are saved; the other
	/// fields come from GameData when loadCharacterMissionDataList runs.
	/// </summary>
	Dictionary<GameData.CHAR_ID,CharacterMissionData> _characterMissionDictionary = new Dictionary<GameData.CHAR_ID, CharacterMissionData>();
	Dictionary<GameData.PET_ID, int> _petSkinSelectDictionary = new Dictionary<GameData.PET_ID, int>();
	/// <summary>
	/// Both lists hold one JSON string per mission. Their positions are the indexes that
	/// setDailyMissionData and setWeeklyMissionData replace, so entries must not be reordered
	/// between a read and a write.
	/// </summary>
	List<string> _dailyMissionDataList = new List<string>();
	List<string> _weeklyMissionDataList = new List<string>();
	Dictionary<GameData.WEEKLY_MISSION_SET,bool> _isCompleteWeeklySet = new Dictionary<GameData.WEEKLY_MISSION_SET, bool>();
	Dictionary<GameData.UPGRADE_TYPE,int> _upgradeDictionary = new Dictionary<GameData.UPGRADE_TYPE, int>();
	List<GameData.MYSTERY_ITEM_TYPE> _mysteryItemList = new List<GameData.MYSTERY_ITEM_TYPE>();
	List<GameData.MYSTERY_ITEM_TYPE> _gachaItemList = new List<GameData.MYSTERY_ITEM_TYPE>();
	List<GameData.NEXT_POPUP_REWARD> _nextPopupRewardList = new List<GameData.NEXT_POPUP_REWARD>();

	List<GameData.CHAR_ID> _randomCharacterList = new List<GameData.CHAR_ID>();
	List<int> _purchaseItemList = new List<int>();
	Dictionary<GameData.CHAR_ID,int> _charBestDictionary = new Dictionary<GameData.CHAR_ID, int>();
	Dictionary<GameData.CHAR_ID,int> _charTotalDictionary = new Dictionary<GameData.CHAR_ID, int>();

	bool _isUpdateCoinBg = false;
	public LanguageMgr.LANGUAGE_TYPE userLanguage;
	GameData.MODE_ID _gameMode;
	public string uuid;
	GameData.CHAR_ID _missionPvpCharacterID;
	GameData.CHAR_ID _missionTotalCharacterID;
	/// <summary>
	/// Null means no weekly set is current. It is exposed unchanged through missionWeeklyNowSet.
	/// </summary>
	GameData.WEEKLY_MISSION_SET? _missionWeeklyNowSet = null;

	public float multipleCoin;
	public float multipleDecimalCoin;
	public float multiplePet;

	public int preScore;
	public GameData.CHAR_ID preCharID;
	public string lateWeek = null;
	public int lateYear;
	public int lateDay;
	public int bonusCount;
	public string inviteCode;
	public string countryCode;

	public int saveVersion;
	public bool isDailyComplete;
	public int dailyCount;
	public int dailyCompleteDate;
	public int dailyMissionDate;
	public int nextWeeklyMissionDay;
	public bool isLoadInterstitial;
	public bool isLoadInterstitialPopup;
	public int coinIncentive;
	public int tapjoyIncentive;
	public int valuepotionIncentive;

	public bool isGetRewardVideo;
	public int videoRewardDate;
	public int featuredDate;
	public bool isLoadTnkVideo;
	public long differentTime;

	public int attendDate;
	public int attendCount;
	public int attendRewardCount;
	public int missionDailyCompleteDate;
	public bool isGetDailyMissionReward;
	public int missionDailyCompleteCount;
	public int minScoreCount;

	public int tipIndex;
	public int kiddingIndex;

	public int showVideoCount;
	public int adCount;
	public int adMobCount;
	public int tnkAdCount;
	public int inmobiAdCount;

	public int videoUpdateDate;
	public int attendSetCount;

	public bool isLoadTnk = false;
	public int adColonyShowCount;
	public int adColonyUpdateDate;
	public bool isLoadIncentive = false;
	public GameData.CHAR_ID selectedCharID;
	public GameData.PET_ID selectedPetID;
	public GameData.MAP_ID selectedMapID;
	public GameData.MODE_ID selectedModeID;
	public GameData.CHAR_ID bestCharID;

	public int tutorialCount;

	public int beforeItem;
	public int beforePetExpItem;

	public int accessDate;
	public int updateAccessDate;

	public int accrueCoin;
	public int dragonCharacterID;
	long _startTimeAdColony;

	/// <summary>
	/// Unity runs this when the object loads. It starts InitData_android before anything else and
	/// resets isLoadIncentive and adCount, so these start at false and 0 on each run whatever value
	/// was serialized.
	/// </summary>
	void Awake()
	{
		Singleton<InitData_android>.Instance.initData ();
		Debug.Log("INIT USER DATA");
		isLoadIncentive = false;
		adCount = 0;
	}

	/// <summary>
	/// Applies a JSON payload to the in-memory state and the save store. The "character", "pet" and
	/// "map" arrays are indexed without a presence check, while the score and currency keys are
	/// optional and are tested through jsonDataContainsKey. Each section stages its data with
	/// setData, and a single updateSaveData at the end commits everything.
	/// </summary>
	public void updateItemData(string itemData)
	{
		// Removes every backslash, so a payload that arrives with escaped quotes becomes
		// parseable. This also strips backslashes that belong inside string values.
		itemData = itemData.Replace("\\",string.Empty);
		Debug.Log("ITEM DATA = "+itemData);
		JsonData data = JsonMapper.ToObject(itemData);
		JsonData charData = data["character"];
		// Each character entry marks that character as owned. Entries already in the dictionary
		// are left as they are, and nothing is removed.
		for(int i=0;i<charData.Count;i++){
			GameData.CHAR_ID charID = (GameData.CHAR_ID)(Convert.ToInt32(charData[i]["id"].ToString()));
			Singleton<UserData>.Instance.charDictionary[charID] = true;
			if(Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION){
				GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU;
				switch (charID) {
				case GameData.CHAR_ID.CHAR_KID:				
					break;
				case GameData.CHAR_ID.CHAR_GUANYU:				
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU;				
					break;
				case GameData.CHAR_ID.CHAR_ZHANGFEI:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI;
					break;						
				case GameData.CHAR_ID.CHAR_DIAOCHAN:										
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN;
					break;					
				case GameData.CHAR_ID.CHAR_HERMES:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES;
					break;					
				case GameData.CHAR_ID.CHAR_HADES:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES;
					break;
				case GameData.CHAR_ID.CHAR_ATHENA:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA;
					break;
				case GameData.CHAR_ID.CHAR_POSEIDON:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON;
					break;					
				case GameData.CHAR_ID.CHAR_GRIMREAPER:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER;
					break;
				case GameData.CHAR_ID.CHAR_GHOST:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST;
					break;
				case GameData.CHAR_ID.CHAR_PUPPET:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET;
					break;
				case GameData.CHAR_ID.CHAR_INVISIBLE:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE;
					break;
				case GameData.CHAR_ID.CHAR_WEATHERMASTER:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER;
					break;
				case GameData.CHAR_ID.CHAR_PSYCHOKINESIS:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS;
					break;
				case GameData.CHAR_ID.CHAR_ARCHER:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER;
					break;
				case GameData.CHAR_ID.CHAR_GYMNAST:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST;
					break;
				case GameData.CHAR_ID.CHAR_SWIMMER:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER;
					break;
				case GameData.CHAR_ID.CHAR_MEDUSA:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA;
					break;
				case GameData.CHAR_ID.CHAR_CENTAUR:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR;
					break;
				case GameData.CHAR_ID.CHAR_ENT:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT;
					break;
				case GameData.CHAR_ID.CHAR_SKATEBOARDER:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER;
					break;
				case GameData.CHAR_ID.CHAR_CYCLIST:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST;
					break;
				case GameData.CHAR_ID.CHAR_INLINE:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE;
					break;
				case GameData.CHAR_ID.CHAR_GROOM:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM;
					break;
				case GameData.CHAR_ID.CHAR_BRIDE:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE;
					break;
				case GameData.CHAR_ID.CHAR_ORC:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC;
					break;
				case GameData.CHAR_ID.CHAR_TROLL:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL;
					break;
				case GameData.CHAR_ID.CHAR_FAIRY:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY;
					break;
				case GameData.CHAR_ID.CHAR_TINWOODMAN:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN;
					break;
				case GameData.CHAR_ID.CHAR_DOROTHY:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY;
					break;
				case GameData.CHAR_ID.CHAR_COWARDLYLION:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION;
					break;
				case GameData.CHAR_ID.CHAR_HOLMES:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES;
					break;
				case GameData.CHAR_ID.CHAR_LESTRADE:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE;
					break;
				case GameData.CHAR_ID.CHAR_CLIENT:						
					characterType = GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT;
					break;
				}
			}
		}
		Debug.Log("ITEM DATA CHARACTER = "+charData.ToJson());
		// Stages the whole character dictionary under USER_CHARACTER. The disk write waits for the
		// updateSaveData call at the end of the method.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_CHARACTER,Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charDictionary));
		
		JsonData petData = data["pet"];
		for(int i=0;i<petData.Count;i++){
			GameData.PET_ID petID = (GameData.PET_ID)(Convert.ToInt32(petData[i]["id"].ToString()));
			int petLevel = Convert.ToInt32(petData[i]["level"].ToString());
			
			GameData.PetAniInfo info = Singleton<GameData>.Instance.PetPath[petID];
			// Rebuilds the pet's stored count as the sum of its first petLevel evolution
			// thresholds. With an evolutionList of [10,20,30] and level 2, j=0 adds 10, j=1 adds
			// 20, and j=2 breaks, giving 30. Level 3 or above sums the whole list to 60. Level 0
			// gives 0.
			int petCount = 0;
			if(petLevel >= 3){
				for(int j=0;j<info.evolutionList.Count;j++){
					petCount += info.evolutionList[j];
				}
			}
			else{
				for(int j=0;j<info.evolutionList.Count;j++){
					if(j >= petLevel){
						break;
					}
					petCount += info.evolutionList[j];
				}
			}
			Debug.Log("ITEM DATA PET = "+info.petName+" COUNT = "+petCount);
			// Marks the pet as owned and replaces any count already stored for it.
			Singleton<UserData>.Instance.petDictionary[petID] = "1/"+petCount;
		}
		Debug.Log("ITEM DATA PET = "+petData.ToJson());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET,Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petDictionary));
		
		JsonData mapData = data["map"];
		for(int i=0;i<mapData.Count;i++){
			GameData.MAP_ID mapID = (GameData.MAP_ID)(Convert.ToInt32(mapData[i]["id"].ToString()));
			// Passing false makes updateMapUnlock skip its own save. The map dictionary is staged
			// once after the loop, and the method commits once at the end.
			updateMapUnlock(mapID,false);
		}
		Debug.Log("ITEM DATA MAP = "+mapData.ToJson());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_MAP,Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.mapDictionary));

		// Each present score key replaces both the in-memory value and its saved copy, whether the
		// new value is higher or lower.
		if(jsonDataContainsKey(data,"best")){
			int best = Convert.ToInt32(data["best"].ToString());
			Singleton<UserData>.Instance.BestScore = best;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE,best.ToString());
			Debug.Log("ITEM DATA BEST = "+best);
		}
		
		if(jsonDataContainsKey(data,"time")){
			int time = Convert.ToInt32(data["time"].ToString());
			Singleton<UserData>.Instance.TimeScore = time;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TIME_SCORE,time.ToString());
			Debug.Log("ITEM DATA BEST = "+time);
		}
		
		if(jsonDataContainsKey(data,"thief")){
			int thief = Convert.ToInt32(data["thief"].ToString());
			Singleton<UserData>.Instance.ThiefScore = thief;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.THIEF_SCORE,thief.ToString());
			Debug.Log("ITEM DATA THIEF = "+thief);
		}
		
		if(jsonDataContainsKey(data,"wave")){
			int wave = Convert.ToInt32(data["wave"].ToString());
			Singleton<UserData>.Instance.WaveScore = wave;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WAVE_SCORE,wave.ToString());
			Debug.Log("ITEM DATA THIEF = "+wave);
		}
		
		if(jsonDataContainsKey(data,"volt")){
			int volt = Convert.ToInt32(data["volt"].ToString());
			Singleton<UserData>.Instance.VoltScore = volt;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VOLT_SCORE,volt.ToString());
			Debug.Log("ITEM DATA VOLTSCORE = "+volt);
		}

		if(jsonDataContainsKey(data,"hard")){
			int hard = Convert.ToInt32(data["hard"].ToString());
			Singleton<UserData>.Instance.HardScore = hard;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.HARD_SCORE,hard.ToString());
			Debug.Log("ITEM DATA HARDSCORE = "+hard);
		}

		if(jsonDataContainsKey(data,"total")){
			int total = Convert.ToInt32(data["total"].ToString());
			Singleton<UserData>.Instance.TotalScore = total;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE,total.ToString());
			Debug.Log("ITEM DATA TOTALSCORE = "+total);
		}

		// Coins and gems from the payload are added to the current balances instead of replacing
		// them. The new totals are saved.
		if(jsonDataContainsKey(data,"coin")){
			int coin = Convert.ToInt32(data["coin"].ToString());
			Singleton<UserData>.Instance.coinCount += coin;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT,Singleton<UserData>.Instance.coinCount.ToString());
			Debug.Log("ITEM DATA COIN = "+coin);
		}

		if(jsonDataContainsKey(data,"gem")){
			int gem = Convert.ToInt32(data["gem"].ToString());
			Singleton<UserData>.Instance.gemCount += gem;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GEM_COUNT,Singleton<UserData>.Instance.gemCount.ToString());
			Debug.Log("ITEM DATA GEM = "+gem);
		}

		// The "pvp" value goes to GPGSManager's playerInfo.winCount and the WIN_COUNT key.
		// pvpTicketCount is not changed.
		if(jsonDataContainsKey(data,"pvp")){
			int pvpTicket = Convert.ToInt32(data["pvp"].ToString());
			GPGSManager.getInstance().playerInfo.winCount = pvpTicket;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WIN_COUNT, pvpTicket.ToString());
			Debug.Log("ITEM DATA PVP = "+pvpTicket);
		}

		if(jsonDataContainsKey(data,"weekly")){
			int weeklyCount = Convert.ToInt32(data["weekly"].ToString());
			Singleton<UserData>.Instance.weeklyItemCount = weeklyCount;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT,weeklyCount.ToString());
			Debug.Log("ITEM DATA WEEKLY = "+weeklyCount);
		}
		
		// Commits every value that was staged with setData above in one write.
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Returns true only when data is a JSON object holding key. Null input or non-object values
	/// such as arrays and scalars return false, so optional fields can be checked before indexing.
	/// JsonData implements IDictionary, which supplies the Contains lookup.
	/// </summary>
	bool jsonDataContainsKey(JsonData data, string key){
		bool isContainsKey = false;
		if (data == null) {
			return isContainsKey;
		}
		
		if (data.IsObject == false) {
			return isContainsKey;
		}
		
		IDictionary dictionary = (IDictionary)data;
		if (dictionary == null) {
			return isContainsKey;
		}
		
		if (dictionary.Contains(key)) {
			isContainsKey = true;
		}
		
		return isContainsKey;
	}
	
	public GameData.MODE_ID gameMode
	{
		get{return _gameMode;}
		set{_gameMode = value;}
	}

	/// <summary>
	/// These setters replace the whole collection. Code that kept a reference to the old collection
	/// keeps working on that old object.
	/// </summary>
	public Dictionary<GameData.CHAR_ID,bool> charDictionary
	{
		get{return _charDictionary;}
		set{_charDictionary = value;}
	}

	public Dictionary<GameData.ITEM_ID,int> itemDictionary
	{
		get{return _itemDictionary;}
		set{_itemDictionary = value;}
	}

	public Dictionary<GameData.PET_EXP_ITEM_ID,int> petExpItemDictionary
	{
		get{return _petExpItemDictionary;}
		set{_petExpItemDictionary = value;}
	}

	public Dictionary<GameData.ICON_ID,bool> iconDictionary
	{
		get{return _iconDictionary;}
		set{_iconDictionary = value;}
	}

	public Dictionary<GameData.PET_ID,string> petDictionary
	{
		get{return _petDictionary;}
		set{_petDictionary = value;}
	}

	public Dictionary<GameData.CHAR_CONDITION,int> conditionDictionary
	{
		get{return _conditionDictionary;}
		set{_conditionDictionary = value;}
	}

	public Dictionary<GameData.MAP_ID,bool> mapDictionary
	{
		get{return _mapDictionary;}
		set{_mapDictionary = value;}
	}

	public Dictionary<GameData.BONUS_TYPE,bool> bonusDictionary
	{
		get{return _bonusDictionary;}
		set{_bonusDictionary = value;}
	}

	public Dictionary<GameData.ONOFF_ID,bool> onOffDictionary
	{
		get{return _onOffDictionary;}
		set{_onOffDictionary = value;}
	}

	public Dictionary<GameData.INTEGER_ID,int> integerDictionary
	{
		get{return _integerDictionary;}
		set{_integerDictionary = value;}
	}

	public Dictionary<GameData.FEATURED_TYPE,int> isShowFeaturedDictionary
	{
		get{return _isShowFeaturedDictionary;}
		set{_isShowFeaturedDictionary = value;}
	}

	public Dictionary<GameData.FEATURED_TYPE,int> featuredCountDictionary
	{
		get{return _featuredCountDictionary;}
		set{_featuredCountDictionary = value;}
	}

	public Dictionary<GameData.CHAR_ID,int> charSkinSelectDictionary
	{
		get{return _charSkinSelectDictionary;}
		set{_charSkinSelectDictionary = value;}
	}

	public Dictionary<GameData.CHAR_ID,List<int>> charSkinIsUnlockDictionary
	{
		get{return _charSkinIsUnlockDictionary;}
		set{_charSkinIsUnlockDictionary = value;}
	}

	// Mission
	public Dictionary<GameData.MISSION_TYPE,string> missionLevelDictionary
	{
		get{return _missionLevelDictionary;}
		set{_missionLevelDictionary = value;}
	}

	public List<string> dailyMissionDataList
	{
		get{return _dailyMissionDataList;}
		set{_dailyMissionDataList = value;}
	}
	
	/// <summary>
	/// Despite its name, this returns the character-to-mission dictionary, the same object that
	/// getCharacterMissionData returns.
	/// </summary>
	public Dictionary<GameData.CHAR_ID,CharacterMissionData> characterMissionDataList
	{
		get{return _characterMissionDictionary;}
		set{_characterMissionDictionary = value;}
	}

	// Pet
	public Dictionary<GameData.PET_ID, int> petSkinSelectDictionary
	{
		get{return _petSkinSelectDictionary;}
		set{_petSkinSelectDictionary = value;}
	}
	
	public Dictionary<GameData.UPGRADE_TYPE,int> upgradeDictionary
	{
		get{return _upgradeDictionary;}
		set{_upgradeDictionary = value;}
	}
	
	// Mission
	public GameData.CHAR_ID missionPvpCharacterID
	{
		get{return _missionPvpCharacterID;}
		set{_missionPvpCharacterID = value;}
	}
	
	public GameData.CHAR_ID missionTotalCharacterID
	{
		get{return _missionTotalCharacterID;}
		set{_missionTotalCharacterID = value;}
	}

	// Mystery Box
	public List<GameData.MYSTERY_ITEM_TYPE> mysteryItemList
	{
		get{return _mysteryItemList;}
		set{_mysteryItemList = value;}
	}

	// Gacha Box
	public List<GameData.MYSTERY_ITEM_TYPE> gachaItemList
	{
		get{return _gachaItemList;}
		set{_gachaItemList = value;}
	}

	public List<GameData.NEXT_POPUP_REWARD> nextPopupRewardList
	{
		get{return _nextPopupRewardList;}
		set{_nextPopupRewardList = value;}
	}

	public List<GameData.CHAR_ID> randomCharacterList
	{
		get{return _randomCharacterList;}
		set{_randomCharacterList = value;}
	}

	public Dictionary<GameData.CHAR_ID,int> charBestDictionary
	{
		get{return _charBestDictionary;}
		set{_charBestDictionary = value;}
	}

	public Dictionary<GameData.CHAR_ID,int> charTotalDictionary
	{
		get{return _charTotalDictionary;}
		set{_charTotalDictionary = value;}
	}

	public List<string> weeklyMissionDataList
	{
		get{return _weeklyMissionDataList;}
		set{_weeklyMissionDataList = value;}
	}

	public List<int> purchaseItemList{
		get{return _purchaseItemList;}
		set{_purchaseItemList = value;}
	}
	
	public Dictionary<GameData.WEEKLY_MISSION_SET,bool> isCompleteWeeklySet{
		get{return _isCompleteWeeklySet;}
		set{_isCompleteWeeklySet = value;}
	}

	public GameData.WEEKLY_MISSION_SET? missionWeeklyNowSet{
		get{return _missionWeeklyNowSet;}
		set{_missionWeeklyNowSet = value;}
	}

	public long startTimeAdColony {get{return _startTimeAdColony;}set{_startTimeAdColony = value;}}

	/// <summary>
	/// Holds the parsed form of a pet entry: whether the pet is owned and its stored count.
	/// </summary>
	public struct PetInfo
	{
		public bool isGet;
		public int count;
		public PetInfo(bool _isGet, int _count)
		{
			isGet = _isGet;
			count = _count;
		}
	}
	
	/// <summary>
	/// Holds the parsed form of a "level/count" mission string. The default constructor starts both
	/// values at 0.
	/// </summary>
	public class MissionData
	{
		public int level;
		public int count;
		public MissionData()
		{
			level = 0;
			count = 0;
		}
		
		public MissionData(int _level, int _count)
		{
			level = _level;
			count = _count;
		}
	}

	/// <summary>
	/// Holds the decoded form of one daily mission JSON entry. Completion is judged by count
	/// reaching maxCount.
	/// </summary>
	public class DailyMissionData
	{
		public GameData.DAILY_MISSION_TYPE type;
		public GameData.CHAR_ID charID;
		public int condition;
		public int count;
		public int maxCount;
		
		public DailyMissionData(GameData.DAILY_MISSION_TYPE _type, GameData.CHAR_ID _charID, int _condition, int _count, int _maxCount)
		{
			type = _type;
			charID = _charID;
			condition = _condition;
			count = _count;
			maxCount = _maxCount;
		}
	}

	/// <summary>
	/// Holds the decoded form of one weekly mission JSON entry. The condition is compared with the
	/// shared weeklyItemCount, and isGetReward records whether the reward was claimed.
	/// </summary>
	public class WeeklyMissionData
	{
		public GameData.WEEKLY_REWARD_TYPE rewardType;
		public GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType;
		public int condition;
		public int rewardCount;
		public bool isGetReward;
		
		public WeeklyMissionData(GameData.WEEKLY_REWARD_TYPE _rewardType, GameData.WEEKLY_REWARD_CHARACTER_TYPE _characterType, int _condition, int _rewardCount, bool _isGetReward)
		{
			rewardType = _rewardType;
			characterType = _characterType;
			condition = _condition;
			rewardCount = _rewardCount;
			isGetReward = _isGetReward;
		}
	}

	/// <summary>
	/// Holds progress for one character mission. Note the constructor argument order: nowCount
	/// comes before condition. isComplete starts false and must be set separately.
	/// </summary>
	public class CharacterMissionData
	{
		public bool isComplete;
		public GameData.CHARACTER_MISSION_TYPE characterMissionType;
		public GameData.CHARACTER_MISSION_REWARD characterMissionReward;
		public int condition;
		public int nowCount;
		public int achieveCount;
		
		public CharacterMissionData(GameData.CHARACTER_MISSION_TYPE _characterMissionType, GameData.CHARACTER_MISSION_REWARD _characterMissionReward,
		                            int _nowCount, int _condition, int _achieveCount)
		{
			characterMissionType = _characterMissionType;
			characterMissionReward = _characterMissionReward;
			condition = _condition;
			nowCount = _nowCount;
			achieveCount = _achieveCount;
			isComplete = false;
		}
		
		/// <summary>
		/// Uses float division. For example, nowCount 3 and achieveCount 4 give 0.75. An
		/// achieveCount of 0 yields Infinity or NaN rather than an exception.
		/// </summary>
		public float getAchieveRate(){
			float achieveRate = (float)nowCount/(float)achieveCount;
			return achieveRate;
		}
	}

	/// <summary>
	/// Gets the result popup through the UI manager's OverUI object and hides its Unity Ads button.
	/// </summary>
	private void _hideVideoAds(){
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().OverUI.GetComponent<ResultPopupManager>().hideUnityAdsButton();
	}

	/// <summary>
	/// Reports whether Unity Ads has a video ready for the default placement. The value is queried
	/// once for the log and once for the return.
	/// </summary>
	public bool getIsReadyUnityAds()
	{
		Debug.Log("IS READY UNITY ADS = "+UnityEngine.Advertisements.Advertisement.IsReady());
		return UnityEngine.Advertisements.Advertisement.IsReady();
	}
	
	/// <summary>
	/// With rewarded mediation on, the Android plugin shows the video and Unity Ads is not used.
	/// Otherwise a Unity Ads video plays only when one is ready, and completeUnityAds receives the
	/// result. If neither case holds, nothing is shown and no callback runs.
	/// </summary>
	public void showUnityAds()
	{
		Debug.Log("UNITYADS READY");
		if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION) {
			AndroidPluginManager.GetInstance().AndroidShowVideoAd();
		} else if (getIsReadyUnityAds()) {
			Debug.Log("UNITYADS SHOW");
			UnityEngine.Advertisements.Advertisement.Show(new UnityEngine.Advertisements.ShowOptions { resultCallback = completeUnityAds});
		}
	}
	
	/// <summary>
	/// Takes a plain success flag and applies the same routing as completeUnityAds, so the two
	/// switch blocks need to change together. On failure, only revive and rechallenge fall back to
	/// the result popup; result_popup and bonus do nothing.
	/// </summary>
	public void completeVideoAds(bool isComplete)
	{
		if(isComplete){
			switch (Singleton<GameData>.Instance.videoType) {
				case GameData.VIDEO_TYPE.revive:
				case GameData.VIDEO_TYPE.rechallenge:
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().reviveCharacter();
					break;
				
				case GameData.VIDEO_TYPE.result_popup:
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RewardPopupBg.GetComponent<VideoRewardPopupManager>().showPopup();
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().unlockOpenSound();
					// Grants 20 gems for the result-popup video and commits the new gem count
					// immediately.
					gemCount += 20;
					updateGemCount();
					break;

				case GameData.VIDEO_TYPE.bonus:
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().OverUI.GetComponent<ResultPopupManager>().completeShowBonusVideo(true);
					break;
			}
		}
		else{
			switch (Singleton<GameData>.Instance.videoType) {
			case GameData.VIDEO_TYPE.revive:
			case GameData.VIDEO_TYPE.rechallenge:
				Singleton<GameData>.Instance.showResultPopup();
				break;				
			}
		}
	}

	/// <summary>
	/// Only ShowResult.Finished counts as watched. Skipped and Failed take the else branch, which
	/// shows the result popup for revive and rechallenge.
	/// </summary>
	public void completeUnityAds(UnityEngine.Advertisements.ShowResult result)
	{
		if(result == UnityEngine.Advertisements.ShowResult.Finished) {
			switch (Singleton<GameData>.Instance.videoType) {
			case GameData.VIDEO_TYPE.revive:
			case GameData.VIDEO_TYPE.rechallenge:
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().reviveCharacter();
				break;
				
			case GameData.VIDEO_TYPE.result_popup:
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RewardPopupBg.GetComponent<VideoRewardPopupManager>().showPopup();
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().unlockOpenSound();
				gemCount += 20;
				updateGemCount();
				break;

			case GameData.VIDEO_TYPE.bonus:
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().OverUI.GetComponent<ResultPopupManager>().completeShowBonusVideo(true);
				break;
			}

		}
		else {
			switch (Singleton<GameData>.Instance.videoType) {
			case GameData.VIDEO_TYPE.revive:
			case GameData.VIDEO_TYPE.rechallenge:
				Singleton<GameData>.Instance.showResultPopup();
				break;				
			}
		}
	}
	
	/// <summary>
	/// Picks one owned, visible character with equal chance. Random.Range with int arguments
	/// excludes the upper bound, so the index runs from 0 to Count-1. If no such character exists,
	/// the list is empty and indexing it throws.
	/// </summary>
	public GameData.CHAR_ID getHaveRandomCharacter()
	{
		List<GameData.CHAR_ID> charIDList = new List<GameData.CHAR_ID>();
		
		foreach(KeyValuePair<GameData.CHAR_ID,bool> k in Singleton<UserData>.Instance.charDictionary){
			if(k.Value && !Singleton<GameData>.Instance.getIsInvisibleCharacter(k.Key)){
				charIDList.Add(k.Key);
			}
		}
		
		int randomIndex = UnityEngine.Random.Range(0,charIDList.Count);
		return charIDList[randomIndex];
	}

	/// <summary>
	/// Uses the same filter as getHaveRandomCharacter, so this count equals the size of that
	/// method's pick pool. updateNextRandomCharacter compares it against randomCharacterList.
	/// </summary>
	public int getHaveCharacterAmount()
	{
		int cnt = 0;
		foreach(KeyValuePair<GameData.CHAR_ID,bool> k in Singleton<UserData>.Instance.charDictionary){
			if(k.Value && !Singleton<GameData>.Instance.getIsInvisibleCharacter(k.Key)){
				cnt++;
			}
		}
		return cnt;
	}

	/// <summary>
	/// Returns true when the daily list is empty. Otherwise it stops at the first entry whose count
	/// is still below maxCount.
	/// </summary>
	public bool isCompleteDailyMission()
	{
		bool isComplete = true;
		
		List<DailyMissionData> dataList = getDailyMissionData();
		
		for(int i=0;i<dataList.Count;i++){
			DailyMissionData data = dataList[i];
			if(data.count < data.maxCount){
				isComplete = false;
				break;
			}
		}
		
		return isComplete;
	}
	

	/// <summary>
	/// Checks only the last stored weekly entry and returns true with no entries. For example, with
	/// conditions 5, 10 and 20 and a weeklyItemCount of 20, the last entry is met, so the result is
	/// true.
	/// </summary>
	public bool getIsClearWeeklyMission()
	{		
		List<WeeklyMissionData> dataList = getWeeklyMissionData();
		if(dataList.Count == 0){
			return true;
		}
		
		WeeklyMissionData data = dataList[dataList.Count-1];
		if(weeklyItemCount >= data.condition){
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Returns true when each of the 33 weekly reward character types below maps, through GameData,
	/// to an unlocked character. A new weekly reward character has to be added to this list to take
	/// part in the check.
	/// </summary>
	public bool getIsAllClearWeeklyMission()
	{
		
		List<GameData.WEEKLY_REWARD_CHARACTER_TYPE> weeklyCharacterList = new List<GameData.WEEKLY_REWARD_CHARACTER_TYPE>();
		
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE);
		weeklyCharacterList.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT);
		
		int nowCount = 0;
		for(int i=0;i<weeklyCharacterList.Count;i++){
			GameData.CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(weeklyCharacterList[i]);
			if(!Singleton<GameData>.Instance.getIsUnlockCharacter(charID)){
				nowCount++;
			}
		}
		
		// nowCount counts the locked characters, so zero means none are still locked.
		if(nowCount == 0){
			return true;
		}
		
		return false;
	}

	public Dictionary<GameData.CHAR_ID,CharacterMissionData> getCharacterMissionData()
	{
		return _characterMissionDictionary;
	}

	/// <summary>
	/// Rebuilds character missions from saved JSON that holds only "nowcount" and "iscomplete". The
	/// mission type, reward, condition and achieveCount come from GameData's template for the
	/// character. An existing entry for the same key is replaced.
	/// </summary>
	public void loadCharacterMissionDataList(Dictionary<GameData.CHAR_ID,string> dataList)
	{
		foreach(KeyValuePair<GameData.CHAR_ID,string> k in dataList)
		{
			CharacterMissionData missionData = Singleton<GameData>.Instance.getCharacterMissionInfo(k.Key);
			
			JsonData jsonData = JsonMapper.ToObject(k.Value);
			int nowCount = Convert.ToInt32(jsonData["nowcount"].ToString());
			bool isComplete = Convert.ToBoolean(jsonData["iscomplete"].ToString());
			if(k.Key == GameData.CHAR_ID.CHAR_NON){
				Debug.Log("MISSION CHARACTER = "+k.Key+"   IS COMPLETE = "+isComplete);
			}
			// Pass nowCount before condition, which matches the constructor's parameter order.
			characterMissionDataList[k.Key] = new CharacterMissionData(missionData.characterMissionType,missionData.characterMissionReward,nowCount,missionData.condition,missionData.achieveCount);
			characterMissionDataList[k.Key].isComplete = isComplete;
		}
	}

	/// <summary>
	/// Parses the stored JSON again on every call, so changes to the returned objects are not kept.
	/// Use setWeeklyMissionData to store changes.
	/// </summary>
	public List<WeeklyMissionData> getWeeklyMissionData()
	{
		List<WeeklyMissionData> dataList = new List<WeeklyMissionData>();
		for(int i=0;i<_weeklyMissionDataList.Count;i++){
			string data = _weeklyMissionDataList[i];
			JsonData jsonData = JsonMapper.ToObject(data);
			GameData.WEEKLY_REWARD_TYPE type = (GameData.WEEKLY_REWARD_TYPE)(Convert.ToInt32(jsonData["type"].ToString()));
			GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType = (GameData.WEEKLY_REWARD_CHARACTER_TYPE)(Convert.ToInt32(jsonData["chartype"].ToString()));
			int condition = Convert.ToInt32(jsonData["condition"].ToString());
			int rewardCount = Convert.ToInt32(jsonData["rewardcount"].ToString());
			bool isGet = Convert.ToBoolean(jsonData["isget"].ToString());
			
			WeeklyMissionData weeklyData = new WeeklyMissionData(type,characterType,condition,rewardCount,isGet);
			dataList.Add(weeklyData);
		}
		return dataList;
	}

	/// <summary>
	/// Parses the stored JSON again on every call and keeps list order, so position i here is the
	/// index that setDailyMissionData expects.
	/// </summary>
	public List<DailyMissionData> getDailyMissionData()
	{
		List<DailyMissionData> dataList = new List<DailyMissionData>();
		for(int i=0;i<_dailyMissionDataList.Count;i++){
			string data = _dailyMissionDataList[i];
			JsonData jsonData = JsonMapper.ToObject(data);
			GameData.DAILY_MISSION_TYPE type = (GameData.DAILY_MISSION_TYPE)(Convert.ToInt32(jsonData["type"].ToString()));
			GameData.CHAR_ID charID = (GameData.CHAR_ID)(Convert.ToInt32(jsonData["charid"].ToString()));
			int condition = Convert.ToInt32(jsonData["condition"].ToString());
			int cnt = Convert.ToInt32(jsonData["count"].ToString());
			int maxCnt = Convert.ToInt32(jsonData["maxcount"].ToString());
			
			DailyMissionData missionData = new DailyMissionData(type,charID,condition,cnt,maxCnt);
			dataList.Add(missionData);
		}
		
		return dataList;
	}

	/// <summary>
	/// Splits the stored string at the first slash. For example, "3/120" gives level 3 and count
	/// 120. A part that fails TryParse becomes 0. A missing key throws KeyNotFoundException, and a
	/// string with no slash makes Substring throw.
	/// </summary>
	public MissionData getMissionData(GameData.MISSION_TYPE type)
	{
		int level = 0;
		int count = 0;
		string str = _missionLevelDictionary[type];
		string levelString = str.Substring(0,str.IndexOf("/"));
		string countString = str.Substring(str.IndexOf("/")+1);
		int.TryParse(levelString,out level);
		int.TryParse(countString,out count);
		return new MissionData(level,count);
	}

	/// <summary>
	/// Changes one mission and commits the whole mission dictionary under MISSION_LEVEL.
	/// </summary>
	public void updateMissionData(GameData.MISSION_TYPE type, int level, int count)
	{
		setMissionData(type,level,count);
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_LEVEL,Singleton<SaveData>.Instance.getDictionaryToString(_missionLevelDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// Changes only the in-memory value. Callers such as updateMissionCount stage and commit the
	/// dictionary afterwards.
	/// </summary>
	public void setMissionData(GameData.MISSION_TYPE type, int level, int count)
	{
		_missionLevelDictionary[type] = level.ToString()+"/"+count.ToString();
	}
	
	/// <summary>
	/// Does nothing for characters that have no mission entry.
	/// </summary>
	public void setCharacterMissionDataNowCount(GameData.CHAR_ID charID, int nowCount)
	{
		if(characterMissionDataList.ContainsKey(charID)){
			characterMissionDataList[charID].nowCount = nowCount;
		}
	}
	
	public void setCharacterMissionDataIsComplete(GameData.CHAR_ID charID, bool isComplete)
	{
		if(characterMissionDataList.ContainsKey(charID)){
			characterMissionDataList[charID].isComplete = isComplete;
		}
	}
	
	/// <summary>
	/// Appends a mission with an unclaimed reward and does not save. The caller has to persist the
	/// list, and append order matters because getIsClearWeeklyMission reads the last entry.
	/// </summary>
	public void addWeeklyMissionData(GameData.WEEKLY_REWARD_TYPE type, GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType, int condition, int rewardCount)
	{
		JsonData data = new JsonData();
		data["type"] = Convert.ToInt32(type);
		data["chartype"] = Convert.ToInt32(characterType);
		data["condition"] = condition;
		data["rewardcount"] = rewardCount;
		data["isget"] = false;
		
		_weeklyMissionDataList.Add(data.ToJson());
	}
	
	/// <summary>
	/// Replaces the entry at an existing index, then stages and commits the whole weekly list under
	/// MISSION_WEEKLY.
	/// </summary>
	public void setWeeklyMissionData(int index, GameData.WEEKLY_REWARD_TYPE type, GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType, int condition, int rewardCount, bool isGet)
	{
		JsonData data = new JsonData();
		data["type"] = Convert.ToInt32(type);
		data["chartype"] = Convert.ToInt32(characterType);
		data["condition"] = condition;
		data["rewardcount"] = rewardCount;
		data["isget"] = isGet;
		
		_weeklyMissionDataList[index] = data.ToJson();

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY,Singleton<SaveData>.Instance.getDictionaryToString(_weeklyMissionDataList));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Appends to the in-memory list only; the caller is responsible for saving.
	/// </summary>
	public void addDailyMissionData(GameData.DAILY_MISSION_TYPE type, GameData.CHAR_ID charID, int condition, int count, int maxCount)
	{
		JsonData data = new JsonData();
		data["type"] = Convert.ToInt32(type);
		data["charid"] = Convert.ToInt32(charID);
		data["condition"] = condition;
		data["count"] = count;
		data["maxcount"] = maxCount;
		
		_dailyMissionDataList.Add(data.ToJson());
	}
	
	/// <summary>
	/// Replaces the entry at an existing index and commits the whole daily list under
	/// MISSION_DAILY_COUNT. Each call is a separate write.
	/// </summary>
	public void setDailyMissionData(int index, GameData.DAILY_MISSION_TYPE type, GameData.CHAR_ID charID, int condition, int count, int maxCount)
	{
		JsonData data = new JsonData();
		data["type"] = Convert.ToInt32(type);
		data["charid"] = Convert.ToInt32(charID);
		data["condition"] = condition;
		data["count"] = count;
		data["maxcount"] = maxCount;
		
		_dailyMissionDataList[index] = data.ToJson();
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COUNT,Singleton<SaveData>.Instance.getDictionaryToString(_dailyMissionDataList));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Updates mission counters after a run. TOTAL gains the score. CHAR_TOTAL gains the score only
	/// for the chosen mission character. BEST, MODE and PVP_WIN each gain 1 when their test passes.
	/// All changes are staged in memory, committed once, and then checkIsCompleteMission refreshes
	/// the badges.
	/// </summary>
	public void updateMissionCount(GameData.CHAR_ID charID, GameData.MODE_ID modeID, int score)
	{
		MissionData totalData = getMissionData(GameData.MISSION_TYPE.TOTAL);
		setMissionData(GameData.MISSION_TYPE.TOTAL,totalData.level,totalData.count+score);
		if(charID == _missionTotalCharacterID){
			MissionData charData = getMissionData(GameData.MISSION_TYPE.CHAR_TOTAL);
			setMissionData(GameData.MISSION_TYPE.CHAR_TOTAL,charData.level,charData.count+score);
		}
		
		if(modeID == GameData.MODE_ID.NORMAL){
			MissionData bestData = getMissionData(GameData.MISSION_TYPE.BEST);
			int nowBestLevel = bestData.level;
			// The level check stops indexing past the end of the BEST mission list. For example,
			// at level 1 with a condition of 500 at index 1, a score of 620 adds 1 to the count.
			if(nowBestLevel < Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.BEST].Count){
				GameData.MissionInfo bestInfo = Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.BEST][nowBestLevel];
				if(score >= bestInfo.condition){
					setMissionData(GameData.MISSION_TYPE.BEST,bestData.level,bestData.count+1);
				}
			}
		}
		
		MissionData modeData = getMissionData(GameData.MISSION_TYPE.MODE);
		int nowModeLevel = modeData.level;
		// A MODE mission counts only when the run's mode matches the mode required at the current
		// level.
		if(nowModeLevel < Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.MODE].Count){
			GameData.MissionInfo modeInfo = Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.MODE][nowModeLevel];
			if(modeInfo.modeID == modeID){
				
				if(modeID == GameData.MODE_ID.TIME_ATTACK){
					// Time attack ignores the score argument. It scales the start time by 100 and
					// truncates it, so 12.345 becomes 1234. The run counts when timeModeCount is 0
					// or less and that value is at most the condition.
					int nowScore = (int)(Singleton<GameData>.Instance.timeModeStartTime*100);
					if(Singleton<GameData>.Instance.timeModeCount <= 0 && nowScore <= modeInfo.condition){
						setMissionData(GameData.MISSION_TYPE.MODE,modeData.level,modeData.count+1);
					}
				}
				else if(modeID == GameData.MODE_ID.WAVE){
					if(score >= modeInfo.condition){
						setMissionData(GameData.MISSION_TYPE.MODE,modeData.level,modeData.count+1);
					}
				}
				else if(modeID == GameData.MODE_ID.MEGAVOLT){
					if(score >= modeInfo.condition){
						setMissionData(GameData.MISSION_TYPE.MODE,modeData.level,modeData.count+1);
					}
				}
			}
		}

		//mission pvp win
		if(Singleton<GameData>.Instance.isWinPvp) {
			MissionData pvp = getMissionData(GameData.MISSION_TYPE.PVP_WIN);
			setMissionData(GameData.MISSION_TYPE.PVP_WIN, pvp.level, pvp.count+1);
			// Clears the win flag after counting it, so the next call does not count the same win
			// again.
			Singleton<GameData>.Instance.isWinPvp = false;
		}

		// A single commit covers every setMissionData call above.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_LEVEL,Singleton<SaveData>.Instance.getDictionaryToString(_missionLevelDictionary));
		Singleton<SaveData>.Instance.updateSaveData();

		checkIsCompleteMission();
	}
	
	/// <summary>
	/// Sets three flags for the daily, weekly and level-mission badges, turns the shared main and
	/// over badges on if any flag is set, and passes each flag to its own tab in MissionManager.
	/// </summary>
	public void checkIsCompleteMission()
	{
		
		bool isCompleteLevelMission = false;
		bool isCompleteDaily = false;
		bool isCompleteWeekly = false;
		
		// A finished daily set shows a badge only while its reward has not been collected.
		if(!isGetDailyMissionReward && isCompleteDailyMission()){
			isCompleteDaily = true;
		}
		
		foreach(KeyValuePair<GameData.MISSION_TYPE,string> k in _missionLevelDictionary){
			// CHAR_TOTAL is skipped and never lights the level badge.
			if(k.Key == GameData.MISSION_TYPE.CHAR_TOTAL){
				continue;
			}

			MissionData missionData = getMissionData(k.Key);
			int level = missionData.level;
			int count = missionData.count;
			// "level + 1 <= Count" is the same as "level < Count", so a mission already at its
			// last level is not checked. For example, with three levels and level 3, it is
			// skipped.
			if(level + 1 <= Singleton<GameData>.Instance.MissionPath[k.Key].Count ){
				int missionCount = Singleton<GameData>.Instance.MissionPath[k.Key][level].count;
				if(count >= missionCount){
					isCompleteLevelMission = true;
					break;
				}
			}
		}

		// When every weekly character is unlocked, no weekly badge shows. Otherwise the badge
		// shows if an entry's condition has been reached but its reward is not yet claimed.
		if(getIsAllClearWeeklyMission()){
			isCompleteWeekly = false;
		}
		else{
			List<WeeklyMissionData> weeklyMissionDataList = getWeeklyMissionData();
			for(int i=0;i<weeklyMissionDataList.Count;i++){
				if(weeklyItemCount >= weeklyMissionDataList[i].condition){
					  if(weeklyMissionDataList[i].isGetReward == false)
						isCompleteWeekly = true;
				}
			}
		}

		if(isCompleteLevelMission || isCompleteDaily || isCompleteWeekly){
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().mainMissionComplete.SetActive(true);
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().overMissionComplete.SetActive(true);
		}
		else{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().mainMissionComplete.SetActive(false);
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().overMissionComplete.SetActive(false);
		}
		
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().activeMissionNew(isCompleteDaily,GameData.MAIN_MISSION_TYPE.DAILY);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().activeMissionNew(isCompleteWeekly,GameData.MAIN_MISSION_TYPE.WEEKLY);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().activeMissionNew(isCompleteLevelMission,GameData.MAIN_MISSION_TYPE.LEVEL);
	}


	/// <summary>
	/// Writing "1/0" marks the pet as owned and resets its count to zero, even if the pet was owned
	/// before.
	/// </summary>
	public void updatePetUnlock(GameData.PET_ID petID)
	{	
		_petDictionary[petID] = "1/0";
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET,Singleton<SaveData>.Instance.getDictionaryToString(_petDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Marks the map as owned and sets isActive on the characters linked to that map in GameData's
	/// CharacterPath. Those flags are not written by this method. Pass false for isSaveUpdate to
	/// batch the save, as updateItemData does.
	/// </summary>
	public void updateMapUnlock(GameData.MAP_ID mapID, bool isSaveUpdate = true)
	{
		_mapDictionary[mapID] = true;
		
		switch(mapID)
		{
		case GameData.MAP_ID.MAP_JUNGLE:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_HUNTER].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SORCERER].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_SPACECITY:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SPACECOP].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ALIEN].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_CYBORG].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_TOWER:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WIZARD].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_KNIGHT].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_PRINCESS].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_TREE:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_TROUBADO].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WITCH].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_CANDY:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_CUPID].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_TOMBOY].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_CEMETERY:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ZOMBIE].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_MUMMY].isActive = true;
			break;
			
		case GameData.MAP_ID.MAP_CHINA:
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_CHINESEFAIRY].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_XIAN].isActive = true;
			break;
		}
		
		if(isSaveUpdate){
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_MAP,Singleton<SaveData>.Instance.getDictionaryToString(_mapDictionary));
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}
	
	
	/// <summary>
	/// Parses a "flag/count" entry. For example, "1/250" gives an owned pet with count 250. A first
	/// part other than 1, including text that does not parse, gives false.
	/// </summary>
	public PetInfo getPetInfo(GameData.PET_ID petID)
	{
		int isGetPet = 0;
		int petCount = 0;
		string str = _petDictionary[petID];
		string isGetPetStr = str.Substring(0,str.IndexOf("/"));
		string petCountStr = str.Substring(str.IndexOf("/")+1);
		
		int.TryParse(isGetPetStr, out isGetPet);
		int.TryParse(petCountStr, out petCount);
		
		bool isGet = false;
		if(isGetPet == 1){
			isGet = true;
		}
		
		return new PetInfo(isGet,petCount);
	}
	
	/// <summary>
	/// Persists the bonus dictionary. Callers change bonusDictionary first and then call this to
	/// commit it.
	/// </summary>
	public void updateBonusItemList()
	{
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_ITEM,Singleton<SaveData>.Instance.getDictionaryToString(_bonusDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Sets the count and the owned flag together, then commits the pet dictionary.
	/// </summary>
	public void updatePetCount(GameData.PET_ID petID, int count)
	{	
		_petDictionary[petID] = "1/"+count;

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET,Singleton<SaveData>.Instance.getDictionaryToString(_petDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Converts the stored count into a level by going through the evolution thresholds from
	/// g_mapPetInfo and subtracting each one that is met. For example, with [10,20,30] and a count
	/// of 35, 10 is met (level 2, 25 left), then 20 is met (level 3, 5 left), and 30 is not, so the
	/// result is level 3. The loop keeps going after a missed threshold.
	/// </summary>
	public int getPetLevel(GameData.PET_ID petID)
	{
		int level = 1;
		int count = getPetInfo(petID).count;
		List<int> evolutionList = Singleton<GameData>.Instance.g_mapPetInfo[petID].evolutionList;

		for(int i=0;i<evolutionList.Count;i++){
			if(count >= evolutionList[i])
			{
				level++;
				count -= evolutionList[i];
			}
		}

		if(level > evolutionList.Count+1)
		{
			level = evolutionList.Count+1;
		}
		
		return level;
	}
	
	/// <summary>
	/// The character is marked as owned before updateNextRandomCharacter runs, because that method
	/// counts owned characters. Its staged values are committed by this method's updateSaveData.
	/// </summary>
	public void updateCharUnlock(GameData.CHAR_ID charID)
	{
		_charDictionary[charID] = true;
		updateNextRandomCharacter();
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_CHARACTER,Singleton<SaveData>.Instance.getDictionaryToString(_charDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// Picks a new target only when none is set and fewer characters are in randomCharacterList
	/// than owned visible ones. For example, 5 owned and 3 listed leads to a pick. The values are
	/// staged but not committed, so the caller must call updateSaveData.
	/// </summary>
	public void updateNextRandomCharacter()
	{
		int haveCharAmount = Singleton<UserData>.Instance.getHaveCharacterAmount();
		int randomCharAmount = Singleton<UserData>.Instance.randomCharacterList.Count;
		if(randomNextCharacter == null){
			if(randomCharAmount < haveCharAmount){
				GameData.CHAR_ID newCharID = Singleton<GameData>.Instance.getRandomNextCharacter();

				randomNextCharacter = newCharID;
				randomTotalCount = 0;
				// ToString on the nullable enum stores the enum member's name, not its number.
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER,randomNextCharacter.ToString());
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT,randomTotalCount.ToString());
			}
		}
	}

	/// <summary>
	/// Adds the skin index only if it is not already listed, then commits the skin lists. The
	/// character's list must already exist.
	/// </summary>
	public void updateSkinUnlock(GameData.CHAR_ID charID, int skinIndex)
	{
		if(!(_charSkinIsUnlockDictionary[charID].Contains(skinIndex))){
			_charSkinIsUnlockDictionary[charID].Add(skinIndex);
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_ISUNLOCK,Singleton<SaveData>.Instance.getDictionaryToString(_charSkinIsUnlockDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	public void updateSkinSelect(GameData.CHAR_ID charID, int skinIndex)
	{
		_charSkinSelectDictionary[charID] = skinIndex;

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_SELECT,Singleton<SaveData>.Instance.getDictionaryToString(_charSkinSelectDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// This and the gem, incentive and score methods below only persist a field. Callers change the
	/// field first and then call the matching method.
	/// </summary>
	public void updateCoinCount()
	{
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT,coinCount.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	public void updateGemCount()
	{
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GEM_COUNT,gemCount.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}

	public void updateCoinIncentive(){
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_INCENTIVE, coinIncentive.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}

	public void updateTapjoyIncentive(){
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TAPJOY_INCENTIVE, tapjoyIncentive.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}

	public void updateValuePotionIncentive(){
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VALUEPOTION_INCENTIVE, valuepotionIncentive.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	
	public void updateTotalScore()
	{
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE,Singleton<UserData>.Instance.TotalScore.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	public void updateBestScore()
	{
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE,Singleton<UserData>.Instance.BestScore.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	public void updateHardScore()
	{
	}
	
	/// <summary>
	/// Sets the flag to true and stages the icon dictionary. Passing false leaves it staged until a
	/// later updateSaveData call commits it.
	/// </summary>
	public void updateIconNew(GameData.ICON_ID iconID, bool isUpdateSaveData = true)
	{
		_iconDictionary[iconID] = true;
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ICON_NEW,Singleton<SaveData>.Instance.getDictionaryToString(_iconDictionary));
		if(isUpdateSaveData){
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}
	
	/// <summary>
	/// Works like updateIconNew but stores the given on or off value.
	/// </summary>
	public void updateOnOff(GameData.ONOFF_ID onOffID, bool isOn, bool isUpdateSaveData = true)
	{
		_onOffDictionary[onOffID] = isOn;
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ONOFF,Singleton<SaveData>.Instance.getDictionaryToString(_onOffDictionary));
		if(isUpdateSaveData){
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}

	/// <summary>
	/// Unlike the two methods above, the save flag here has no default and must be passed.
	/// </summary>
	public void updateInteger(GameData.INTEGER_ID integerID, int integerNum, bool isUpdateSaveData)
	{
		_integerDictionary[integerID] = integerNum;

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.INTEGER,Singleton<SaveData>.Instance.getDictionaryToString(_integerDictionary));
		
		if(isUpdateSaveData){
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}

	/// <summary>
	/// Increments with ++ on the indexer, so the type must already be a key.
	/// updateInitIsShowFeatured makes sure every type is present.
	/// </summary>
	public void updateIsShowFeatured(GameData.FEATURED_TYPE type)
	{
		_isShowFeaturedDictionary[type]++;
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_SHOW_FEATURED,Singleton<SaveData>.Instance.getDictionaryToString(_isShowFeaturedDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// Sets every FEATURED_TYPE to 0, creating missing keys, and commits the result.
	/// </summary>
	public void updateInitIsShowFeatured()
	{
		foreach(GameData.FEATURED_TYPE k in System.Enum.GetValues(typeof(GameData.FEATURED_TYPE))){
			_isShowFeaturedDictionary[k] = 0;
		}
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_SHOW_FEATURED,Singleton<SaveData>.Instance.getDictionaryToString(_isShowFeaturedDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// Requires the type to be a key already, because ++ reads the current value first.
	/// </summary>
	public void updateFeaturedCount(GameData.FEATURED_TYPE type)
	{
		_featuredCountDictionary[type]++;
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.FEATURED_COUNT,Singleton<SaveData>.Instance.getDictionaryToString(_featuredCountDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Checks whether GameData defines the character, not whether the player owns it.
	/// </summary>
	public bool existCharacter(GameData.CHAR_ID charID)
	{
		if(!Singleton<GameData>.Instance.CharacterPath.ContainsKey(charID)){
			return false;
		}
		return true;
	}

	/// <summary>
	/// Resets mission strings to "0/0" only for keys already present and adds no new keys. Both
	/// mission character IDs go back to CHAR_SALESMAN and are saved as integer text.
	/// </summary>
	public void initMission()
	{
		foreach(GameData.MISSION_TYPE k in System.Enum.GetValues(typeof(GameData.MISSION_TYPE))){
			if(_missionLevelDictionary.ContainsKey(k)){
				_missionLevelDictionary[k] = "0/0";
			}
		}
		
		_missionPvpCharacterID = GameData.CHAR_ID.CHAR_SALESMAN;
		_missionTotalCharacterID = GameData.CHAR_ID.CHAR_SALESMAN;
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_PVP_CHAR_ID,Convert.ToInt32(_missionPvpCharacterID).ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_TOTAL_CHAR_ID,Convert.ToInt32(_missionTotalCharacterID).ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_LEVEL,Singleton<SaveData>.Instance.getDictionaryToString(_missionLevelDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Matches daily entries by character. Each changed entry goes through setDailyMissionData,
	/// which commits the whole list, so several matches for one character cause several writes.
	/// </summary>
	public void updateDailyMissionCount(GameData.CHAR_ID charID, int score)
	{
		
		Debug.Log("UPDATE DAILY MISSION CHARACTER = "+charID +"   SCORE = "+score);
		List<DailyMissionData> dataList = getDailyMissionData();
		for(int i=0;i<dataList.Count;i++){
			DailyMissionData data = dataList[i];
			// BEST missions count runs whose score reaches the condition; every other type adds
			// the score itself. count can grow past maxCount, and completion checks use count >=
			// maxCount.
			if(data.charID == charID){
				GameData.DAILY_MISSION_TYPE type = data.type;
				int condition = data.condition;
				int cnt = data.count;
				int maxCnt = data.maxCount;
				if(type == GameData.DAILY_MISSION_TYPE.BEST){
					if(score >= condition){
						cnt++;
						setDailyMissionData(i,type,charID,condition,cnt,maxCnt);
					}
				}
				else{
					cnt += score;
					setDailyMissionData(i,type,charID,condition,cnt,maxCnt);
				}
			}
		}
	}

	/// <summary>
	/// Saves only nowcount and iscomplete for each character, keyed by character.
	/// loadCharacterMissionDataList rebuilds the remaining fields from GameData's templates.
	/// </summary>
	public void updateCharacterMissionDataList()
	{
		Dictionary<GameData.CHAR_ID,string> saveDictionary = new Dictionary<GameData.CHAR_ID, string>();
		foreach(KeyValuePair<GameData.CHAR_ID,CharacterMissionData> k in characterMissionDataList)
		{
			JsonData data = new JsonData();
			data["nowcount"] = k.Value.nowCount;
			data["iscomplete"] = k.Value.isComplete;
			saveDictionary[k.Key] = data.ToJson();
		}

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_CHARACTER,Singleton<SaveData>.Instance.getDictionaryToString(saveDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <summary>
	/// Only characters unlocked with GOLD get a character mission. An existing entry is kept, so
	/// its progress is not reset. A character with no mission template is logged and skipped.
	/// </summary>
	public void addCharcterMissionData(GameData.CHAR_ID charID)
	{
		if(Singleton<GameData>.Instance.CharacterPath[charID].unlockType != GameData.UNLOCK_TYPE.GOLD){
			return;
		}
		if(!characterMissionDataList.ContainsKey(charID)){
			CharacterMissionData data = Singleton<GameData>.Instance.getCharacterMissionInfo(charID);
			if(data == null){
				Debug.Log("ADD CHARCTER MISSION IS NULL = "+charID);
				return;
			}
			characterMissionDataList[charID] = data;
		}
	}

	/// <summary>
	/// Returns a new list of the four dragon characters on each call, so callers can change it
	/// without affecting later results.
	/// </summary>
	public List<GameData.CHAR_ID> getDragonCharacterList()
	{
		return new List<GameData.CHAR_ID>(){
			GameData.CHAR_ID.CHAR_REDDRAGON,
			GameData.CHAR_ID.CHAR_BLUEDRAGON,
			GameData.CHAR_ID.CHAR_MOUNTAINDRAGON,
			GameData.CHAR_ID.CHAR_FLOWERDRAGON
		};
	}

	/// <summary>
	/// Returns true only when all four dragons are unlocked. The loop does not stop early, but any
	/// locked dragon makes the result false.
	/// </summary>
	public bool getIsAllClearDragonMode()
	{
		bool flag = true;
		List<GameData.CHAR_ID> dragonList = getDragonCharacterList();
		for(int i=0;i<dragonList.Count;i++){
			if(!Singleton<GameData>.Instance.getIsUnlockCharacter(dragonList[i])){
				flag = false;
			}
		}

		return flag;
	}
}
