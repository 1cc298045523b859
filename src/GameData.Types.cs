/*
 * Declares the nested data types of the GameData singleton: enums for characters, stage music,
 * analytics events and mission kinds, and small holder classes and structs that their constructors
 * fill in. The character, skin and pet holders expand one base name into a set of animation,
 * sprite and icon names using fixed prefixes and suffixes. A few getters (random character, groom,
 * bride and the pet animations) instead pick a name each time they are read, from current UserData
 * or GameData state. Localized names are appended in language order and read back with
 * LanguageMgr's language index, so those lists must be filled before any getNameText call. Prices
 * that come with a sale percent are discounted once, in the constructor.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> {
	/// <summary>
	/// Members take implicit values counting up from 0 in declaration order, so inserting or
	/// removing one shifts the value of every member after it. Any integer already stored from this
	/// enum would then map to a different character. CHAR_MAX equals the number of members declared
	/// before it.
	/// </summary>
	public enum CHAR_ID {
		CHAR_SALESMAN,
		CHAR_CHEERLEADER,
		CHAR_SHERIFF,
		CHAR_BOXER,
		CHAR_TENNIS,
		CHAR_VAMPIRE,
		CHAR_TAEKWONDO,
		CHAR_BUNNY,
		CHAR_PLUMBER,
		CHAR_RAPPER,
		CHAR_SALESWOMAN,
		CHAR_NUTCRACKER,
		CHAR_DELIVERY,
		CHAR_ELF,
		CHAR_ZEUS,
		CHAR_BEAR,
		CHAR_RUNNER,
		CHAR_SPACE,
		CHAR_SKELETON,
		CHAR_EXPLORER,
		CHAR_BALLERINA,
		CHAR_KUNGFU,
		CHAR_SPECIAL,
		CHAR_MAGICIAN,
		CHAR_PRINCESS,
		CHAR_HUNTER,
		CHAR_CYBORG,
		CHAR_WITCH,
		CHAR_WOLFGIRL,
		CHAR_FOOTBALL,
		CHAR_MUAYTHAI,
		CHAR_RHYTHMIC,
		CHAR_KNIGHT,
		CHAR_ALIEN,
		CHAR_TROUBADO,
		CHAR_TOMBOY,
		CHAR_CUPID,
		CHAR_SORCERER,
		CHAR_SPACECOP,
		CHAR_WIZARD,
		CHAR_SWORDMAN,
		CHAR_SANTA,
		CHAR_SURFER,
		CHAR_VOLLEYBALL,
		CHAR_SECRETAGENT,
		CHAR_FRANKENSTEIN,
		CHAR_MUMMY,
		CHAR_ZOMBIE,
		CHAR_BILLIONAIRE,
		CHAR_BGIRL,
		CHAR_GLADIATOR,
		CHAR_MADSCIENTIST,
		CHAR_HULA,
		CHAR_PIZZA,
		CHAR_FIREFIGHTER,
		CHAR_CAPOEIRA,
		CHAR_CHEF,
		CHAR_PAINTER,
		CHAR_ROCKER,
		CHAR_NURSE,
		CHAR_BODYBUILDER,
		CHAR_YOGA,
		CHAR_RACINGDRIVER,
		CHAR_VIKING,
		CHAR_SKATING,
		CHAR_MOUNTAINEER,
		CHAR_LUMBERJACK,
		CHAR_STEWARDESS,
		CHAR_WRESTLERS,
		CHAR_ANIMAL,
        CHAR_CONDUCTING,
        CHAR_SNOWMAN,
        CHAR_MINER,
        CHAR_ESKIMO,
        CHAR_KENDO,
        CHAR_IDOL,
        CHAR_PHARAOH,
        CHAR_MISCHIEVOUSBOY,
        CHAR_WEIGHTLIFTING,
        CHAR_SAILOR,
        CHAR_DEVIL,
        CHAR_PRIMITIVEMAN,
        CHAR_ICEHOCKEY,
        CHAR_KARATE,
        CHAR_GUANYU,
        CHAR_ZHANGFEI,
        CHAR_DIAOCHAN,
        CHAR_XIAN,
        CHAR_CHINESEFAIRY,
        CHAR_HERMES,
        CHAR_ATHENA,
        CHAR_HADES,
        CHAR_POSEIDON,
        CHAR_GRIMREAPER,
        CHAR_GHOST,
        CHAR_PUPPET,
        CHAR_PROGAMER,
        CHAR_SOLARDEITY,
        CHAR_WELDER,
        CHAR_INVISIBLE,
        CHAR_WEATHERMASTER,
        CHAR_PSYCHOKINESIS,
        CHAR_WEREWOLF,
        CHAR_OFFICER,
        CHAR_WINEMAKER,
        CHAR_ARCHER,
        CHAR_GYMNAST,
        CHAR_SWIMMER,
        CHAR_SWORDSMEN,
        CHAR_MEDUSA,
        CHAR_CENTAUR,
        CHAR_ENT,
        CHAR_SUNWUKONG,
        CHAR_ASSASSIN,
        CHAR_MERMAIDPRINCE,
        CHAR_MARATHONRUNNER,
        CHAR_EXORCIST,
        CHAR_MONK,
        CHAR_SKATEBOARDER,
        CHAR_CYCLIST,
        CHAR_INLINE,
        CHAR_MECHANICAL,
        CHAR_FORTUNETELLER,
        CHAR_JOUSTER,
        CHAR_BASKETBALL,
        CHAR_PILOT,
		CHAR_RANDOM,
		CHAR_BLACKSMITH,
		CHAR_SCULPTOR,
		CHAR_DRAGONRIDER,
		CHAR_MAGICALGIRL,
		CHAR_RANDOMCHARACTER,
		CHAR_BUTLER,
		CHAR_SEABEDEXPLORER,
		CHAR_SOCCER,
		CHAR_HAIRDRESSER,
		CHAR_FISHERMAN,
		CHAR_FENCER,
		CHAR_ADMIRAL,
		CHAR_ELEMENTALIST,
		CHAR_MECHANIC,
		CHAR_ICEQUEEN,
		CHAR_MODEL,
		CHAR_SKIER,
		CHAR_FIGHTER,
		CHAR_JUGGLER,
		CHAR_SUMO,
		CHAR_GARDNER,
		CHAR_DOKKAEBI,
		CHAR_CATGIRL,
		CHAR_FLORIST,
		CHAR_CATCHER,
		CHAR_GROOM,
		CHAR_BRIDE,
		CHAR_ORC,
		CHAR_TROLL,
		CHAR_FAIRY,
		CHAR_KID,
		CHAR_TINWOODMAN,
		CHAR_DOROTHY,
		CHAR_COWARDLYLION,
		CHAR_HOLMES,
		CHAR_CLIENT,
		CHAR_LESTRADE,
		CHAR_REDDRAGON,
		CHAR_BLUEDRAGON,
		CHAR_FALLENANGEL,
		CHAR_GOLFER,
		CHAR_CADDY,
		CHAR_MOUNTAINDRAGON,
		CHAR_SKELETONKING,
		CHAR_SPHINX,
		CHAR_MOAI,
		CHAR_JESTER,
		CHAR_FLOWERDRAGON,
		CHAR_NON,
		CHAR_MAX
	}

	/// <summary>
	/// Values run from 0 to 4 in the order written.
	/// </summary>
	public enum BONUS_TYPE {
		B,
		O,
		N,
		U,
		S
	}

	/// <summary>
	/// Immutable after construction, since every field is private and exposed only through a
	/// getter.
	/// </summary>
	public class StageModeInfo {
		private int _level;
		private CHAR_ID _charID;
		private MODE_STAGE_TYPE _type;
		private int _condition1;
		private float _condition2;
		private float _condition3;
		private float _condition4;
		private float _upSpeed;

		/// <summary>
		/// The parameter order (type before charID) differs from the field order, so positional
		/// calls must follow this signature. diffSpeed is not stored. It only sets the band around
		/// condition2.
		/// </summary>
		public StageModeInfo(int level, MODE_STAGE_TYPE type, CHAR_ID charID, int condition1, float condition2, float diffSpeed = 0.005f, float upSpeed = 0.001f) {
			_level = level;
			_charID = charID;
			_type = type;
			_condition1 = condition1;
			_condition2 = condition2;
			// Example with the defaults: condition2 = 0.1 gives condition3 = 0.095 and condition4
			// = 0.105. A larger diffSpeed widens the band symmetrically.
			_condition3 = condition2 - diffSpeed;
			_condition4 = condition2 + diffSpeed;
			_upSpeed = upSpeed;
		}

		public int level {
			get {
				return _level;
			}
		}

		public CHAR_ID charID {
			get {
				return _charID;
			}
		}

		public MODE_STAGE_TYPE type {
			get {
				return _type;
			}
		}

		public int condition1 {
			get {
				return _condition1;
			}
		}

		public float condition2 {
			get {
				return _condition2;
			}
		}

		public float condition3 {
			get {
				return _condition3;
			}
		}

		public float condition4 {
			get {
				return _condition4;
			}
		}

		public float upSpeed {
			get {
				return _upSpeed;
			}
		}
	}

	public enum BUTTON_ATLAS {
		FIRST,
		SECOND,
		THIRD,
		FOURTH
	}

	/// <summary>
	/// STOP is member 0, so it is also the value of default(BGM_TYPE).
	/// </summary>
	public enum BGM_TYPE {
		STOP,
		MAIN,
		HARD,
        CHINA,
        WINTER
	}

	/// <summary>
	/// The lowercase member names are the exact text ToString returns, so renaming a member changes
	/// that text as well.
	/// </summary>
	public enum ANALYTICS_TOUCH_TYPE {
		gacha
	}

	public enum ANALYTICS_ERROR {
		file_open,
		save_error,
		load_error
	}

	public enum ANALYTICS_OPEN_POPUP {
		COIN_SHOP,
		GEM_SHOP
	}

	public enum ANALYTICS_SHARE {
		share_status_title,
		share_status_total,
		share_status_best,
		share_bestscore
	}

	public enum ANALYTICS_SHOP_OPEN {
		main,
		character,
		pet,
		map,
		mode,
		gacha,
		pvp,
		play
	}

	/// <summary>
	/// Members are ordinal, so adding an entry anywhere but the end renumbers every entry after it.
	/// </summary>
	public enum ANALYTICS_USE_COIN {
        char_plumber,
        char_rapper,
        char_saleswoman,
        char_nutcracker,
        char_delivery,
        char_elf,
        char_zeus,
        char_bear,
        char_runner,
        char_space,
        char_skeleton,
        char_explorer,
        char_ballerina,
        char_kungfu,
        char_special,
        char_magician,
        char_princess,
        char_hunter,
        char_cyborg,
        char_witch,
        char_wolfgirl,
        char_football,
        char_muaythai,
        char_rhythmic,
        char_knight,
        char_alien,
        char_troubado,
        char_tomboy,
        char_cupid,
        char_sorcerer,
        char_spacecop,
        char_wizard,
        char_swordman,
        char_santa,
        char_surfer,
        char_volleyball,
        char_secretagent,
        char_frankenstein,
        char_mummy,
        char_zombie,
        char_billionaire,
        char_bgirl,
        char_gladiator,
        char_madscientist,
        char_hula,
        char_pizza,
        char_firefighter,
        char_capoeira,
        char_chef,
        char_painter,
        char_rocker,
        char_nurse,
        char_bodybuilder,
        char_yoga,
        char_racingdriver,
        char_mountaineer,
        char_lumberjack,
        char_wrestlers,
        char_animal,
        char_conducting,
        char_snowman,
        char_miner,
        char_eskimo,
        char_kendo,
        pet_dog,
        pet_cat,
        pet_pig,
        pet_penguin,
        pet_flower,
        pet_gorilla,
        pet_snail,
        pet_parrot,
        pet_tuna,
        pet_rabbit,
        pet_dinosaur,
        pet_robot,
        pet_chameleon,
        pet_tree,
        pet_kangaroo,
        pet_scarecrow,
        pet_frog,
        pet_mole,
        pet_seal,
        pet_crocodile,
        pet_flyingsquirrel,
        pet_blowfish,
        pet_genie,
        pet_fox,
        pet_rudolph,
        pet_wolf,
        pet_donkey,
        pet_polarbear,
        map_jungle,
        map_spacecity,
        map_tower,
        map_tree,
        map_candy,
        map_cemetery,
		elevator_400f,//엘리베이터 400층
		elevator_500f,//엘리베이터 500층
	}

	public enum ANALYTICS_USE_COIN_TYPE {
		coin_character,
		coin_pet,
		coin_map,
		coin_elevator,
		coin_hardmode,
		coin_gacha,
		coin_character_gacha,
        coin_dragon_mode
	}

	/// <summary>
	/// Names are kept exactly as written, including their spelling, because ToString returns them
	/// unchanged.
	/// </summary>
	public enum ANALYTICS_USE_GEM {
		coin_1500,
		coin_3700,
		coin_9900,
		skin_business2,
		skin_business3,
		skin_boxer2,
		skin_boxer3,
		skin_suffer2,
		skin_secret2,
		skin_franken2,
		skin_pizza2,
		skin_rapper2,
		skin_zeus2,
		skin_bear2,
		skin_ballerina2,
		skin_special2,
		skin_alien2,
		skin_knight2,
		skin_knight3,
		shop_animal,
		feature_animal,
		shop_goldpig,
		feature_goldpig,
		skin_wolfgirl2,
		skin_swordsmen2,
		skin_rapper3,
	}

	public enum ANALYTICS_PROMOTION {
		main_open,
		main_download,
		exit_download
	}

	public enum ANALYTICS_REVIVE_SECTION {
		HIGH,
		MIDDLE,
		LOW,
		REVIVE
	}

	public enum ANALYTICS_REVIVE_TYPE {
		OPEN_POPUP,
		USE_GEM,
		WATCH_VIDEO,
		USE_COIN,
	}

    /// <summary>
    /// The blank line splits the members visually only; numbering continues straight through, so
    /// CONDITION_BEST is 7 and CONDITION_CANDY is 8.
    /// </summary>
    public enum CHAR_CONDITION {
        CONDITION_KUNGFU,
        CONDITION_SPECIAL,
        CONDITION_MAGICAN,
        CONDITION_TOWER,
        CONDITION_JUNGLE,
        CONDITION_SPACECITY,
        CONDITION_TREE,

        CONDITION_BEST,

        CONDITION_CANDY,
        CONDITION_CEMETERY,
        CONDITION_CHINA
    }

    public enum CHARACTER_MISSION_REWARD {
        GOLD,
        GEM
    }

    /// <summary>
    /// Values are implicit ordinals, so the Korean notes describe each member but do not fix its
    /// number.
    /// </summary>
    public enum CHARACTER_MISSION_TYPE {

        BEST,            //최고기록
        TIME_BEST,       //최고기록(타임어택)
        WAVE_BEST,       //최고기록(웨이브)
        VOLT_BEST,       //최고기록(볼트)
        HARD_BEST,      //최고기록(하드모드)
        RELAY_BEST,    //최고기록(릴레이)
        SET_SCORE,    //특정캐릭점수획득
        SET_TIME_SCORE,    //특정캐릭점수획득(타임)
        SET_VOLT_SCORE,    //특정캐릭점수획득(볼트)
        SET_WAVE_SCORE,    //특정캐릭점수획득(웨이브)
        SET_HARD_SCORE,    //특정캐릭점수획득(하드)
        PVP_WIN,            //PVP승리
        TRANSFORM,            //변신 획득
        TOTAL,            //전체누적
        WAVE_TOTAL,            //전체누적(영차)
        THIEF_TOTAL,            //전체누적(해적)
        VOLT_TOTAL,            //전체누적(볼트)
        HARD_TOTAL,            //전체누적(하드)
        RELAY_TOTAL,            //전체누적(릴레이)
        TIME_TOTAL,            //전체누적(타임어택)

        JUNGLE_TOTAL,            //전체누적(정글)
        SPACE_TOTAL,            //전체누적(스페이스)
        TOWER_TOTAL,            //전체누적(타워)
        TREE_TOTAL,            //전체누적(트리)
        CANDY_TOTAL,            //전체누적(캔디)
        CEMETERY_TOTAL,            //전체누적(공동묘지)
        CHINA_TOTAL,        //전체누적(차이나)
    }

	/// <summary>
	/// Each skin owns a separate CharacterAniName, built from the skin name rather than the
	/// character's base name. isActive starts true for every skin.
	/// </summary>
	public class CharacterSkinInfo {
		public CharacterAniName aniName;
		public UNLOCK_TYPE unlockType;
		public int unlockCount;

		public bool isActive;

		public CharacterSkinInfo(CHAR_ID charID, string _skinName, UNLOCK_TYPE _unlockType, int _unlockCount, bool isNewEffect = false) {
			// isNewEffect is passed through, so a skin can use name-derived effects while its
			// character uses the FileNameMgr ones, or the other way round.
			aniName = new CharacterAniName(charID, _skinName, isNewEffect);
			unlockType = _unlockType;
			unlockCount = _unlockCount;

			isActive = true;
		}

		/// <summary>
		/// Appends without clearing, so a second call adds entries after the first set. Arguments
		/// must come in language-index order to match what getNameText reads.
		/// </summary>
		public void setNameText (params string[] names) {
			for (int i = 0; i < names.Length; ++i) {
				aniName.nameTextList.Add(names[i]);
			}
		}
	}

	/// <summary>
	/// Expands one base name into every resource name a character needs. The idle and icon getters
	/// can override these names for specific CHAR_IDs.
	/// </summary>
	public class CharacterAniName {
		public string aniLock;
		private string _aniIdle;
        public string aniDrop;
        public string aniLeft;
        public string aniRight;
        public string charName;
		public string charPopup;
		public string charPopupTitle;
		public string sprDrop;
		private string _iconName;
		private string _iconNameOff;
		public string bestName;

		public string turnEffectName;
		public string moveEffectName;
		public string speedEffectName;

		public string name;

		private CHAR_ID _charID;
		public List<string> nameTextList = new List<string> ();

		/// <summary>
		/// Example: _name "knight" gives aniLock "knight_lock", charPopup
		/// "character_knight_idle_1", sprDrop "knight_drop_hp", iconName "ui_icon_knight" and
		/// bestName "ui_best_knight".
		/// </summary>
		public CharacterAniName(CHAR_ID charID, string _name, bool isNewEffect = false) {
			_charID = charID;

			aniLock = _name + "_lock";
			_aniIdle = _name + "_idle";
            aniDrop = _name + "_drop";
            aniLeft = _name + "_left";
            aniRight = _name + "_right";

            charName = _name;
			charPopup = "character_" + _name + "_idle_1";
			charPopupTitle = "character_" + _name + "_title";
			sprDrop = _name + "_drop_hp";
			_iconName = "ui_icon_" + _name;
			_iconNameOff = "ui_icon_off_" + _name;
			bestName = "ui_best_" + _name;

			// With isNewEffect the three effect names come from the base name, such as
			// "effect_knight_turn". Otherwise FileNameMgr chooses them from charID, so two skins
			// of one character would share those effects.
			if (isNewEffect) {
				turnEffectName = "effect_" + _name + "_turn";
				moveEffectName = "effect_" + _name + "_move";
				speedEffectName = "effect_" + _name + "_speed";
			}
			else {
				turnEffectName = FileNameMgr.getInstance().getCharTurnEffect(charID);
				moveEffectName = FileNameMgr.getInstance().getCharMoveEffect(charID);
				speedEffectName = FileNameMgr.getInstance().getCharSppedEffect(charID);
			}


			name = _name;
		}

		/// <summary>
		/// This is computed on every read rather than cached, so it follows UserData and unlock
		/// state at the moment it is used.
		/// </summary>
		public string aniIdle {
			get {
				// The random character has four idle looks chosen by how many entries
				// randomCharacterList holds. Example: a count of 57 fails the 100 test and passes
				// the 50 test, giving "random2_idle". A count of 9 gives "random_idle".
				if (_charID == CHAR_ID.CHAR_RANDOM) {
					string retStr = string.Empty;
					int cnt = Singleton<UserData>.Instance.randomCharacterList.Count;
					if (cnt >= 100)
						retStr = "random3_idle";
					else if (cnt >= 50)
						retStr = "random2_idle";
					else if (cnt >= 10)
						retStr = "random1_idle";
					else
						retStr = "random_idle";
					return retStr;
				}
				else if (_charID == CHAR_ID.CHAR_GROOM) {
					string retStr = string.Empty;
					if(Singleton<GameData>.Instance.getIsUnlockCharacter(CHAR_ID.CHAR_BRIDE)) {
						retStr = "groom_couple_idle";
					}
					else {
						retStr = "groom_single_idle";
					}
					return retStr;
				}
				else if (_charID == CHAR_ID.CHAR_BRIDE) {
					string retStr = string.Empty;
					if(Singleton<GameData>.Instance.getIsUnlockCharacter(CHAR_ID.CHAR_GROOM)) {
						retStr = "bride_couple_idle";
					}
					else {
						retStr = "bride_single_idle";
					}
					return retStr;
				}
				else
					return _aniIdle;
			}
			// A value set here is returned only for characters other than random, groom and bride,
			// because those three branches never read _aniIdle.
			set {
				_aniIdle = value;
			}
		}
		public string iconName {
			get {
				// Uses the same count thresholds as aniIdle (100, 50, 10), so the icon tier and
				// the idle tier always agree for one list size.
				if (_charID == CHAR_ID.CHAR_RANDOM) {
					string retStr = string.Empty;
					int cnt = Singleton<UserData>.Instance.randomCharacterList.Count;
					if (cnt >= 100)
						retStr = "ui_icon_random_3";
					else if (cnt >= 50)
						retStr = "ui_icon_random_2";
					else if (cnt >= 10)
						retStr = "ui_icon_random_1";
					else
						retStr = "ui_icon_random";
					return retStr;
				}
				else
					return _iconName;
			}
			set {
				_iconName = value;
			}
		}

		public string iconNameOff {
			get {
				// Thresholds match iconName. Under 10 entries the name returned is
				// "ui_icon_random", the same name iconName gives for that tier.
				if (_charID == CHAR_ID.CHAR_RANDOM) {
					string retStr = string.Empty;
					int cnt = Singleton<UserData>.Instance.randomCharacterList.Count;
					if (cnt >= 100)
						retStr = "ui_icon_off_random_3";
					else if (cnt >= 50)
						retStr = "ui_icon_off_random_2";
					else if (cnt >= 10)
						retStr = "ui_icon_off_random_1";
					else
						retStr = "ui_icon_random";
					return retStr;
				}
				else
					return _iconNameOff;
			}
			set {
				_iconNameOff = value;
			}
		}
		/// <summary>
		/// List indexing throws ArgumentOutOfRangeException when fewer names were added than the
		/// current language index needs.
		/// </summary>
		public string getNameText() {
			return nameTextList[Singleton<LanguageMgr>.Instance.getLanguageIndex()];
		}

	}

	/// <summary>
	/// Holds a character's catalog entry. Most fields are public and can be changed after
	/// construction, for example price and isActive.
	/// </summary>
	public class CharacterAniInfo {
		public string name;
		public CHAR_ID charID;
		public CharacterAniName aniName;
		public int BestCount;
		public int TotalCount;

		public int ConditionCount;

		public List<CharacterSkinInfo> skinList = new List<CharacterSkinInfo>();

		public int sequence;
		public UNLOCK_TYPE unlockType;
		public int price;
		public CHAR_SPECIAL_TYPE specialType;

		public float sale;

		public bool isActive;
		public int selectedSkinIndex;

		public CharacterAniInfo (CHAR_ID _charID,  
                                string _name, 
                                int _best, 
                                int _total, 
                                int _conditionCount, 
                                UNLOCK_TYPE _unlockType, 
                                int _price = 0,
                                CHAR_SPECIAL_TYPE _specialType = default(CHAR_SPECIAL_TYPE),
                                float _sale = 0
                                ) {
			charID = _charID;
			aniName = new CharacterAniName(_charID, _name);
			// Every character starts with one skin at index 0, built from its own base name, which
			// is what selectedSkinIndex 0 points to. Further skins therefore start at index 1.
			skinList.Add(new CharacterSkinInfo(_charID, _name, UNLOCK_TYPE.GEM, 0));
			name = _name;
			BestCount = _best;
			TotalCount = _total;
			ConditionCount = _conditionCount;
			unlockType = _unlockType;
            price = _price;
            specialType = _specialType;
			selectedSkinIndex = 0;
			sale = _sale;
            // The discount is a percent of the original price and is applied once. The int cast
            // truncates. Example: price 999 with sale 15 gives 999 * 0.15 = 149.85, cast to 149,
            // so the final price is 850. A sale of 100 gives 0. sale keeps the percent, not the
            // new price.
            if (_sale > 0) {
                price = price - (int)(price * (sale / 100f));
            }
			isActive = true;
		}

		/// <summary>
		/// Maps each required pet to an evolution count. Each character keeps its own dictionary
		/// instance.
		/// </summary>
		private Dictionary<PET_ID, int> _petConditionList = new Dictionary<PET_ID, int>();

		/// <summary>
		/// Dictionary.Add throws ArgumentException if the same petID is added twice.
		/// </summary>
		public void addPetCondition(PET_ID petID, int evolutionCount) {
			_petConditionList.Add(petID, evolutionCount);
		}

		/// <summary>
		/// Returns the live dictionary, not a copy, so a caller's changes affect this character.
		/// </summary>
		public Dictionary<PET_ID, int> getPetCondition() {
			return _petConditionList;
		}
	}

	public class MapAniInfo {
		public UNLOCK_TYPE unlockType;
		public int totalCount;
		public int price;
		public string name;
		public List<string> nameTextList = new List<string>();
		public float sale;
		/// <summary>
		/// The sale percent arrives as an int and is stored as a float. The discount rule matches
		/// CharacterAniInfo: price 500 with sale 30 gives 500 - 150 = 350.
		/// </summary>
		public MapAniInfo (UNLOCK_TYPE _unlockType, int _totalCount, int _price, string _name, int _sale = 0) {
			unlockType = _unlockType;
			totalCount = _totalCount;
			price = _price;
			name = _name;
			sale = _sale;
			if (_sale > 0) {
				price = price - (int)(price * (sale / 100f));
			}
		}
		/// <summary>
		/// Appends in language-index order, like the other setNameText methods. Repeated calls add
		/// more entries rather than replace the existing ones.
		/// </summary>
		public void setNameText(params string[] names) {
			for (int i = 0; i < names.Length; ++i) {
				nameTextList.Add(names[i]);
			}
		}
		public string getNameText() {
			return nameTextList[Singleton<LanguageMgr>.Instance.getLanguageIndex()];
		}
	}

	public class ItemInfo {
		public string name;
		public int condition;
		public ITEM_REWARD_TYPE rewardType;
		public CHAR_ID charReward;
		public int skinRewardIndex;
		public MAP_ID mapReward;
		public bool isHidden;
		public int conditionCount;
		public List<string> nameTextList = new List<string>();
		public List<string> lockTextList = new List<string>();

		/// <summary>
		/// Only the name, the hidden flag and the condition count are set here. condition,
		/// rewardType and the reward fields keep their default values until set.
		/// </summary>
		public ItemInfo(string _name, bool _isHidden = false, int _conditionCount = 0) {
			name = _name;
			isHidden = _isHidden;
			conditionCount = _conditionCount;
		}

		public void setNameText (params string[] names) {
			for (int i = 0; i < names.Length; ++i) {
				nameTextList.Add(names[i]);
			}
		}
		public void setLockNameText (params string[] names) {
			for (int i = 0; i < names.Length; ++i) {
				lockTextList.Add(names[i]);
			}
		}

		/// <summary>
		/// Leaves skinRewardIndex unchanged, so an earlier setSkinReward call's index survives on
		/// this item.
		/// </summary>
		public void setCharacterReward(CHAR_ID charID) {
			this.charReward = charID;
		}

		/// <summary>
		/// Sets both the character and the skin index, so one call fully describes a skin reward.
		/// </summary>
		public void setSkinReward(CHAR_ID charID, int skinIndex) {
			this.charReward = charID;
			this.skinRewardIndex = skinIndex;
		}

		public void setMapReward(MAP_ID mapID) {
			this.mapReward = mapID;
		}

		public string getNameText() {
			return nameTextList[Singleton<LanguageMgr>.Instance.getLanguageIndex()];
		}

		/// <summary>
		/// Reads lockTextList, which setLockNameText fills separately from nameTextList. Both lists
		/// need an entry at the current language index.
		/// </summary>
		public string getLockNameText() {
			return lockTextList[Singleton<LanguageMgr>.Instance.getLanguageIndex()];
		}
	}

	/// <summary>
	/// A struct, so assigning it copies both fields. Changing a copy leaves the stored one
	/// unchanged.
	/// </summary>
	public struct EvolutionInfo {
		public string iconName;
		public int count;
        public EvolutionInfo (int _count, string _iconName) {
			count = _count;
			iconName = _iconName;
		}
	}

	public class LevelInfo {
		public int level;
		public int restCount;
		public int maxCount;
		public LevelInfo(int _level, int _restCount, int _maxCount) {
			level = _level;
			restCount = _restCount;
			maxCount = _maxCount;
		}
	}

	public struct GoldPigItemInfo {
		public int itemPer;
		public int itemCount;
		public GoldPigItemInfo(int _itemPer, int _itemCount) {
			itemPer = _itemPer;
			itemCount = _itemCount;
		}
	}

	public struct BonusInfo {
		public int itemPer;
		public int itemCount;
		public int coinCount;
		public GameObject itemObj;
		/// <summary>
		/// A struct constructor has to assign every field, which is why itemObj is set to null even
		/// though it is not a parameter. Because BonusInfo is a value type, setting itemObj on a
		/// copy taken from a collection does not update the stored element.
		/// </summary>
		public BonusInfo(int _itemPer, int _itemCount, int _coinCount) {
			itemPer = _itemPer;
			itemCount = _itemCount;
			coinCount = _coinCount;
			itemObj = null;
		}
	}

	/// <summary>
	/// Every resource name starts with "Pet_", unlike character names. The idle, left and right
	/// names gain a numeric suffix for skin levels of 2 or higher.
	/// </summary>
	public class PetAniInfo {
		public PET_ID petID;
		public string aniLock;
		private string _idle;
		private string _left;
		private string _right;
		public string petName;
		public string petPopup;
		public string sprDrop;
		public string iconName;
		public string iconNameOff;
		public string name;
		public PET_UNLOCK_TYPE unlockType;
		public int price;

		public List<int> evolutionList;

		public List<string> nameTextList = new List<string>();

		/// <summary>
		/// evolutionList is stored as the same list object the caller passed, so later changes to
		/// that list show up here.
		/// </summary>
		public PetAniInfo(PET_ID _petID, string _name, int _price, List<int> _evolutionList, PET_UNLOCK_TYPE _unlockType = default(PET_UNLOCK_TYPE)) {
			petID = _petID;
			aniLock = "Pet_" + _name + "_lock";
			_idle = "Pet_" + _name + "_idle";
			_left = "Pet_" + _name + "_left";
			_right = "Pet_" + _name + "_right";
			petName = "Pet_" + _name + "_name";
			petPopup = "Pet_" + _name + "_popup";
			sprDrop = "Pet_" + _name + "_drop";
			price = _price;
			evolutionList = _evolutionList;
			iconName = "ui_icon_pet_" + _name;
			iconNameOff = "ui_icon_pet_off_" + _name;
			name = _name;
			unlockType = _unlockType;
		}

		/// <summary>
		/// Logs a debug line on every read, so frequent use adds a log entry each time.
		/// </summary>
		public string aniIdle {
			get {
			    Debug.Log("GET PET IDLE ANIMATION NAME");
				// The dictionary indexer throws KeyNotFoundException if petID has no entry. A
				// stored 0 means no skin is selected, so the pet's current level is used instead.
				int skinLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
				if (skinLevel == 0)	
					skinLevel = Singleton<UserData>.Instance.getPetLevel(petID);
				// Example: selected skin 0 and pet level 3 give "Pet_<name>_idle3". A level of 1
				// (or 0) gives the plain "Pet_<name>_idle".
				if (skinLevel >= 2)
					return _idle + skinLevel;
				else
					return _idle;
			}
		}

		/// <summary>
		/// Same lookup and fallback as aniIdle, without the log line.
		/// </summary>
		public string aniLeft {
			get {
				int skinLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
				if (skinLevel == 0)	
					skinLevel = Singleton<UserData>.Instance.getPetLevel(petID);
				if (skinLevel >= 2)
					return _left + skinLevel;
				else
					return _left;
			}
		}

		public string aniRight {
			get {
				int skinLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
				if (skinLevel == 0)	
					skinLevel = Singleton<UserData>.Instance.getPetLevel(petID);
				if (skinLevel >= 2)
					return _right + skinLevel;
				else
					return _right;
			}
		}

		/// <summary>
		/// Applies the same suffix rule to a level given by the caller, without reading UserData,
		/// so it works for any level, for example in a preview.
		/// </summary>
		public string getAniIdle(int level) {
			if (level >= 2)
				return _idle + level;
			else
				return _idle;

		}

		public string getAniLeft(int level) {
			if (level >= 2)
				return _left + level;
			else
				return _left;
		}

		public string getAniRight(int level) {
			if (level >= 2)
				return _right + level;
			else
				return _right;
		}

		public void setNameText (params string[] names) {
			for (int i = 0; i < names.Length; ++i) {
				nameTextList.Add(names[i]);
			}
		}
		public string getNameText() {
			return nameTextList[Singleton<LanguageMgr>.Instance.getLanguageIndex()];
		}
	}

	/// <summary>
	/// Starts inactive with minTime 120.0, and both values can be changed through the setters.
	/// </summary>
	public class VideoInfo {
		private float _minTime;
		private bool _isActive;
		public VideoInfo() {
			_minTime = 120.0f;
			_isActive = false;
		}
		public float minTime {
			get {
				return _minTime;
			}
			set {
				_minTime = value;
			}
		}

		public bool isActive {
			get {
				return _isActive;
			}
			set {
				_isActive = value;
			}
		}
	}

	public class MissionInfo {
		private int _level;
		private int _condition;
		private int _count;
		private int _rewardCount;
        private MODE_ID _modeID;
        /// <summary>
        /// modeID defaults to default(MODE_ID), the enum's zero value, when it is not given.
        /// </summary>
        public MissionInfo(int level,
                           int condition,
						   int count,
                           int rewardCount,
                           MODE_ID modeID = default(MODE_ID)
                          ) {
			_level = level;
			_condition = condition;
			_count = count;
			_rewardCount = rewardCount;
            _modeID = modeID;
		}

		public int level {
			get {
				return _level;
			}
		}

		public int condition {
			get {
				return _condition;
			}
		}

		public int count {
			get {
				return _count;
			}
		}

		public int rewardCount {
			get {
				return _rewardCount;
			}
		}

		public MODE_ID modeID {
			get {
				return _modeID;
			}
		}
	}

	public class BuffInfo {
		public bool isOn;
		public float startTime;
		public float maxTime;
		public BuffInfo(bool _isOn, float _startTime, float _maxTime) {
			isOn = _isOn;
			startTime = _startTime;
			maxTime = _maxTime;
		}
	}

	/// <summary>
	/// Values are fixed at construction and exposed only through getters.
	/// </summary>
	public class RelayCharacterInfo {
		private CHAR_ID _charID;
		private int _skinIndex;
		private float _updateTime;
		private float _decreaseUpdateTime;
		private int _sequence;
        public RelayCharacterInfo(int sequence,
                                  CHAR_ID charID,
								  int skinIndex,
                                  float updateTime, 
								  float decreaseUpdateTime) {
			_sequence = sequence;
			_charID = charID;
			_skinIndex = skinIndex;
			_updateTime = updateTime;
			// In debug mode the given updateTime is discarded and replaced with 0.3.
			// decreaseUpdateTime is not affected. This check reads the GameData singleton, so that
			// instance must be available whenever this object is built.
			if (Singleton<GameData>.Instance.isDebugMode) {
				_updateTime = 0.3f;
			}
			_decreaseUpdateTime = decreaseUpdateTime;
		}
		public CHAR_ID charID {
			get {
				return _charID;
			}
		}
		public int skinIndex {
			get {
				return _skinIndex;
			}
		}
		public float updateTime {
			get {
				return _updateTime;
			}
		}
		public float decreaseUpdateTime {
			get {
				return _decreaseUpdateTime;
			}
		}

		public int sequence {
			get {
				return _sequence;
			}
		}
	}

	/// <summary>
	/// Pairs a price with the currency it is paid in. Both are read-only after construction.
	/// </summary>
	public class GameItemInfo {
		private MONEY_TYPE _moneyType;
		private int _price;
		public GameItemInfo(MONEY_TYPE moneyType, int price) {
			_moneyType = moneyType;
			_price = price;
		}

		public MONEY_TYPE moneyType {
			get {
				return _moneyType;
			}
		}

		public int price {
			get {
				return _price;
			}
		}
	}

	private void _initCharacterIOS () {

	}
}
