using UnityEngine;

public partial class GameData : Singleton<GameData> {

	/// <summary>
	/// Members take implicit values from 0 in declaration order, so adding a member anywhere but
	/// the end shifts every later value.
	/// </summary>
	public enum UNLOCK_TYPE
	{
		BEST,
		TOTAL,
		PET,
		DAY,
		WEEK,
		GAMEOVER,
		MAP,
		TIME,
		WAVE,
		USD_1,
		THIEF,
		MEGAVOLT,
		GOLD,
		PVP,
		GEM,
		MEDAL_SILVER,
		MEDAL_GOLD,
		MEDAL_DIAMOND,
		MEDAL_RAINBOW,
		WEEKLY_MISSION,
		ATTEND,
		HARD,
		RELAY,
		RANDOM,
		ITEM,
		DRAGON_MODE,
		BATTLE,
	};

	public enum MAP_ID
	{
		MAP_CITY,
		MAP_JUNGLE,
		MAP_SPACECITY,
		MAP_TOWER,
		MAP_TREE,
		MAP_CANDY,
		MAP_CEMETERY,
		MAP_CHINA,
		MAP_ARCADE,
		MAP_WINTER,
		MAP_BONUS,
		/// <summary>
		/// MAP_MAX is 11, one past MAP_BONUS at 10, so it works as the map count; new maps go
		/// before it.
		/// </summary>
		MAP_MAX,
	};

	public enum VIDEO_TYPE
	{
		revive,
		rechallenge,
		result_popup,
		bonus,
		coin_shop,
		check_revive_popup,
	};

	public enum PET_UNLOCK_TYPE
	{
		COIN,
		USD_1,
		DOWNLOAD,
		COMBINE,
		GEM,
	};

	public enum FEATURED_TYPE
	{
		GOLD_PIG,
		CHAR_ANIMAL,
	};

	public enum CHAR_SPECIAL_TYPE
	{
		NON,
		BUTTON,
		DOUBLE_PET,
		TRANSFORM,
		FULLEFFECT,
	};

	public enum SOUND_TYPE
	{
		COIN,
		BIG_COIN,
		BONUS,
	}

	/// <summary>
	/// GAME_ITEM values 0 to 3 match the first four of ONOFF_ID; change both together.
	/// </summary>
	public enum GAME_ITEM
	{
		ADD_GAUGE,
		PET_EXP,
		ELEVATOR,
		ELEVATOR_HIGH,
	}

	public enum PET_EXP_ITEM_ID
	{
		BASEBALLS,
		BOUQUET,
		DINOSAUREGG,
		SLED,
		TREELIFE,
		ARMPAD,
		BAND,
		SWISSKNIFE,
		HAT,
		MASK,
	};

	public enum ITEM_ID
	{
		EARTHWORM,
		GLOVE,
		JOYSTICK,
		LUXURYWATCH,
		MOUSE,
		PIRI,
		POTION,
		REVOLVER,
		SOCCERBALL,
		TELESCOPE,
		GLASSSHOES,
		HANDFAN,
		TEETH,
		TIARA,
		VOODOODOLL,
		BLOODJUICE,
		COMPANIONDOG,
		CAMOUFLAGECREAM,
		MONKEY,
		SWORD,
		DISGUISEKIT,
		BANKROLL,
		JUGGLING,
		KNUCKLE,
		HELMET,
	}

