/*
 * Holds the game's tuning constants and its shared session state in one partial class that derives
 * from Singleton<GameData>. The class has no logic of its own. Fixed prices, counts and unlock
 * thresholds sit in public fields, many of them readonly, and mutable state sits in private fields
 * exposed through pass-through properties or auto-properties. Other code reads and writes these
 * members directly, and no call order is enforced here. The only side effect is the SelectMode
 * setter, which logs every assignment.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using LitJson;
using PS.Sample;


public partial class GameData : Singleton<GameData> {

	/// <summary>
	/// Readonly with no initializer, so it stays false unless a constructor of this class assigns
	/// it.
	/// </summary>
	public readonly bool isDebugMode;
	
	// #region [ Define ]

	public readonly INTERSTITIAL_POSITION interstitialAdPosition;

	/// <summary>
	/// Holds 25 prices in ascending order, from 500 at index 0 to 36000 at index 24, and any index
	/// above 24 throws IndexOutOfRangeException. The steps widen as the list goes on: 500 up to
	/// 3000, 1000 up to 9000, then 1500, 500 once, 2000, and 3000 at the end. Readonly fixes only
	/// the array reference, so any holder can still overwrite the elements.
	/// </summary>
	public readonly int[] upgradePriceList = new int[]{
			500, 1000, 1500, 2000, 2500, 3000, 
			4000, 5000, 6000, 7000, 8000, 9500, 
			11000, 12500, 14000, 15500, 16000, 18000,
			20000, 22000, 24000, 27000, 30000, 33000, 36000
	};
	/// <summary>
	/// Holds 16 values, where index i gives 1.0 + 0.2 × i; for example, index 5 gives 2.0 and index
	/// 15 gives 4.0. The length matches MAX_HARDMODE_UPGRADE, but this list is shorter than
	/// upgradePriceList (16 against 25), so one index is valid for both only up to 15.
	/// </summary>
	public readonly float[] abillityList = new float[]{
			1.0f, 1.2f, 1.4f, 1.6f, 1.8f, 2.0f, 
			2.2f, 2.4f, 2.6f, 2.8f, 3.0f, 3.2f,
			3.4f, 3.6f, 3.8f, 4.0f
	};

	/// <summary>
	/// Has no initializer, so it starts at 0. These coin fields are not readonly, so runtime code
	/// may overwrite them, unlike the gem shop values below.
	/// </summary>
	public int ITEM_COIN_BONUS_1;
	public int ITEM_COIN_1 = 1000;
	public int ITEM_COIN_2 = 5000;
	public int ITEM_COIN_3 = 10000;

    /// <summary>
    /// Readonly 0, the bonus that pairs with SHOP_GEM_1; only tiers 2 and 3 carry a nonzero bonus.
    /// </summary>
    public readonly int SHOP_GEM_BONUS_1 = 0;
    /// <summary>
    /// Mutable bonuses for the second and third coin tiers, set to 20 and 40.
    /// </summary>
    public int ITEM_COIN_BONUS_2 = 20;
    public int ITEM_COIN_BONUS_3 = 40;

	/// <summary>
	/// A fixed PVP coin amount together with the count tied to it; both are readonly.
	/// </summary>
	public readonly int PVP_COIN = 500;
	public readonly int PVP_COIN_UNLOCK_COUNT = 100;

	/// <summary>
	/// The gem tiers grow from 240 to 720 (three times as many) to 1560 (six and a half times the
	/// first), with readonly bonuses of 20 and 30 on the upper two.
	/// </summary>
	public readonly int SHOP_GEM_1 = 240;
	public readonly int SHOP_GEM_2 = 720;
	public readonly int SHOP_GEM_BONUS_2 = 20;
	public readonly int SHOP_GEM_3 = 1560;
	public readonly int SHOP_GEM_BONUS_3 = 30;

	public readonly int MAX_HARDMODE_UPGRADE = 16;

	public readonly int MAX_ATTEND_SET = 9;

	public readonly int MODE_HARD_UNLOCK_COUNT = 400;

	/// <summary>
	/// Here the max count (250) is lower than the minimum condition (400). The high variant below
	/// raises both, to 400 and 500.
	/// </summary>
	public readonly int ELEVATOR_MAX_COUNT = 250;
	public readonly int ELEVATOR_MIN_CONDITION = 400;
	public readonly int ELEVATOR_PRICE = 200;

    public readonly int ELEVATOR_HIGH_MAX_COUNT = 400;
    public readonly int ELEVATOR_HIGH_MIN_CONDITION = 500;
    public readonly int ELEVATOR_HIGH_PRICE = 30;

    /// <summary>
    /// Two alternative prices for one revive, one in gems and one in coins; both are readonly.
    /// </summary>
    public readonly int REVIVE_GEM = 50;
	public readonly int REVIVE_COIN = 1000;

	/// <summary>
	/// Mutable ad timing values: a first threshold of 30.0 and a regular one of 60.0, with counts
	/// of 5 for each.
	/// </summary>
	public float 	FIRST_MIN_ADS_TIME = 30.0f;

	public float 	MIN_ADS_TIME = 60.0f;
	public int 		FIRST_ADS_COUNT = 5;
	public int 		DEFAULT_ADS_COUNT = 5;

	/// <summary>
	/// Readonly and true, so this switch cannot change at runtime.
	/// </summary>
	public readonly bool 	IS_USE_REWARDED_MEDIATION = true;

	/// <summary>
	/// The dragon settings are mutable ints, not readonly, so they can be tuned at runtime.
	/// </summary>
	public int 		DRAGON_UNLOCK_CHARACTER = 50;
	public int 		DRAGON_MODE_PRICE = 1000;
	public int 		DRAGON_UNLOCK_COUNT = 200;

	public int 		STAGE_MODE_BATTLE_MAX_STAIRS = 200;
	public int		GACHA_UNLOCK_CHARACTER = 70;

	public int WEEKLY_MISSION_MAX = 1;

	public int RELAY_MAX_COUNT = 40;
	public int RELAY_ENEMY_DISTANCE = 15;

    /// <summary>
    /// Starts as an empty list. The offerwallList setter can replace it with any list, including
    /// null.
    /// </summary>
    private List<OFFERWALL_TYPE>                _offerwallList = new List<OFFERWALL_TYPE>();

    // #endregion

    // #region [ Game Variable & Property ]

    private int g_DragonModeMaxCount = 200;

    /// <summary>
    /// Enum fields default to the value 0 of their enum until assigned.
    /// </summary>
    private CHAR_ID g_SelectCharacter;
	private PET_ID	g_SelectPet;
	private MODE_ID	g_SelectMode;
	/// <summary>
	/// The previous mode and map live beside the current ones. The SelectMode and SelectMap setters
	/// do not copy the old value here, so a caller has to set the previous value first if it needs
	/// one.
	/// </summary>
	private MODE_ID g_SelectPreviousMode;
	private MAP_ID	g_SelectMap;
	private MAP_ID g_SelectPreviousMap;
	/// <summary>
	/// These collections and info objects are created non-null with the instance. The properties
	/// below return the same references, so a caller's changes alter the shared state.
	/// </summary>
	private List<GAME_ITEM>     _useGameItemList = new List<GAME_ITEM>();
	private Dictionary<GAME_ITEM, GameItemInfo>     _gameItemInfoDic = new Dictionary<GAME_ITEM, GameItemInfo>();
	private VideoInfo           _videoInfo = new VideoInfo();
	/// <summary>
	/// Coin and pet buffs start from identical arguments, with the last one 5 × 60 = 300, but each
	/// is its own instance.
	/// </summary>
	private BuffInfo _buffCoin = new BuffInfo(false, 0, 5 * 60);
	private BuffInfo _buffPet = new BuffInfo(false, 0, 5 * 60);
	private List<RelayCharacterInfo> _relayCharacterList = new List<RelayCharacterInfo>();
	/// <summary>
	/// Public fields that anyone can reassign; there is no property in between.
	/// </summary>
	public BonusInfo bonusInfo = new BonusInfo(1, 185, 0);
	public GoldPigItemInfo goldPigItemInfo = new GoldPigItemInfo(2, 120);
	private List<StageModeInfo>     _stageModeList = new List<StageModeInfo>();

	/// <summary>
	/// The lookup dictionaries have no initializer and stay null until assigned, either directly
	/// (they are public) or through CharacterPath, ItemPath and the other Path properties. Reading
	/// them before that yields null.
	/// </summary>
	public Dictionary<CHAR_ID, CharacterAniInfo> g_mapCharacterInfo;
	public Dictionary<ITEM_ID, ItemInfo> g_mapItemInfo;
	public Dictionary<PET_EXP_ITEM_ID, ItemInfo>	g_mapPetExpItemInfo;
	public Dictionary<CHAR_ID, int> 	g_mapCharacterSkinIndex;
	public Dictionary<PET_ID, PetAniInfo>   		g_mapPetInfo;

	public Dictionary<MAP_ID, MapAniInfo>   		g_mapMapInfo;

	public Dictionary<MISSION_TYPE, List<MissionInfo>> g_mapMissionInfo;

	/// <summary>
	/// All these flags and counters start at false or 0 when the instance is created.
	/// </summary>
	private bool			g_bVibration;
	private bool			g_bMusic;
	private bool			g_bSound;
	private bool 			g_bPause;
	private bool			g_bSwap;
	/// <summary>
	/// Backs the Failed property.
	/// </summary>
	private bool			g_bFiled;
	private bool 			g_bMiss;
	private bool			g_bGamePlay;
	private float			g_fGuage;
	private int				g_StaircaseCount;
	private int 			g_TimeModeCount;
	private int				g_RelayModeCount;
	private int				g_DragonModeCount;
	private int				g_DragonEggCount;
	private int				g_DragonModeIndex;
	private int 			g_ThiefModeCount;
	private bool			g_isCatchThief;
	private float			g_ThiefSpeed;
	private float 			g_ThiefDefaultSpeed;
	private float			g_ThiefTime;
	private bool			g_isTurnThief;
	private float			g_VoltDefaultTime;
	private float			g_VoltMaxTime;
	private float			g_VoltNowTime;
	/// <summary>
	/// Backs voltWarningCount.
	/// </summary>
	private int 			g_VoltWaningCount;
	private int 			g_VoltNextStairs;
	private bool			g_IsOnVoltWarning;
	private bool 			g_IsPlayVoltAnimation;
	private float			g_VoltEffectTime;
	private int				g_VoltRandomMinStairs;
	private int				g_VoltRandomMaxStairs;
	private float			g_VoltMainTime;

	private bool			g_bChangeUI;

	private UI_SCENE    g_UIScene;

	/// <summary>
	/// Scene object references stay null until something assigns them through their properties.
	/// </summary>
	private GameObject		g_GameMgr;
	private GameObject		g_GPGSProcess;
	private GameMgr			_gameManager;
	private GameObject		g_UIMgr;
	private GameObject		g_AdMop;
	private int                 g_nBestScore;
	private int					g_nScore;
	private	int					g_nGameCount;

	private int					g_nVideoCount;

	private bool				g_RemoveAd;

	private int 				g_nUnityAdsCount;
	private int                 g_nUnityAdsMax;
	private int                 g_nUnityAdsPercent;

	/// <summary>
	/// Timestamps and minimum intervals that start at 0.0.
	/// </summary>
	private float               _startTime;
	private float               _startTimeUnityAds;
	private float 				_startTimeVideoAds;
	private float 				_startTimeRevive;
	private float 				_minTimeRevive;

	private bool                _isActiveRewardPopup;
	private bool                _isActiveReviewPopup;
    private float _timeModeStartTime = 0;

    private float _characterEffectDelay = 0;
    private GameObject _timeFinishObject = null;

    private bool _isUpdatePlayerPosition;
    
    private bool _isOpenGiftPopup;
    private bool _isLoadTapjoy;
    private bool _isLoadValuePotion;

    private bool _isWinPvp;

    private bool _isActiveRestorePopup;
    private bool _isShowPvpTicketVideo;

    private bool _isConnectedNetwork;

    private INAPP_ID _selectedInAppID;
    private int _selectedSkinIndex;
    /// <summary>
    /// Stays null until priceDic is assigned.
    /// </summary>
    private Dictionary<INAPP_ID, int> _priceDic;

    // Valut Potion Mode
    private float _addGauge;

    private int _showAdsCount;

    private bool _isActiveMission;

    private float _adsMaxTime;

    private bool _isUseRevive;

    /// <summary>
    /// Backs isShowAdColonyRechallenge.
    /// </summary>
    private bool _isShowAdColonyRechallange;
    private int _useRechallengeCount;

    // Planet Contest
    private bool _isOnPlanetContest;

    // Transform
    private bool _isSelectRandomCharacter;
    private int _transformCount;

    // Coin Buff
    private bool _isActiveCoinBuff;

    // PVP COIN
    private bool _isCoinPvp;

    // Share
    private bool _isShareScreenShot;

    /// <summary>
    /// Starts at NONE, not at the enum's default, and is exposed through stageModeType.
    /// </summary>
    private MODE_STAGE_TYPE _stageModeType = MODE_STAGE_TYPE.NONE;
    private bool _isClearStage;
    private int _stageCondition;

    private bool _isBattlePlayerWin = false;

    /// <summary>
    /// These two fields have no accessor in this class body, unlike most of their neighbours.
    /// </summary>
    private ANALYTICS_REVIVE_SECTION _section;
    private RevivePopupManager.REVIVE_TYPE _reviveType;
    private int _adsMaxCount;
    private bool _isLoading;
    // #endregion    

    public static readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // #region [ Get Set ]
    public bool bRemoveAd
	{
		// Each property from here on reads or writes its backing field directly, without
		// validation, clamping or notification, unless its own comment says otherwise.
		get{return g_RemoveAd;}
		set{g_RemoveAd = value;}
	}

	public int nGameCount
	{
		get { return g_nGameCount;	}
		set { g_nGameCount = value;	}
	}
	
	public int nVideoCount
	{
		get { return g_nVideoCount;	}
		set { g_nVideoCount = value;	}
	}
	
	public int Score
	{
		get { return	g_nScore;	}
		set	{	g_nScore = value;	}
	}

	public int BestScore
	{
		get { return g_nBestScore; }
		set { g_nBestScore = value; }
	}

	/// <summary>
	/// Returns the stored dictionary reference itself, so edits through it change the shared map.
	/// Assigning null through the setter is accepted.
	/// </summary>
	public Dictionary<CHAR_ID, CharacterAniInfo> CharacterPath
	{
		get { return g_mapCharacterInfo; }
		set { g_mapCharacterInfo = value; }
	}

	public Dictionary<ITEM_ID, ItemInfo> ItemPath
	{
		get { return g_mapItemInfo; }
		set { g_mapItemInfo = value; }
	}
	
	public Dictionary<PET_EXP_ITEM_ID, ItemInfo> PetExpItemPath
	{
		get { return g_mapPetExpItemInfo; }
		set { g_mapPetExpItemInfo = value; }
	}

	public Dictionary<CHAR_ID, int> CharacterSkinIndex
	{
		get { return g_mapCharacterSkinIndex; }
		set	{ g_mapCharacterSkinIndex = value; }
	}

	public Dictionary<PET_ID, PetAniInfo> PetPath
	{
		get { return g_mapPetInfo; }
		set	{ g_mapPetInfo = value; }
	}

	public Dictionary<MAP_ID, MapAniInfo> MapPath
	{
		get { return g_mapMapInfo; }
		set { g_mapMapInfo = value; }
	}

	public Dictionary<MISSION_TYPE, List<MissionInfo>> MissionPath
	{
		get { return g_mapMissionInfo; }
		set	{ g_mapMissionInfo = value; }
	}

	public CHAR_ID SelectCharacter
	{
		get { return g_SelectCharacter; }
		set	{ g_SelectCharacter = value; }
	}

	public PET_ID SelectPet
	{
		get { return g_SelectPet; }
		set { g_SelectPet = value; }
	}

	/// <summary>
	/// Besides storing the value, the setter writes it to the Unity console on every assignment,
	/// including repeats of the same mode.
	/// </summary>
	public MODE_ID SelectMode
	{
		get { return g_SelectMode; }
		set { g_SelectMode = value; Debug.Log("SET MODE = "+g_SelectMode); }
	}

	public MODE_ID SelectPreviousMode
	{
		get { return g_SelectPreviousMode; }
		set { g_SelectPreviousMode = value; }
	}

	public MAP_ID SelectMap
	{
		get { return g_SelectMap; }
		set { g_SelectMap = value; }
	}

	public MAP_ID SelectPreviousMap
	{
		get { return g_SelectPreviousMap; }
		set { g_SelectPreviousMap = value; }
	}

	public bool Pause
	{
		get { return g_bPause; }
		set { g_bPause = value; }
	}

	public bool Vibration
	{
		get { return g_bVibration; }
		set { g_bVibration = value; }
	}

	public bool Music
	{
		get { return g_bMusic; }
		set { g_bMusic = value; }
	}

	public bool Sound
	{
		get { return g_bSound; }
		set { g_bSound = value; }
	}

	public bool Swap
	{
		get { return g_bSwap; }
		set { g_bSwap = value; }
	}

	/// <summary>
	/// The public name differs from the backing field g_bFiled.
	/// </summary>
	public bool Failed
	{
		get { return g_bFiled; }
		set	{ g_bFiled = value;	}
	}

	public bool isMiss
	{
		get { return g_bMiss; }
		set { g_bMiss = value; }
	}

	/// <summary>
	/// The setter accepts any float, including negative values and values above whatever range
	/// callers use.
	/// </summary>
	public float Guage
	{
		get { return g_fGuage; }
		set
		{
			g_fGuage = value;
		}
	}

	public bool GamePlay
	{
		get { return g_bGamePlay; }
		set { g_bGamePlay = value; }
	}

	public int StaircaseCount
	{
		get { return g_StaircaseCount; }
		set { g_StaircaseCount = value; }
	}
	public int timeModeCount
	{
		get { return g_TimeModeCount; }
		set { g_TimeModeCount = value; }
	}

	public int relayModeCount
	{
		get { return g_RelayModeCount; }
		set { g_RelayModeCount = value; }
	}

	public int dragonModeCount
	{
		get { return g_DragonModeCount; }
		set { g_DragonModeCount = value; }
	}

    /// <summary>
    /// Public access to the max count field initialised to 200.
    /// </summary>
    public int dragonModeMaxCount
    {
        get { return g_DragonModeMaxCount; }
        set { g_DragonModeMaxCount = value; }
    }

    public int dragonEggCount
	{
		get { return g_DragonEggCount; }
		set { g_DragonEggCount = value; }
	}

	public int dragonModeIndex
	{
		get { return g_DragonModeIndex; }
		set { g_DragonModeIndex = value; }
	}

	public int thiefModeCount
	{
		get { return g_ThiefModeCount; }
		set { g_ThiefModeCount = value; }
	}

	public float thiefSpeed
	{
		get { return g_ThiefSpeed; }
		set { g_ThiefSpeed = value; }
	}
	public float thiefDefaultSpeed
	{
		get { return g_ThiefDefaultSpeed; }
		set { g_ThiefDefaultSpeed = value; }
	}

	public bool isCatchThief
	{
		get { return g_isCatchThief; }
		set { g_isCatchThief = value; }
	}

	public float thiefTime
	{
		get { return g_ThiefTime; }
		set { g_ThiefTime = value; }
	}

	public bool isTurnThief
	{
		get { return g_isTurnThief; }
		set { g_isTurnThief = value; }
	}

	public float voltMaxTime
	{
		get { return g_VoltMaxTime; }
		set { g_VoltMaxTime = value; }
	}

	public float voltNowTime
	{
		get { return g_VoltNowTime; }
		set { g_VoltNowTime = value; }
	}
	/// <summary>
	/// Reads and writes g_VoltWaningCount.
	/// </summary>
	public int voltWarningCount
	{
		get { return g_VoltWaningCount; }
		set { g_VoltWaningCount = value; }
	}
	public float voltDefaultTime
	{
		get { return g_VoltDefaultTime; }
		set { g_VoltDefaultTime = value; }
	}
	public bool isOnVoltWarning
	{
		get { return g_IsOnVoltWarning; }
		set { g_IsOnVoltWarning = value; }
	}
	public int voltNextStairs
	{
		get { return g_VoltNextStairs; }
		set { g_VoltNextStairs = value; }
	}

	public float voltEffectTime
	{
		get { return g_VoltEffectTime; }
		set { g_VoltEffectTime = value; }
	}
	public int voltRandomMinStairs
	{
		get { return g_VoltRandomMinStairs; }
		set { g_VoltRandomMinStairs = value; }
	}
	public int voltRandomMaxStairs
	{
		get { return g_VoltRandomMaxStairs; }
		set { g_VoltRandomMaxStairs = value; }
	}
	public bool isPlayVoltAnimation
	{
		get { return g_IsPlayVoltAnimation; }
		set { g_IsPlayVoltAnimation = value; }
	}
	public float voltMainTime
	{
		get { return g_VoltMainTime; }
		set { g_VoltMainTime = value; }
	}
	public bool ChangeUI
	{
		get { return g_bChangeUI; }
		set { g_bChangeUI = value; }
	}

	/// <summary>
	/// A GameObject reference, kept apart from GameManager, which holds a GameMgr. Setting one does
	/// not update the other.
	/// </summary>
	public GameObject GameMgr
	{
		get { return g_GameMgr; }
		set { g_GameMgr = value; }
	}

	public GameObject GPGSProcess
	{
		get { return g_GPGSProcess; }
		set { g_GPGSProcess = value; }
	}

	/// <summary>
	/// Only stores the reference; a null value is accepted and stored.
	/// </summary>
	public GameMgr GameManager
	{
		get { return _gameManager; }
		set
		{
			_gameManager = value;
		}
	}

	public GameObject UIMgr
	{
		get { return g_UIMgr; }
		set { g_UIMgr = value; }
	}

	public GameObject AdMop
	{
		get { return g_AdMop; }
		set { g_AdMop = value; }
	}

	public UI_SCENE UIScene
	{
		get { return g_UIScene; }
		set { g_UIScene = value; }
	}

	public float startTime
	{
		get { return _startTime; }
		set { _startTime = value; }
	}

    public float startTimeUnityAds
    {
        get { return _startTimeUnityAds; }
        set { _startTimeUnityAds = value; }
    }

	public float startTimeVideoAds
	{
		get { return _startTimeVideoAds; }
		set { _startTimeVideoAds = value; }
	}

	public float startTimeRevive
	{
		get { return _startTimeRevive; }
		set { _startTimeRevive = value; }
	}

	public float minTimeRevive
	{
		get { return _minTimeRevive; }
		set { _minTimeRevive = value; }
	}

    public int unityAdsCount
    {
        get { return g_nUnityAdsCount; }
        set { g_nUnityAdsCount = value; }
    }

    public int unityAdsMax
    {
        get { return g_nUnityAdsMax; }
        set { g_nUnityAdsMax = value; }
    }

    public int unityAdsPercent
    {
        get { return g_nUnityAdsPercent; }
        set { g_nUnityAdsPercent = value; }
    }

    public bool isActiveRewardPopup
	{
		get { return _isActiveRewardPopup; }
		set { _isActiveRewardPopup = value; }
	}

	public bool isActiveReviewPopup
	{
		get { return _isActiveReviewPopup; }
		set { _isActiveReviewPopup = value; }
	}

	public float timeModeStartTime
    {
        get { return _timeModeStartTime; }
        set { _timeModeStartTime = value; }
    }

    public float characterEffectDelay
    {
        get { return _characterEffectDelay; }
        set { _characterEffectDelay = value; }
    }

    public GameObject timeFinishObject
    {
        get { return _timeFinishObject; }
        set { _timeFinishObject = value; }
    }

	public bool isUpdatePlayerPosition
	{
		get { return _isUpdatePlayerPosition; }
		set { _isUpdatePlayerPosition = value; }
	}

	public bool isOpenGiftPopup
	{
		get { return _isOpenGiftPopup; }
		set { _isOpenGiftPopup = value; }
	}

	/// <summary>
	/// From here, auto-properties with no backing field declared in this class start at false or at
	/// the enum default.
	/// </summary>
	public bool isUpdateCoinBg
	{
		get;
		set;
	}

	public bool isLoadTapjoy
	{
		get { return _isLoadTapjoy; }
		set { _isLoadTapjoy = value; }
	}

	public bool isLoadValuePotion
	{
		get { return _isLoadValuePotion; }
		set { _isLoadValuePotion = value; }
	}

	public bool isWinPvp
    {
        get { return _isWinPvp; }
        set { _isWinPvp = value; }
    }

    /// <summary>
    /// The popup and shop flags are plain auto-properties, so nothing here makes them mutually
    /// exclusive or resets them.
    /// </summary>
    public bool isActiveCoinShop
	{
		get;
		set;
	}

	public bool isActiveGemShop
	{
		get;
		set;
	}

	public bool isActiveMissionPopup
	{
		get;
		set;
	}

	public bool isActiveLockPopup
	{
		get;
		set;
	}

	public bool isActiveUnlockPopup
	{
		get;
		set;
	}

	public bool isActiveAttendPopup
	{
		get;
		set;
	}

	public bool isShowMysteryPopup
	{
		get;
		set;
	}
	public bool isActiveMysteryPopup
	{
		get;
		set;
	}

	public bool isActiveTutorialPopup
	{
		get;
		set;
	}

	public bool isActiveArcadeRewardPopup
	{
		get;
		set;
	}

	public bool isActiveRevivePopup
	{
		get;
		set;
	}

	public bool isActiveRestorePopup
	{
		get { return _isActiveRestorePopup; }
		set { _isActiveRestorePopup = value; }
	}

	public bool isShowPvpTicketVideo
	{
		get { return _isShowPvpTicketVideo; }
		set { _isShowPvpTicketVideo = value; }
	}

	public bool isConnectedNetwork
	{
		get { return _isConnectedNetwork; }
		set { _isConnectedNetwork = value; }
	}

	public bool isActiveConnectPopup
	{
		get;
		set;
	}

	public bool isActiveWeeklySelectPopup
	{
		get;
		set;
	}

	public bool isAllClearWeeklyMission
	{
		get;
		set;
	}

	public bool isActiveVideoRewardPopup
	{
		get;
		set;
	}

	public bool isActiveGachaPopup
	{
		get;
		set;
	}

	public bool isActiveItemPopup
	{
		get;
		set;
	}

	public bool isActiveViewItemPopup
	{
		get;
		set;
	}

	public bool isActiveMatchTierPopup
	{
		get;
		set;
	}

	public bool isActiveStatusPopup
	{
		get;
		set;
	}

	public bool isActiveGiftPopup
	{
		get;
		set;
	}

	public bool isActiveUnlockDragonPopup
	{
		get;
		set;
	}

	public bool isActiveDragonEggSelectPopup
	{
		get;
		set;
	}

	public bool isActivePromotionPopup
	{
		get;
		set;
	}

	public bool isActiveExitPromotionPopup
	{
		get;
		set;
	}

	public BGM_TYPE bgmType
	{
		get;
		set;
	}

	public VIDEO_TYPE videoType
	{
		get;
		set;
	}

	public ANALYTICS_SHOP_OPEN nowPlace
	{
		get;
		set;
	}

	public bool isInstallInfiniteTrain
	{
		get;
		set;
	}

	public VIDEO_TYPE loadVideoType
	{
		get;
		set;
	}

	/// <summary>
	/// Starts at INAPP_ID's value 0 until assigned.
	/// </summary>
	public INAPP_ID selectedInAppID
    {
        get { return _selectedInAppID; }
        set { _selectedInAppID = value; }
    }

    public int selectedSkinIndex
    {
        get { return _selectedSkinIndex; }
        set { _selectedSkinIndex = value; }
    }

    /// <summary>
    /// Returns null until a dictionary is assigned.
    /// </summary>
    public Dictionary<INAPP_ID, int> priceDic
    {
        get { return _priceDic; }
        set { _priceDic = value; }
    }

	public int adsMaxCount
	{
		get { return _adsMaxCount; }
		set { _adsMaxCount = value; }
	}

    public float addGauge
    {
        get { return _addGauge; }
        set { _addGauge = value; }
    }

	/// <summary>
	/// The setter swaps in the caller's list, null included, and drops the list created with the
	/// instance.
	/// </summary>
	public List<GAME_ITEM> useGameItemList
    {
        get { return _useGameItemList; }
        set { _useGameItemList = value; }
    }
    
    public Dictionary<GAME_ITEM, GameItemInfo> gameItemInfoDic
    {
        get { return _gameItemInfoDic; }
        set { _gameItemInfoDic = value; }
    }

	public bool isLoading
	{
		get { return _isLoading; }
		set { _isLoading = value; }
	}

	public int showAdsCount
    {
        get { return _showAdsCount; }
        set { _showAdsCount = value; }
    }

	/// <summary>
	/// Exposes _offerwallList, which the setter may replace, null included.
	/// </summary>
	public List<OFFERWALL_TYPE> offerwallList
	{
		get { return _offerwallList; }
		set { _offerwallList = value; }
	}

	public bool isActiveMission
	{
		get { return _isActiveMission; }
		set { _isActiveMission = value; }
	}

	public float adsMaxTime
	{
		get { return _adsMaxTime; }
		set { _adsMaxTime = value; }
	}

	public bool isUseRevive
	{
		get { return _isUseRevive; }
		set { _isUseRevive = value; }
	}

	public bool isShowAdColonyRechallenge
	{
		get { return _isShowAdColonyRechallange; }
		set { _isShowAdColonyRechallange = value; }
	}

	/// <summary>
	/// Returns or replaces the buff created with three-hundred as its last argument.
	/// </summary>
	public BuffInfo buffCoin
	{
		get { return _buffCoin; }
		set { _buffCoin = value; }
	}

	public BuffInfo buffPet
	{
		get { return _buffPet; }
		set { _buffPet = value; }
	}

	public VideoInfo videoInfo
	{
		get { return _videoInfo; }
		set { _videoInfo = value; }
	}

    public int useRechallengeCount
    {
        get { return _useRechallengeCount; }
        set { _useRechallengeCount = value; }
    }

    public bool isOnPlanetContest
    {
        get { return _isOnPlanetContest; }
        set { _isOnPlanetContest = value; }
    }

    public bool isSelectRandomCharacter
    {
        get { return _isSelectRandomCharacter; }
        set { _isSelectRandomCharacter = value; }
    }

    public int transformCount
    {
        get { return _transformCount; }
        set { _transformCount = value; }
    }

    public bool isActiveCoinBuff
    {
        get { return _isActiveCoinBuff; }
        set { _isActiveCoinBuff = value; }
    }

    public bool isCoinPvp
    {
        get { return _isCoinPvp; }
        set { _isCoinPvp = value; }
    }

    public bool isShareScreenShot
    {
        get { return _isShareScreenShot; }
        set { _isShareScreenShot = value; }
    }

    /// <summary>
    /// Reads and writes the stage type, which starts at NONE.
    /// </summary>
    public MODE_STAGE_TYPE stageModeType
    {
        get { return _stageModeType; }
        set { _stageModeType = value; }
    }

    public bool isClearStage
    {
        get { return _isClearStage; }
        set { _isClearStage = value; }
    }

    public int stageCondition
    {
        get { return _stageCondition; }
        set { _stageCondition = value; }
    }

    /// <summary>
    /// Starts at false, set by its explicit initializer.
    /// </summary>
    public bool isBattlePlayerWin
    {
        get { return _isBattlePlayerWin; }
        set { _isBattlePlayerWin = value; }
    }
    // #endregion    
}