	public enum INTEGER_ID
	{
		INFINITETRAIN_PROMOTION,
		INFINITETRAIN_UPDATE_DATE
	};
	
	
	/// <summary>
	/// Values are implicit, so a new ID belongs at the end to keep existing IDs at their current
	/// numbers.
	/// </summary>
	public enum ICON_ID
	{
		ICON_PET_SHOP,					// 펫 샵 아이콘 (좌상단 새로운 펫, 10포인트 당 1개)
		PET_POPUP,						// 펫 - 게임 오버 아이콘
		REVIEW_POPUP,					// 게임 오버 -> 리뷰 팝업 , 레시버
		ICON_MAP_SHOP,					// 맵 샵 아이콘 ( 좌상단 새로운 맵, 2포인트 당 1개)
		ICON_MODE,						// 시작 화면 모드 아이콘 (오른쪽)
		INIT_COUNT,						// 초기 카운트
		ICON_CHAR_COLLECTION,			// 캐릭터 컬렉션 아이콘 (좌상단, 클릭 시 초기화 )
		ICON_PET_COLLECTION,			// 펫 컬렉션 아이콘 (좌상단, 클릭 시 초기화 )
		GIFT_PIZZA,						// 메뉴화면 기프트 버튼
		UNLOCK_FIRST,					// 완료한 미션을 저장해두지 않음 (현재달성 - 이전달성의 의미없음------ )
		UNLOCK_MODE,					// 해금 팝업 확인 용
		/// <summary>
		/// This entry is handled with bit operations, one bit per map.
		/// </summary>
		UNLOCK_MAP,						// 해금 맵 확인 용 (비트 연산 )
		UNLOCK_MODE_WAVE,
		UNLOCK_MODE_THIEF,
		UNLOCK_MODE_VOLT,
		GIFT_RUDOLPH,
		COIN_BONUS,						// 맵 코인 보너스 배수
		PVP_NEW,						// pvp new
		GIFT_GEM,
		UNLOCK_MODE_HARD,
		REWARD_CHARACTER,				// 랜덤뽑기에서 캐릭터가 나올 시 ( 캐릭터 인덱스 )
		IS_UPDATE_DAILY_MISSION,		// 데일리 미션 업데이트 (게임 오버에서 업데이트)
		GIFT_MISCHIEVOUSBOY,
		WEEKLY_MISSION_NEW,				// 주간 미션 New
		WEEKLY_MISSION_REWARD,			// 지급해야하는 주간 미션 리스트 ( 캐릭터, 맵 )
		INFO_SAVEDATA,
		UNLOCK_MAP_FIRST,				// 완료한 미션을 저장해두지 않음 (현재달성 - 이전달성의 의미없음------ )
		UNLOCK_MAP_CHARACTER,			// 랜덤뽑기에서 캐릭터가 아닌 맵이 나올경우 저장되는 인덱스
		UNLOCK_COIN_PVP,
		GACHA_FIRST,
		CHECK_ILLEGAL,
		IS_UPDATE_NEW_WEEKLY,			// 주간 미션 갱신
		IS_UPLOAD_SCORE,				// 현재 주 점수 upload해야 함
		IS_NEW_STATUS,					// 랜덤 미션 갱신
		IS_ACCESS_DATE_AFTER,			// 데일리 미션 보인 횟수 1번 낮추는 부분 체크
		IS_UPDATE_NEW_GACHA_SET,		// 퀘스트 캐릭터를 무조건 하나를 뽑고 다른걸 뽑아서 중복된 캐릭터가 나오지 않게
		IS_UPDATE_ONLY_ITEM_SET,		// 기프트 마스크 착용 없이 다른 시스템이 동작하지 않게
		IS_GET_KID_GIFT,				// 기프트 마스크 담을 착용하여 끝까지 게임 진행 하여 죽었을때 ( rescue )
		CHARACTER_COLLECTION_NEW,		// 캐릭터 컬렉션 new (캐릭터 인덱스)
		PET_COLLECTION_NEW,				// 펫 컬렉션 new (펫 인덱스)
		IS_UPDATE_NOW_DAY,				// 데일리 모드 웹에서 받는 정보 갱신 여부
		UNLOCK_MODE_DRAGON,				// 드래곤 모드 해금 여부
		IS_UPDATE_LOCK_GACHA,			// 미션 완료 시 캐릭터 중복 제거가 필요한지 반영하는 내용

		/// <summary>
		/// These two come last, after a gap, and are 45 and 46.
		/// </summary>
		IS_FIRST_EXIT_PROMOTION,
		IS_SHOW_EXIT_PROMOTION
	};

	// 해금 재화
	public enum MONEY_TYPE
	{
		GOLD,
		GEM,
	};

	public enum ONOFF_ID
	{
		/// <summary>
		/// The first four members have the same names in the same order as GAME_ITEM, so both enums
		/// give 0 to 3 for them; casting between the two depends on this order.
		/// </summary>
		ADD_GAUGE,
		PET_EXP,
		ELEVATOR,
		ELEVATOR_HIGH,

		/// <summary>
		/// Members from here on have no GAME_ITEM match and start at 4.
		/// </summary>
		NEXT_ELEVATOR,

		DAILY_NEW,

		ITEM_COIN_NEW,						// 아이템 코인 아이콘 new
		ITEM_PET_EXP_NEW,					// 아이템 펫 경험치 아이콘 new
	};

	public enum ITEM_REWARD_TYPE
	{
		CHARACTER,
		MAP,
		SKIN
	}

	public enum INAPP_ID
	{
		/// <summary>
		/// These values are set explicitly, so reordering or inserting members keeps each purchase
		/// ID at 0 to 4; a new product needs its own unused number.
		/// </summary>
		GEM_01          = 0,
		GEM_02          = 1,
		GEM_03          = 2,

		ARCADE_TOWER    = 3,

		INIT_MISSION    = 4,
	};

	public enum PET_ID
	{
		/// <summary>
		/// PET_EMPTY is 0, so a pet value of 0 means no pet; the trailing index comments match the
		/// implicit values, e.g. PET_RUDOLPH is 26.
		/// </summary>
		PET_EMPTY,				// PET EMPTY
		PET_DOG,
		PET_CAT,
		PET_PIG,
		PET_PENGUIN,
		PET_FLOWER,				// 5
		PET_GORILLA,
		PET_SNAIL,
		PET_PARROT,
		PET_TUNA,
		PET_RABBIT,				// 10
		PET_DINOSAUR,
		PET_ROBOT,
		PET_CHAMELEON,
		PET_TREE,
		PET_KANGAROO,			// 15
		PET_SCARECROW,
		PET_FROG,
		PET_MOLE,
		PET_SEAL,
		PET_CROCODILE,			// 20
		PET_FLYINGSQUIRREL,
		PET_BLOWFISH,
		PET_GENIE,				// 23
		PET_RAIKY,
		PET_FOX,
		PET_RUDOLPH,			// 26

		PET_WOLF,				// 27
		PET_DONKEY,				// 28
		PET_GOLDENPIG,			// 29
		PET_POLARBEAR,			// 30
		PET_SKUNK,				// 31
		PET_MEERKAT,			// 32
		PET_GARGOYLE,			// 33
		/// <summary>
		/// PET_NON is 34 and PET_MAX is 35, so PET_MAX counts every member before it, including
		/// PET_EMPTY and PET_NON.
		/// </summary>
		PET_NON,				// 34
		/// <summary>
		/// Keep PET_MAX last; a new pet goes before it so the count grows with it.
		/// </summary>
		PET_MAX,
	};

	public enum NEXT_POPUP_REWARD
	{
		TIP,
		KIDDING,
		COIN,
		GEM,
		COINx2,
		PETx2,
		BONUS,
		ELEVATOR,
		WEEKLY_ITEM
	}

	public enum EVENT_MESSAGE_TYPE
	{
		RESTART_GAME
	}

	public enum OFFERWALL_TYPE
	{
		TNK,
		TAPJOY,
		VALUEPOTION,
	}

	public enum UI_SCENE
	{
		UI_START,
		UI_GAMEING,
		UI_OVER,
		UI_SHOP,
		UI_PET_SHOP,
		UI_MAP_SHOP,
		UI_SELECT_MODE,
		UI_SETTING,
		UI_PAUSE,
		UI_EXIT,
		UI_CHAR_COLLECTION,
		UI_PET_COLLECTION,
		UI_OVER_REALTIME,
		UI_PROMOTION_EXIT,
	}

	public enum TIP_TYPE
	{
		TIP_1,
		TIP_2,
		TIP_3,
		TIP_4,
		TIP_5,
		TIP_6,
		TIP_7,
		TIP_8,
		TIP_9,
		TIP_10,
		TIP_11,
		TIP_12,
		TIP_13,
		TIP_14,
		TIP_15,
		TIP_16,
		TIP_17,
		/// <summary>
		/// TIP_MAX is 17, the number of tips TIP_1 to TIP_17; a new tip goes before it.
		/// </summary>
		TIP_MAX
	};

	public enum KIDDING_TYPE
	{
		KIDDING_1,
		KIDDING_2,
		KIDDING_3,
		KIDDING_4,
		KIDDING_5,
		KIDDING_6,
		KIDDING_7,
		KIDDING_8,
		KIDDING_9,
		KIDDING_10,
		KIDDING_11,
		KIDDING_12,
		KIDDING_13,
		KIDDING_14,
		KIDDING_15,
		KIDDING_16,
		KIDDING_17,
		KIDDING_18,
		KIDDING_19,
		KIDDING_20,
		KIDDING_21,
		KIDDING_22,
		KIDDING_23,
		KIDDING_24,
		KIDDING_25,
		KIDDING_26,
		KIDDING_27,
		KIDDING_28,
		KIDDING_29,
		KIDDING_30,
		KIDDING_31,
		KIDDING_32,
		KIDDING_33,
		KIDDING_34,
		KIDDING_35,
		KIDDING_36,
		KIDDING_37,
		KIDDING_38,
		KIDDING_39,
		KIDDING_40,
		KIDDING_41,
		KIDDING_42,
		KIDDING_43,
		/// <summary>
		/// KIDDING_MAX is 43, the count of KIDDING_1 to KIDDING_43; keep it last.
		/// </summary>
		KIDDING_MAX
	};

	public enum MAIN_MISSION_TYPE
	{
		DAILY,
		WEEKLY,
		LEVEL,
		CHARACTER,
	}

	public enum MESSAGE_TYPE
	{
		NETWORK_ERROR,
		COUPON_USED,
		COUPON_NOT_USE,
		COUPON_COMPLETE,
		INAPP_ERROR,
		INAPP_COMPLETE,
		INVITE_ERROR,
		INVITE_ERROR_CODE_LENGTH,
		INVITE_ERROR_CODE,
		INVITE_ERROR_MY_CODE,
		INVITE_ERROR_USE_CODE,
		INVITE_SUCCESS
	}

	public enum TRANSLATE_MESSAGE_TYPE
	{
		NETWORK_ERROR,
		EXIT_USER,
		DISCONNECT,
		INPUT_ERROR,
		PURCHASE_COMPLETE,
		PURCHASE_FAILED,
		SAVE_COMPLETE,
		SAVE_FAILED,
		EMPTY_DATA,
		LOAD_FAILED,
	}

	public enum CONNECT_TYPE
	{
		CONNECT,
		RESTORE,
	}

	public enum INTERSTITIAL_POSITION
	{
		RESULT,
		START
	}

	public enum DAILY_MISSION_TYPE
	{
		BEST,
		TOTAL,
	}

	public enum UPGRADE_TYPE
	{
		HARD_MODE,
	}

	public enum MISSION_TYPE
	{
		BEST,
		TOTAL,
		PVP_WIN,
		MODE,
		CHAR_TOTAL,
	}

	/// <summary>
	/// Order here runs RAINBOW to BRONZE, the reverse of the medal order in UNLOCK_TYPE, so RAINBOW
	/// is 0 here.
	/// </summary>
	public enum MEDAL_TYPE
	{
		RAINBOW,
		DIAMOND,
		GOLD,
		SILVER,
		BRONZE,
	}

	public enum MODE_STAGE_TYPE
	{
		BEST,
		TIME,
		BATTLE,
		NONE,			// 아직 스테이지를 고르지 않음
	}

	/// <summary>
	/// NORMAL is 0 and REALTIME is 9; UNLOCK_TYPE and MODE_STAGE_TYPE use other orders, so a mode
	/// value cannot be cast straight across to them.
	/// </summary>
	public enum MODE_ID
	{
		NORMAL,
		TIME_ATTACK,
		WAVE,
		THIEF,
		MEGAVOLT,
		HARD,
		RELAY,
		DRAGON,
		BATTLE,
		REALTIME
	}

	// 주간 미션 세트
	public enum WEEKLY_MISSION_SET
	{
		THREE_KINGDOM,
		GREECE_GOD,
		HALLOWEEN,
		SUPERNATURAL,
		OLYMPIC,
		HALFMAN_HALFBEAST,
		RIDER,
		WEDDING,
		FANTASY,
		OZ,
		SHERLOCKHOLMES,
	}

	// 주간 보상 타입
	public enum WEEKLY_REWARD_TYPE
	{
		GEM,
		COIN,
		MYSTERYBOX,
		CHARACTER,
		MAP,
	}

	public enum MYSTERY_ITEM_TYPE
	{
		CHARACTER,
		PET,
		SKIN,
		GOLD,
		GEM,
		ITEM,
		MAP,
		HIDDEN,
		PET_EXP_ITEM,
		PET_EXP_HIDDEN
	}
	
	/// <summary>
	/// Characters are listed in groups that follow WEEKLY_MISSION_SET order, e.g. the first three
	/// go with THREE_KINGDOM and the last three with SHERLOCKHOLMES.
	/// </summary>
	public enum WEEKLY_REWARD_CHARACTER_TYPE
	{
		CHAR_GWANU,
		CHAR_JANGBI,
		CHAR_DIAOCHAN,
		CHAR_HERMES,
		CHAR_ATHENA,
		CHAR_HADES,
		CHAR_POSEIDON,
		CHAR_GRIMREAPER,
		CHAR_GHOST,
		CHAR_PUPPET,
		CHAR_INVISIBLE,
		CHAR_WEATHERMASTER,
		CHAR_PSYCHOKINESIS,
		CHAR_ARCHER,
		CHAR_GYMNAST,
		CHAR_SWIMMER,
		CHAR_MEDUSA,
		CHAR_CENTAUR,
		CHAR_ENT,
		CHAR_SKATEBOARDER,
		CHAR_CYCLIST,
		CHAR_INLINE,
		CHAR_GROOM,
		CHAR_BRIDE,
		CHAR_ORC,
		CHAR_TROLL,
		CHAR_FAIRY,
		CHAR_TINWOODMAN,
		CHAR_DOROTHY,
		CHAR_COWARDLYLION,
		CHAR_HOLMES,
		CHAR_LESTRADE,
		CHAR_CLIENT,
	}
};
