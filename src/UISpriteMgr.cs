/*
 * Switches the game's screens from one shared flag-and-scene pair in the GameData singleton. Other
 * code sets GameData.UIScene and ChangeUI, and on the next frame Update hides every screen root,
 * sets the background music and activates the roots for the new scene. Around that switch it
 * prepares each screen: coin and gem labels, mode flags, the per-mode in-game HUD built by
 * _readyGame, the paged character and pet collection grid, unlock popups that chain through
 * UnLookCharacterShow, and the interstitial-ad choice made when a game ends. Start assigns
 * GameData.UIMgr, and later code reaches this component through it. Most state sits in the
 * GameData, UserData and SaveData singletons; only the collection page, two ad flags and the
 * pending unlock character are kept here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 리소스를 관리해주는 클래스
/// </summary>
class UISpriteMgr : MonoBehaviour
{
	#region SOUND_INFO
	/// <summary>
	/// One entry of buttonSoundList. _getSpecialButtonSound scans the list in order and returns the
	/// first entry whose charID matches, so a later duplicate for the same character is never
	/// reached.
	/// </summary>
	[System.Serializable]
	public class SoundInfo
	{
		/// <summary>
		/// Key that _getSpecialButtonSound compares against the selected character.
		/// </summary>
		public GameData.CHAR_ID charID;
		/// <summary>
		/// Clip returned for a matching charID. When no entry matches, defaultSound is used
		/// instead.
		/// </summary>
		public AudioClip sound;
	}
	#endregion
	
	#region COLLECTION_INFO
	/// <summary>
	/// One slot of the 16-icon collection grid. The character and pet pages reuse the same slots.
	/// collectionID holds a CHAR_ID cast to int on the character page and a PET_ID value on the pet
	/// page, and onClickCollectionButton casts it back according to the current scene.
	/// </summary>
	[System.Serializable]
	public class CollectionInfo
	{
		/// <summary>
		/// Written only when a slot shows a real entry. Hidden slots keep whatever ID they held
		/// before, so a click handler must not rely on it for a hidden icon.
		/// </summary>
		public int collectionID;
		/// <summary>
		/// Root whose UISprite gets the icon name. It is turned back on at the start of every slot
		/// pass, before the code decides whether to hide it.
		/// </summary>
		public GameObject iconObject;
		/// <summary>
		/// Marker that the pet page turns on only for a fully evolved, unlocked pet. Every pass
		/// switches it off first.
		/// </summary>
		public GameObject iconGradeObject;
	}
	#endregion

	#region UI_SPRITE_MGR_INFO
	/*******************************************
	모드를 오픈하기 위한 최고 스코어
	*******************************************/
	public readonly int MODE_UNLOCK_COUNT = 5000;

	/*******************************************
	맵을 오픈하기 위한 최고 스코어
	*******************************************/

	public readonly int MAP_UNLOCK_COUNT = 6000;

	public readonly int MODE_WAVE_UNLOCK_COUNT = 15000;

	/*******************************************
	STOP THIEF 모드 잠금
	*******************************************/
	public readonly int MODE_THIEF_UNLOCK_COUNT = 20000;
	
	public readonly int MODE_VOLT_UNLOCK_COUNT = 25000;

	/***********************************************************
	 BGM
	***********************************************************/
	public AudioClip mainBGM;
	public AudioClip hardBGM;

	/***********************************************************
	 게임 모드 버튼
	***********************************************************/
	public GameObject NormalButton;
	public GameObject HardButton;

	/***********************************************************
	 GameUI
	***********************************************************/
	public GameObject GameUI;

	/***********************************************************
	 메인 UI 관련 오브젝트
	***********************************************************/
	public GameObject MainUI;

	/***********************************************************
	 게임 오버 UI 관련 오브젝트
	***********************************************************/
	public GameObject OverUI;

	/***********************************************************
	 SHOP UI 관련 오브젝트
	***********************************************************/	
	public GameObject ShopUI;

	/***********************************************************
	 PET_SHOP UI 관련 오브젝트
	***********************************************************/
	public GameObject PetShopUI;

	/***********************************************************
	 MAP_SHOP UI 관련 오브젝트
	***********************************************************/
	public GameObject MapShopUI;

	/***********************************************************
	 SELECT_MODE UI 관련 오브젝트
	***********************************************************/
	public GameObject SelectModeUI;

	/***********************************************************
	 SETTING UI 관련 오브젝트
	***********************************************************/
	public GameObject SettingUI;

	/***********************************************************
	 PAUSE UI 관련 오브젝트
	***********************************************************/
	public GameObject PauseUI;

	/***********************************************************
	EXIT UI 관련 오브젝트
	***********************************************************/
	public GameObject ExitUI;

	/***********************************************************
	 CHARACTER/PET COLLECTION 관련 오브젝트
	***********************************************************/
	public GameObject CollectionUI;

	/***********************************************************
	 COIN SHOP 관련 오브젝트
	***********************************************************/
	public GameObject CoinShopUI;

	/***********************************************************
	 GEM SHOP 관련 오브젝트
	***********************************************************/
	public GameObject GemShopUI;

	/***********************************************************
	 MISSION 관련 오브젝트
	***********************************************************/
	public GameObject MissionUI;

	/***********************************************************
	 REAL TIME RESULT UI 관련 오브젝트
	***********************************************************/
	public GameObject RealTimeResultUI;

	/***********************************************************
	 RESTORE POPUP 관련 오브젝트
	***********************************************************/
	public GameObject RestorePopupUI;

	/***********************************************************
	 RESTORE UI 관련 오브젝트
	***********************************************************/
	public GameObject RestoreUI;

	/***********************************************************
	 GACHA POPUP 관련 오브젝트
	***********************************************************/
	public GameObject GachaPopupUI;

	/***********************************************************
	 REVIVE POPUP 관련 오브젝트
	***********************************************************/
	public GameObject revivePopupUI;

	/***********************************************************
	 ATTEND POPUP 관련 오브젝트
	***********************************************************/
	public GameObject AttendPopupPrefab;

	/***********************************************************
	 MYSTERY BOX POPUP 관련 오브젝트
	***********************************************************/
	public GameObject MysteryBoxPopupUI;

	/***********************************************************
	 WEEKLY SELECT POPUP 관련 오브젝트
	***********************************************************/
	public GameObject WeeklySelectPopupUI;

	/***********************************************************
	 GIFT POPUP 관련 오브젝트
	***********************************************************/
	public GameObject GiftPopupPrefab;

	/***********************************************************
	 PROMOTION POPUP 관련 오브젝트
	***********************************************************/
	public GameObject promotionPopupPrefab;

	/***********************************************************
	 CROSS PROMOTION 관련 오브젝트
	***********************************************************/
	public GameObject crossPromotionPrefab;

	/***********************************************************
	 EXIT PROMOTION POPUP 관련 오브젝트
	***********************************************************/
	public GameObject exitPromotionPopupPrefab;

	/***********************************************************
	 CROSS PROMOTION PANEL 관련 오브젝트
	***********************************************************/
	public GameObject crossPromotionPanel;

	/***********************************************************
	 EXIT PROMOTION PANEL 관련 오브젝트
	***********************************************************/
	public GameObject exitPromotionPanel;

	/***********************************************************
	 INFO_PANEL 관련 오브젝트
	***********************************************************/
	public GameObject InfoPanel;

	/***********************************************************
	 POPUP 관련 오브젝트
	***********************************************************/
	public GameObject Popup;

	/***********************************************************
	 UNLOCK_CHARACTER VIEW 관련 오브젝트
	***********************************************************/
	public GameObject UnLookCharacterPopup;

	/***********************************************************
	 UNLOCK_CHARACTER UI 관련 오브젝트
	***********************************************************/
	public UISprite unLockCharacter;

	/***********************************************************
	 UNLOCK_POPUP PANEL
	***********************************************************/
	public GameObject UnlockPopupPanel;

	/***********************************************************
	 UNLOCK_POPUP
	***********************************************************/
	public GameObject UnlockPopup;

	/***********************************************************
	 UNLOCK_POPUP 배경
	***********************************************************/
	public UISprite UnlockPopupBg;
	
	/***********************************************************
	 UNLOCK_POPUP TEXT
	***********************************************************/
	public UISprite UnlockPopupText;

	/***********************************************************
	 SHOP UNLOCK POPUP 관련 오브젝트
	***********************************************************/
	public GameObject shopUnlockPopup;

	/***********************************************************
	 SHOP UNLOCK_CHARACTER VIEW 관련 오브젝트
	***********************************************************/
	public GameObject shopUnlockCharacterPopup;

	/***********************************************************
	 버튼 사운드 오브젝트
	***********************************************************/ 
	public GameObject PopupSound;
	/// <summary>
	/// Played by playContinueSound, which checks the Sound setting rather than the Music setting.
	/// </summary>
	public GameObject ContinueSound;
	public GameObject MysteryBoxSound;
	public GameObject GachaSound;
	public GameObject CountdownSound;
	/// <summary>
	/// BgmSound, HardBgmSound, ChinaBgmSound and WinterBgmSound each carry an AudioSource. playBGM
	/// and stopBGM pick one of them through GameData.bgmType, and Update reads only BgmSound's
	/// isPlaying before it calls playBGM.
	/// </summary>
	public GameObject BgmSound;
	public GameObject HardBgmSound;
	public GameObject ChinaBgmSound;
	public GameObject WinterBgmSound;

	/***********************************************************
	 광고 트렌스폼
	***********************************************************/
	public GameObject admopTransfrom1;
	public GameObject admopTransfrom2;
	public GameObject admopTransfrom3;
	public GameObject admopTransfrom4;
	public GameObject admopTransfrom5;
	public GameObject admopTransfrom6;
	public GameObject admopTransfrom7;
	public GameObject admopTransfrom8;
	public GameObject admopTransfrom9;
	public GameObject admopTransfrom10;
	public GameObject admopTransfrom11;
	public GameObject admopTransfrom12;
	public GameObject admopTransfrom13;

	/***********************************************************
	 해금 캐릭터 오브젝트
	***********************************************************/
	public UISprite unlock_title;
	/// <summary>
	/// Turned off by showUnlockCharacterPopup, which shows the name through unlockNameLabel
	/// instead.
	/// </summary>
	public tk2dSprite unlockName;
	/// <summary>
	/// Shows either the unlocked character's name or, from _showUnlockModePopup, the localized mode
	/// name.
	/// </summary>
	public UILabel unlockNameLabel;

	/***********************************************************
	 MAIN 타이틀 스프라이트
	***********************************************************/
	public UISprite mainTitle;

	/***********************************************************
	 타임모드 튜토리얼
	***********************************************************/
	public UISprite tutorialTimeMode;

	/***********************************************************
	 설정 버튼 관련 버튼
	***********************************************************/
	public GameObject ReviewButton;
	public GameObject SettingButton;
	public GameObject ShareButton;
	public GameObject AchievementButtonAndroid;
	public GameObject ReviewButtonIOS;
	public GameObject ShareButtonIOS;

	/*******************************************
	PLAY 화면 FEATURED 패널
	*******************************************/
	public GameObject FeaturedPanel;
	/// <summary>
	/// Its TweenScale is played forward by _showFeaturedPopup after FeaturedPanel is turned on.
	/// </summary>
	public GameObject FeaturedPopup;
	
	/***********************************************************
	 GAME OVER 화면 버튼
	***********************************************************/
	public GameObject OverSetting;
	public GameObject OverReview;
	public GameObject OverShare;

	/***********************************************************
	 보석 오브젝트
	***********************************************************/
	public GameObject MainUIGem;
	/// <summary>
	/// Gem labels written by updateGem. Only the label for the current UIScene is refreshed, plus
	/// the gem shop label.
	/// </summary>
	public GameObject ShopUIGem;
	public GameObject PetShopUIGem;
	public GameObject MapShopUIGem;
	public GameObject SelectModeUIGem;

	/***********************************************************
	 코인 오브젝트
	***********************************************************/
	/*******************************************
	COIN LABEL
	*******************************************/
	public GameObject GameUICoin;
	/// <summary>
	/// Coin labels written by updateCoin for the matching scene. updateCoinBg also moves each of
	/// them once along x.
	/// </summary>
	public GameObject MainUICoin;
	public GameObject ShopUICoin;
	public GameObject PetShopUICoin;
	public GameObject MapShopUICoin;
	public GameObject SelectModeUICoin;
	
	/*******************************************
	 COIN SPRITE
	*******************************************/
	public GameObject GameUICoinBg;
	/// <summary>
	/// Coin background sprites that updateCoinBg switches to "ui_coin_bg_plus" the first time it
	/// runs.
	/// </summary>
	public GameObject MainUICoinBg;
	public GameObject ShopUICoinBg;
	public GameObject PetShopUICoinBg;
	public GameObject MapShopUICoinBg;
	public GameObject SelectModeUICoinBg;
	
	/*******************************************
	 REWARDPOPUP COIN BG
	*******************************************/
	public GameObject RewardPopupBg;
	
	/***********************************************************
	 해금 캐릭터 보상 배경
	***********************************************************/
	public GameObject unlockPopupCharacter;
	public GameObject unlockPopupCharacterBg;
	public GameObject unlockPopupCharacterBgLong;
	public GameObject unlockPopupCharacter1;
	public GameObject unlockPopupCharacter2;
	public GameObject unlockPopupCharacter3;
	public GameObject unlockPopupCharacter4;
	public GameObject unlockPopupCharacter5;
	/// <summary>
	/// Mode icon in the shared unlock popup. _showUnlockModePopup turns it on with a mode sprite,
	/// and showUnlockCharacterPopup turns it off so only the character animation shows.
	/// </summary>
	public GameObject unlockPopupMode;
	public GameObject unlockPopupSelectButton;
	public GameObject unlockPopupText;

	/***********************************************************
	 쿠폰 입력 속성
	***********************************************************/
	public GameObject CouponButton;

	/***********************************************************
	 게임 업적 버튼 속성
	***********************************************************/
	public GameObject OverAchievementButtonAndroid;

	/***********************************************************
	 설정 배경 관련 속성
	***********************************************************/
	public GameObject SettingBg;
	public GameObject SettingBgIOS;

	/***********************************************************
	 설정 광고제거, 결제 복원 버튼
	***********************************************************/
	public GameObject SettingRemoveAds;
	/// <summary>
	/// The settings case in Update hides both this and SettingRemoveAds each time the settings
	/// screen opens.
	/// </summary>
	public GameObject SettingRestore;

	/***********************************************************
	 보너스 아이템 게이지 속성
	***********************************************************/
	public UISprite bonusGauge;
	public GameObject bonusButtonBg;
	public GameObject bonusButtonActive;

	/***********************************************************
	 보너스 아이템 게이지 속성
	***********************************************************/
	public UISprite overBonusGauge;
	public GameObject overBonusButtonBg;
	public GameObject overBonusButtonActive;

	/***********************************************************
	 튜토리얼 및 버튼 속성
	***********************************************************/
	public GameObject tutoLeft;
	public GameObject tutoLeftBg;
	public GameObject tutoRight;
	public GameObject tutoRightBg;
	/// <summary>
	/// The TURN and UP buttons. _readyGame enables or disables their ButtonAnimationManager, sets
	/// their UIPlaySound clip, and swaps their sprite names when UserData.bSwap is set.
	/// </summary>
	public GameObject turnButton;
	public GameObject upButton;
	/// <summary>
	/// Shown only on the MAP_BONUS map. In that case _readyGame hides turnButton, upButton and the
	/// tutorial hints.
	/// </summary>
	public GameObject bonusUpButton;
	public GameObject overBg;

	/***********************************************************
	 모드 정보 필드
	***********************************************************/
	public GameObject selectModeIconBg;
	/// <summary>
	/// Foreground icon of the mode flag. updateModeFlag sets it to a fixed sprite for each mode,
	/// while selectModeIconBg gets a score-dependent sprite.
	/// </summary>
	public GameObject selectModeIcon;

	/***********************************************************
	 PAUSE MANAGER 필드
	***********************************************************/
	public GameObject pauseManager;

	/***********************************************************
	 SETTING MANAGER 필드
	***********************************************************/
	public GameObject settingManager;

	/***********************************************************
	 THIEF MODE UI
	***********************************************************/
	public UILabel thiefModeStageLabel;
	/// <summary>
	/// Filled in _readyGame for THIEF mode: the stage is ThiefScore and the reward is
	/// getThiefModeReward(ThiefScore).
	/// </summary>
	public UILabel thiefModeRewardLabel;

	/***********************************************************
	 캐릭터, 모자 컬렉션 관련 속성 
	***********************************************************/
	public GameObject collectionBg;
	public UISprite collectionTitleSprite;
	public UILabel collectionCountLabel;
	public UILabel collectionIndexLabel;
	/// <summary>
	/// Must hold at least 16 entries. The character and pet page builders and
	/// onClickCollectionButton index it from 0 to 15 directly.
	/// </summary>
	public List<CollectionInfo> CollectionInfoList = new List<CollectionInfo>();
	public UISprite collectionIconOn;
	public GameObject prefabCharIcon;
	public GameObject prefabPetIcon;

	/***********************************************************
	 MULTIPLE
	***********************************************************/
	public GameObject MultipleCoin;
	/// <summary>
	/// Multiplier badges placed by _updateGameSideUI. A shown badge takes the next free vertical
	/// slot, so coin is placed above pet exp when both appear.
	/// </summary>
	public UILabel multipleCoinLabel;
	public GameObject MultiplePetExp;
	public UILabel multiplePetExpLabel;

	/*******************************************
	 EFFECT_WAVE
	*******************************************/
	public GameObject effectWave;
	/// <summary>
	/// Turned on by updateModeFlag and _readyGame for HARD mode, and turned off by _sceneMainUI and
	/// by the game setup before the mode branch.
	/// </summary>
	public GameObject effectHardMode;

	/*******************************************
	 SPECIAL EFFECT
	*******************************************/
	public GameObject effectFull;

	/*******************************************
	MEGA WARNING
	*******************************************/
	public UISprite MegaVoltModeWarning;
	/// <summary>
	/// Sprites chosen by language in _readyGame for MEGAVOLT: "_kr" names for Korean and "_en"
	/// names otherwise.
	/// </summary>
	public UISprite MegaVoltModeWarningOn;

	/// <summary>
	/// Sprites chosen by language in _readyGame for THIEF mode: Korean or English variants.
	/// </summary>
	public UISprite ThiefModeWarning;
	public UISprite ThiefModeWarningOn;

	/*******************************************
	CS EMAIL
	*******************************************/
	public GameObject HelpEMailButton;

	/***********************************************************
	 디폴트 버튼 사운드
	***********************************************************/
	public AudioClip defaultSound;

	/***********************************************************
	 캐릭터별로 서로 다른 버튼 사운드
	***********************************************************/
	public List<SoundInfo> buttonSoundList = new List<SoundInfo>();

	/***********************************************************
	 모드 버튼 관련 오브젝트
	***********************************************************/
	public GameObject MainModeButton;
	/// <summary>
	/// Lock overlay on the main-screen mode button. UnLookCharacterShow hides it once TotalScore
	/// reaches MODE_UNLOCK_COUNT, and _sceneMainUI hides it while the UNLOCK_MODE flag is set.
	/// </summary>
	public GameObject MainModeButtonLock;

	/***********************************************************
	 맵 버튼 관련 오브젝트
	***********************************************************/
	public GameObject MainMapButton;
	public GameObject MainMapButtonLock;

	/***********************************************************
	 코인 상점 바구니
	***********************************************************/
	public GameObject CoinShopBg;
	/// <summary>
	/// CoinShopBg and the three free-coin buttons are laid out by updateActiveOfferwall from the
	/// size of GameData.offerwallList.
	/// </summary>
	public GameObject CoinShopFree;
	public GameObject CoinShopAndroidFree1;
	public GameObject CoinShopAndroidFree2;
	public GameObject CoinShopAndroidFree3;

	/*******************************************
	 REAL TIME MODE
	*******************************************/
	public UILabel RealTimeModePlayerName;
	/// <summary>
	/// Realtime HUD names and icons set in the REALTIME branch of _readyGame. The two drop objects
	/// are hidden there at setup.
	/// </summary>
	public UILabel RealTimeModeEnemyName;
	public UISprite RealTimeModePlayerIcon;
	public GameObject RealTimeModePlayerDrop;
	public UISprite RealTimeModeEnemyIcon;
	public GameObject RealTimeModeEnemyDrop;

	/*****************************************************
	 GAME PAUSE BUTTON
	*****************************************************/
	public GameObject gamePauseButton;

	/*****************************************************
	 PVP POPUP
	*****************************************************/
	public GameObject gamePvpPanel;
	public UILabel gamePvpLabel;

	/*****************************************************
	 GAME MAIN PVP PANEL
	*****************************************************/
	public GameObject mainPvpPanel;
	public UILabel mainPvpLabel;

	/*****************************************************
	NEW POPUP
	*****************************************************/
	public GameObject mainPvpNew;
	/// <summary>
	/// New-content badges. _sceneMainUI drives the mission badges from the DAILY_NEW flag, and
	/// checkRandomCharacterNew drives shopNew and overShopNew.
	/// </summary>
	public GameObject mainMissionNew;
	public GameObject overMissionNew;
	public GameObject mainMissionComplete;
	public GameObject overMissionComplete;
	public GameObject characterShopCollection;
	public GameObject petShopCollection;
	public GameObject waitPopup;
	/// <summary>
	/// NextPopupManager on this object gets two callbacks from _sceneOverUI: one shows the ad, the
	/// other shows the result popup.
	/// </summary>
	public GameObject nextPopup;
	public GameObject connectPopup;
	public GameObject savePopup;
	public GameObject pvpButton;
	public GameObject pvpButtonResult;
	/// <summary>
	/// Set by checkRandomCharacterNew and cleared each time the character shop opens.
	/// </summary>
	public GameObject shopNew;
	public GameObject overShopNew;

	/*****************************************************
	TUTORIAL POPUP
	*****************************************************/
	public GameObject tutorialPrefab;

	/*****************************************************
	 PLANET ARCADE BUTTON
	*****************************************************/
	public GameObject planetArcadeButton;

	/*****************************************************
	 PLANET RANKING
	*****************************************************/
	public GameObject planetRankingPanel;

	/*****************************************************
	 DEBUG INFO
	*****************************************************/
	public GameObject debugLabel;

	/*****************************************************
	 SETTING NEW
	*****************************************************/
	public GameObject settingNew;
	/// <summary>
	/// Mirrors settingNew on the game-over screen. _sceneMainUI always sets both together.
	/// </summary>
	public GameObject overSettingNew;

	/*****************************************************
	 FULL EFFECT PREFAB
	*****************************************************/
	public GameObject fullEffectPrefab;

	/*****************************************************
	 변경되는 부분
	*****************************************************/
	public GameObject mainCamera;
	/// <summary>
	/// Hidden in DRAGON mode and shown again at the start of each new game by _readyGame.
	/// </summary>
	public GameObject gameBottom;
	public GameObject unlockDragonPrefab;
	public GameObject dragonEggSelectPrefab;
	public GameObject dragonModeStartButton;
	public GameObject dragonModeStartButtonOff;
	/// <summary>
	/// Shows the chosen dragon egg. Its sprite is "ui_shop_top_dragonmode_egg_" plus the character
	/// name, and it stays hidden while dragonCharacterID is -1.
	/// </summary>
	public GameObject dragonEggIcon;

	/*****************************************************
	 크로스 프로모션 배너광고
	*****************************************************/
	public GameObject crossPromotionPopup;

	/*****************************************************
	 게임 탑
	*****************************************************/
	public GameObject gameTopPanel;
	public GameObject sharePanel;

	/// <summary>
	/// Tutorial hint sprites. When bSwap is set, _readyGame gives the left one the right text and
	/// the right one the left text, and swaps the two background layers.
	/// </summary>
	public GameObject accountLeft;
	public GameObject accountRight;
	public GameObject bgLeft;
	public GameObject bgRight;

	/// <summary>
	/// Exactly one of the gacha button pair is active after _sceneMainUI, depending on the gacha
	/// lock flag and the number of owned characters.
	/// </summary>
	public GameObject gachaButton;
	public GameObject gachaButtonOff;
	#endregion

    #region PRIVATE_FIELD
	/// <summary>
	/// Zero-based page of the collection grid. The Update collection cases reset it to 0, and the
	/// left and right buttons wrap it around, using 16 icons per page.
	/// </summary>
	private int _collectionIndex = 0;
	/// <summary>
	/// Ad choice for the current game over. _sceneOverUI clears both flags, showInterstitialAd may
	/// set one, and _showPopupAd reads them. If either is set, the result popup waits for
	/// nextPopup.
	/// </summary>
	private bool _isShowAdMob = false;
	private bool _isShowTnk = false;

	/***********************************************************
	 컬렉션 리스트
	***********************************************************/
	private List<GameObject> _collectionList = new List<GameObject>();

	/***********************************************************
	 해금한 캐릭터 아이디
	***********************************************************/
	private GameData.CHAR_ID? _unlockCharID = null;
	#endregion

	#region REMOVE_AD_MOP_UPDATE
	public void RemoveAdMopUpdate()
	{
	}
	#endregion

    #region UNITY_FUNCTION
	/// <summary>
	/// Awake가 호출될 때 호출되는 함수
	/// </summary>
	void Awake()
	{
		// isDebugMode decides whether the debug label is shown for the rest of the session. Awake
		// is the only place that sets it.
		if(Singleton<GameData>.Instance.isDebugMode)
		{
			debugLabel.SetActive(true);
		}
		else
		{
			debugLabel.SetActive(false);
		}

		// Runs in Awake so the camera is adjusted before any Start method reads the layout.
		_updateMainCamera();
	}

	#region _UPDATE_MAIN_CAMERA
	/// <summary>
	/// For very tall screens it narrows the main camera horizontally. A 1080×2160 screen gives
	/// 1080/2160 = 0.5, which passes the test and sets the x scale to 0.9. A 1080×1920 screen gives
	/// 0.5625 and keeps whatever scale the scene already had.
	/// </summary>
	private void _updateMainCamera()
	{
		float width = (float)Screen.width;
		float height = (float)Screen.height;
		float rate = width / height;

		if(rate <= 0.5)
		{
			mainCamera.transform.localScale = new Vector3(0.9f,1.0f,1.0f);
		}
	}
	#endregion

	#region _UPDATE_PLATFORM
	private void _updatePlatform()
	{
	}
	#endregion

	/// <summary>
	/// Start가 호출될 때 호출되는 함수
	/// </summary>
	void Start ()
	{
		// The language is saved as the integer value of LANGUAGE_TYPE in text form. An empty
		// string means nothing is saved yet, and then the title sprite the scene already has stays
		// in place.
		string language = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LANGUAGE);
		if(language != string.Empty)
		{
			LanguageMgr.LANGUAGE_TYPE languageType = (LanguageMgr.LANGUAGE_TYPE)System.Convert.ToInt32(language);
			mainTitle.spriteName = Singleton<LanguageMgr>.Instance.LanguageMainTitleString(languageType);
		}

		// Runs before any screen is shown, so the coin labels are moved and the "plus" backgrounds
		// are applied only once.
		updateCoinBg();

		// The ad counters start from the FIRST_* values for this session. Later,
		// showInterstitialAd resets them to the DEFAULT and MIN values after the first ad.
		Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.FIRST_ADS_COUNT;
		Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.FIRST_MIN_ADS_TIME;
		// Other code reaches this component through GameData.UIMgr, including _checkillegal below,
		// so this assignment must come before those calls.
		Singleton<GameData>.Instance.UIMgr = this.gameObject;

		/*******************************************
		재화, 구매내역
		*******************************************/
		AnalyticsEventManager.getInstance().sendAnalyticsCoin();
		// The analytics calls below only report the saved state at startup. They do not change
		// game state.
		AnalyticsEventManager.getInstance().sendAnalyticsGem();
		/*******************************************
		캐릭터 보유 개수
		*******************************************/
		AnalyticsEventManager.getInstance().sendAnalyticsHaveCharacters();
		/*******************************************
		주간 미션 보유 개수
		*******************************************/
		AnalyticsEventManager.getInstance().sendHaveWeeklyCharacters();
		/*******************************************
		펫 보유 개수
		*******************************************/
		AnalyticsEventManager.getInstance().sendAnalyticsHavePets();
		/*******************************************
		총 스코어
		*******************************************/
		AnalyticsEventManager.getInstance().sendAnalyticsTotalCount();
		/*******************************************
		플레이 횟수
		*******************************************/
		AnalyticsEventManager.getInstance().sendPlayCount(Singleton<UserData>.Instance.PlayCount);
		// Reports the play count together with the current coin balance, read from UserData.
		AnalyticsEventManager.getInstance().sendPlayCountWithCoin(Singleton<UserData>.Instance.PlayCount, Singleton<UserData>.Instance.coinCount);
		/*******************************************
		황금돼지를 소유 추적
		*******************************************/
		if(Singleton<GameData>.Instance.getIsUnlockPet(GameData.PET_ID.PET_GOLDENPIG))
		{
			// The boolean says whether PET_GOLDENPIG counts as unlocked at startup.
			AnalyticsEventManager.getInstance().sendOwnGoldPig(true);
		}
		else
		{
			AnalyticsEventManager.getInstance().sendOwnGoldPig(false);
		}
		/*******************************************
		아이템 레벨
		*******************************************/
		AnalyticsEventManager.getInstance().sendItemLevel(Singleton<GameData>.Instance.getItemLevel().level);
		/*******************************************
		펫 경험치 레벨
		*******************************************/
		AnalyticsEventManager.getInstance().sendPetExpLevel(Singleton<GameData>.Instance.getPetExpLevel().level);
		/*******************************************
		출석 보상 캐릭터
		*******************************************/
		AnalyticsEventManager.getInstance().sendAttendCharacterAmount();
		// Reports the amount of characters obtained through the special button, next to the
		// attendance reward amount.
		AnalyticsEventManager.getInstance().sendSpecialButtonCharacterAmount();
		/*******************************************
		기기 날짜
		*******************************************/
		if(Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_ACCESS_DATE_AFTER])
		{
			// The access date is reported only when the IS_ACCESS_DATE_AFTER icon flag is set.
			AnalyticsEventManager.getInstance().sendAccessDate(Singleton<UserData>.Instance.accessDate);
		}
		
		/*******************************************
		UI CAMERA
		*******************************************/
		AllSetActiveFalse();
		// AllSetActiveFalse hides every screen, so nothing is visible until Update sees ChangeUI.
		// checkStatusNew may set the IS_UPLOAD_SCORE flag that _sceneMainUI later reads for the
		// settings badge.
		checkStatusNew();

		// The CHECK_ILLEGAL flag is set right after the check and saved through updateIconNew, so
		// _checkillegal runs at most once for the saved profile.
		if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.CHECK_ILLEGAL])
		{
			_checkillegal();
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.CHECK_ILLEGAL,true);
		}
	}
	#endregion

    #region METHOD

	/*******************************************
	STATUS NEW
	*******************************************/
	public void checkStatusNew()
	{
		// Sets IS_UPLOAD_SCORE once any character has a best or total score above zero. Example:
		// charBestDictionary all 0 and charTotalDictionary holding one value 12 sets the flag.
		// Once the flag is true, the scan is skipped on later calls.
		if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPLOAD_SCORE])
		{
			bool isUpload = false;

			foreach (KeyValuePair<GameData.CHAR_ID, int> keyValue in Singleton<UserData>.Instance.charBestDictionary)
			{
				if(keyValue.Value > 0)
				{
					isUpload = true;
					break;
				}    
			}

			foreach (KeyValuePair<GameData.CHAR_ID, int> keyValue in Singleton<UserData>.Instance.charTotalDictionary)
			{
				if(keyValue.Value > 0)
				{
					isUpload = true;
					break;
				}    
			}

			if(isUpload)
			{
				Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.IS_UPLOAD_SCORE,true);
			}
		}
	}

	/// <summary>
	/// 기프트 팝업을 띄우는 함수
	/// </summary>
	public void showGiftPopup()
	{
		// Each call creates a new popup under this transform at scale 1 and the local origin. The
		// popup is not stored here, so repeated calls stack copies.
		GameObject popupObject = GameObject.Instantiate(GiftPopupPrefab) as GameObject;
		popupObject.transform.parent = this.transform;
		popupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		popupObject.transform.localPosition = new Vector3(0.0f,0.0f);

		GiftPopupManager manager = popupObject.GetComponent<GiftPopupManager>() as GiftPopupManager;
		manager.showGiftPopup();
	}

	/// <summary>
	/// 크로스 프로모션 광고 생성
	/// </summary>
	public void createPromotionPanel()
	{
		// The crossPromotionPanel reference decides whether a panel is created, so repeated calls
		// create at most one. It is parented to mainTitle rather than to this transform.
		if(crossPromotionPanel == null)
		{
			GameObject popupObject = GameObject.Instantiate(crossPromotionPrefab) as GameObject;
			popupObject.transform.parent = mainTitle.transform;
			popupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			popupObject.transform.localPosition = new Vector3(0.0f,0.0f);
			crossPromotionPanel = popupObject;
		}
	}

	/// <summary>
	/// 출석 체크 팝업을 보여주는 함수
	/// </summary>
	public void showAttendPopup()
	{
		// Shows the attendance popup only when today's day value differs from the saved
		// attendDate. On an already-attended day it only starts the weekly mission through
		// initWeeklyMission.
		int nowDay = Singleton<GameData>.Instance.getNowDay();

		if(nowDay != Singleton<UserData>.Instance.attendDate)
		{
			GameObject attendPopupObject = GameObject.Instantiate(AttendPopupPrefab) as GameObject;
			attendPopupObject.transform.parent = this.transform;
			attendPopupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			attendPopupObject.transform.localPosition = new Vector3(0.0f,-50.0f,0.0f);

			AttendPopupManager attendPopupManager = attendPopupObject.GetComponent<AttendPopupManager>() as AttendPopupManager;
			attendPopupManager.updateAttendPopup();
		}
		else
		{
			Singleton<GameData>.Instance.initWeeklyMission();
		}
	}

	/// <summary>
	/// 비정상 유저 체크
	/// </summary>
	private void _checkillegal()
	{
		// Flags a profile only when it has fewer than 5 purchases. Rule 1: 100 plays or fewer with
		// at least 1,000,000 coins. Rule 2, checked only if rule 1 fails: 100 wins or fewer with
		// at least 100,000 gems. Example: 40 plays, 1,200,000 coins and 2 purchases matches rule 1
		// and sends code 1.
		bool isIllegal = false;

		int coinCount = Singleton<UserData>.Instance.coinCount;
		int gemCount = Singleton<UserData>.Instance.gemCount;
		int playCount = Singleton<UserData>.Instance.PlayCount;
		// The win count comes from GPGSManager's player info rather than from UserData, so rule 2
		// depends on that data being loaded.
		int winCount = GPGSManager.getInstance().playerInfo.winCount;
		int charCount = Singleton<UserData>.Instance.getHaveCharacterAmount();
        
		if(Singleton<UserData>.Instance.purchaseItemList.Count < 5)
		{
			if(playCount <= 100 && coinCount >= 1000000)
			{
				isIllegal = true;
				AnalyticsEventManager.getInstance().sendIllegalUser(1);
			}
			else if(winCount <= 100 && gemCount >= 100000)
			{
				isIllegal = true;
				AnalyticsEventManager.getInstance().sendIllegalUser(2);
			}
		}

		if(isIllegal)
		{
			// A flagged profile loses all coins and gems. The balances are written to SaveData and
			// flushed at once, and InfoPanel is shown through the GameData.UIMgr reference that
			// Start set earlier.
			Singleton<UserData>.Instance.coinCount = 0;
			Singleton<UserData>.Instance.gemCount = 0;

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().InfoPanel.SetActive(true);
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GEM_COUNT, Singleton<UserData>.Instance.gemCount.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}

	/// <summary>
	/// 매프레임 호출되는 함수
	/// </summary>
	void Update ()
	{
		// ChangeUI is a one-shot request. The flag is cleared before the scene is built, so a
		// handler that sets it again during the switch schedules another rebuild on the next
		// frame.
		if(Singleton<GameData>.Instance.ChangeUI)
		{
			GameData.UI_SCENE UIScene = Singleton<GameData>.Instance.UIScene;

			// Every screen root is hidden first. Each case below turns on only its own roots, and
			// some also turn on a screen underneath, such as MainUI under settings and exit.
			AllSetActiveFalse();

			Singleton<GameData>.Instance.ChangeUI = false;

			// With music off, stopBGM runs on every switch. With music on, playBGM is called only
			// when BgmSound is not playing; playBGM itself picks the hard, China, winter or main
			// track.
			if(!Singleton<GameData>.Instance.Music)
			{
				stopBGM();
			}
			else
			{
				if(!BgmSound.GetComponent<AudioSource>().isPlaying)
				{
					UnityEngine.Debug.Log("PLAY BGM !!");
					// The game-over and time-finish sounds are stopped before the music restarts,
					// so the two never overlap.
					OverUI.GetComponent<ResultPopupManager>().GameOverSound.GetComponent<AudioSource>().Stop();
					OverUI.GetComponent<ResultPopupManager>().TimeFinishSound.GetComponent<AudioSource>().Stop();
					playBGM();
				}
			}

			
			/*******************************************
			UI 상태에 따라서 씬 변경
			*******************************************/
			switch(UIScene)
			{
				case GameData.UI_SCENE.UI_START:
					_sceneMainUI();                    
					break;

				case GameData.UI_SCENE.UI_GAMEING:
					_sceneGameUI();
					break;

				case GameData.UI_SCENE.UI_OVER:
					_sceneOverUI();
					break;

				case GameData.UI_SCENE.UI_OVER_REALTIME:
					_sceneRealTimeResultUI();
					break;
					
				case GameData.UI_SCENE.UI_SHOP:
					_sceneShopUI();                    
					break;

				case GameData.UI_SCENE.UI_PET_SHOP:
					_scenePetShopUI();                    
					break;

				case GameData.UI_SCENE.UI_MAP_SHOP:
					_sceneMapShopUI();                    
					break;

				case GameData.UI_SCENE.UI_SELECT_MODE:
					_sceneSelectModeUI();                    
					break;

				case GameData.UI_SCENE.UI_SETTING:
					// The settings screen is drawn over MainUI, and both purchase-related buttons
					// are hidden each time it opens.
					SettingUI.SetActive(true);
					SettingUI.GetComponent<SettingManager>().updateSetting();
					MainUI.SetActive(true);

					SettingRemoveAds.SetActive(false);
					SettingRestore.SetActive(false);
                    
					break;

				case GameData.UI_SCENE.UI_PAUSE:
					// The coin count is refreshed before updatePause, so the pause screen shows
					// the current balance.
					Singleton<UserData>.Instance.updateCoinCount();
					PauseUI.SetActive(true);
					PauseUI.GetComponent<PauseManager>().updatePause();
					GameUI.SetActive(true);
					break;

				case GameData.UI_SCENE.UI_EXIT:
					ExitUI.SetActive(true);
					ExitUI.GetComponent<ExitManager>().showExitPopup();
					MainUI.SetActive(true);
					break;

				case GameData.UI_SCENE.UI_CHAR_COLLECTION:
					// Opening a collection always starts at page 0. The matching shop stays active
					// behind the collection popup.
					_collectionIndex = 0;
					ShopUI.SetActive(true);
					CollectionUI.SetActive(true);
					CollectionUI.GetComponent<CollectionManager>().updateCollectionPopup(CollectionManager.COLLECTION_TYPE.CHARACTER);
					break;

				case GameData.UI_SCENE.UI_PET_COLLECTION:
					_collectionIndex = 0;
					PetShopUI.SetActive(true);
					CollectionUI.SetActive(true);
					CollectionUI.GetComponent<CollectionManager>().updateCollectionPopup(CollectionManager.COLLECTION_TYPE.PET);
					break;

				// Builds the exit promotion popup if none exists, with MainUI kept behind it.
				case GameData.UI_SCENE.UI_PROMOTION_EXIT:
					_openExitPromotionPopup();
					MainUI.SetActive(true);
					break;
			}
		}
	}
	#endregion

	#region EXIT_PROMOTION_POPUP

	/// <summary>
	/// Creates the popup only when exitPromotionPanel is null, so repeated UI_PROMOTION_EXIT
	/// switches reuse one popup. It is placed 60 units below the centre and set up through
	/// initExitPopup.
	/// </summary>
	public void _openExitPromotionPopup()
	{
		if(exitPromotionPanel == null)
		{
			GameObject popupObject = GameObject.Instantiate(exitPromotionPopupPrefab) as GameObject;
			popupObject.transform.parent = this.transform;
			popupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			popupObject.transform.localPosition = new Vector3(0.0f,-60.0f,0.0f);
            
			ExitPromotionPopupManager manager = popupObject.GetComponent<ExitPromotionPopupManager>() as ExitPromotionPopupManager;
			manager.initExitPopup();
            
			exitPromotionPanel = popupObject;
		}
	}

	/*******************************************
	EXIT PROMOTION POPUP을 닫는 함수
	*******************************************/
	public void closeExitPromotionPopup()
	{
		// Does nothing when no popup exists. Otherwise it destroys the popup, clears the reference
		// so a new one can be made, and requests the UI_START scene for the next Update.
		if(exitPromotionPanel != null)
		{
			GameObject.Destroy(exitPromotionPanel);
			exitPromotionPanel = null;
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<GameData>.Instance.isActiveExitPromotionPopup = false;
		}
	}
	
	#endregion

	#region BGM_METHOD
	/*******************************************
	BGM을 중지시키는 함수
	*******************************************/
	public void stopBGM()
	{
		// Stops only the source that matches the current bgmType, then marks the state STOP. When
		// bgmType is already STOP, no source is touched.
		if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.HARD)
		{
			HardBgmSound.GetComponent<AudioSource> ().Stop ();
		}
		else if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.MAIN)
		{
			BgmSound.GetComponent<AudioSource> ().Stop ();            
		}
		else if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.CHINA)
		{
			ChinaBgmSound.GetComponent<AudioSource> ().Stop ();            
		}
        else if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.WINTER)
        {
            WinterBgmSound.GetComponent<AudioSource>().Stop();
        }
            
		Singleton<GameData>.Instance.bgmType = GameData.BGM_TYPE.STOP;
	}

	/*******************************************
	 BGM을 재생시키는 함수
	 *******************************************/
	public void playBGM()
	{
		// Track priority: HARD mode first, then the China map, then the Winter map, then the main
		// track. Example: bgmType MAIN on MAP_CHINA calls stopBGM (type becomes STOP), plays China
		// because STOP is not CHINA, and stores CHINA. A second call with the same settings
		// neither stops nor restarts anything.
		if(!Singleton<GameData>.Instance.Music)
		{
			return;
		}
            
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			// Only a different known track is stopped. A STOP state needs no stop call, and the
			// play check below then starts the hard track.
			if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.MAIN ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.CHINA ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.WINTER)
			{
				stopBGM();
			}
                
			if(Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.HARD)
			{
				HardBgmSound.GetComponent<AudioSource> ().Play ();
			}

			Singleton<GameData>.Instance.bgmType = GameData.BGM_TYPE.HARD;
		}
		else if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_CHINA)
		{
			if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.MAIN ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.HARD ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.WINTER)
			{
				stopBGM();
			}
                
			if(Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.CHINA)
			{
				ChinaBgmSound.GetComponent<AudioSource> ().Play ();
			}
                
			Singleton<GameData>.Instance.bgmType = GameData.BGM_TYPE.CHINA;
		}
        else if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_WINTER)
        {
            if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.MAIN ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.HARD ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.CHINA)
            {
                stopBGM();
            }
                
            if(Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.WINTER)
            {
                WinterBgmSound.GetComponent<AudioSource>().Play();
            }
                
            Singleton<GameData>.Instance.bgmType = GameData.BGM_TYPE.WINTER;
        }
        else
		{
			if(Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.HARD || 
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.CHINA ||
                Singleton<GameData>.Instance.bgmType == GameData.BGM_TYPE.WINTER)
			{
				stopBGM();
			}
                
			if(Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.MAIN)
			{
				BgmSound.GetComponent<AudioSource> ().Play ();
			}

			Singleton<GameData>.Instance.bgmType = GameData.BGM_TYPE.MAIN;
		}
	}
	#endregion

	#region COLLECTION_SCENE_METHOD
	/*******************************************
	타이틀 캐릭터 수집 관련 속성 설정 캐릭터
	*******************************************/
	private void _setCharacterCollectionCountLabel()
	{
		// Walks the integer values 0 to 175 cast to CHAR_ID and skips invisible characters. An
		// unlocked character adds to unlockCount even when inactive, while totalCount counts only
		// active ones. Example: 120 active entries, 45 of them unlocked, shows "45/120".
		int totalCount = 0;
		int unlockCount = 0;
		// Marks the character collection icon as seen each time the count is rebuilt.
		Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_CHAR_COLLECTION,true);

		collectionTitleSprite.spriteName = "ui_collection_char_title";

		for(int index = 0 ; index < 176 ; index++)
		{
			GameData.CHAR_ID charID = (GameData.CHAR_ID)index;

			if(Singleton<GameData>.Instance.getIsInvisibleCharacter(charID))
			{
				continue;
			}

			if(Singleton<GameData>.Instance.getIsUnlockCharacter(charID))
			{
				unlockCount++;
			}
                
			if(Singleton<GameData>.Instance.CharacterPath[charID].isActive)
			{
				totalCount++;
			}
		}

		string labelString = unlockCount.ToString() + "/" + totalCount.ToString();
		collectionCountLabel.text = labelString;
	}

	/*******************************************
	타이틀 캐릭터 수집 관련 속성 펫
	*******************************************/
	private void _setPetCollectionCountLabel()
	{
		// Counts pet values 1 to 34, leaving out PET_NON and PET_MAX. For non-Korean languages the
		// total drops by one, matching the pet page that hides PET_RAIKY outside Korean. Example:
		// 34 counted pets and 10 unlocked show "10/33" in English.
		int totalCount = 0;
		int unlockCount = 0;
		Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_PET_COLLECTION,true);

		collectionTitleSprite.spriteName = "ui_collection_pet_title";

		for(int index = 0 ; index < 35 ; index++)
		{
			GameData.PET_ID petID = (GameData.PET_ID)index;
            
			if(index == 0 || petID == GameData.PET_ID.PET_NON || petID == GameData.PET_ID.PET_MAX)
			{
				continue;
			}
                
			if(Singleton<GameData>.Instance.getIsUnlockPet(petID))
			{
				unlockCount++;
			}

			totalCount++;
		}

		if(Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			totalCount--;
		}

		string labelString = unlockCount.ToString() + "/" + totalCount.ToString();
		collectionCountLabel.text = labelString;
	}

	/*******************************************
	EXP 리스트를 캐릭터 컬렉션으로 설정
	*******************************************/
	private void _setCharacterCollection()
	{
		// recordCount counts the visible, active characters already passed. The first
		// _collectionIndex×16 of them are skipped, so each page starts where the last one ended.
		// maxCount walks the order from CharacterShopManager.getCharacterID, starting at 1.
		int recordCount = 0;		// 기록 확인
		int collectionIndex = 0;	// CollectionInfoList의 인덱스를 가리키는 변수
		int maxCount = 1;
		// Example: page 2 (_collectionIndex 1) gives 16, so the first 16 listable characters are
		// counted but not placed, and the 17th fills slot 0.
		int collectionMaxIndex = (_collectionIndex * 16);

		/*******************************************
		최대 인덱스
		*******************************************/

		while(true)
		{
			// Every pass first turns the current slot on and hides its grade marker. An invisible
			// character only hides the slot for this pass; because collectionIndex does not
			// advance, the next pass turns the same slot back on.
			CollectionInfoList[collectionIndex].iconObject.SetActive(true);
			CollectionInfoList[collectionIndex].iconGradeObject.SetActive(false);

			// Once the order is used up, each remaining slot is hidden and the slot index
			// advances. This lets the loop reach 16 and end even on a short last page.
			if(maxCount > 176)
			{
				CollectionInfoList[collectionIndex].iconObject.SetActive(false);
				collectionIndex++;
			}
			else
			{
				// The lookup goes through GameData.UIMgr to reach this object's ShopUI, so it
				// follows the character shop's order rather than enum order.
				GameData.CHAR_ID charID = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().getCharacterID(maxCount);

				if(Singleton<GameData>.Instance.getIsInvisibleCharacter(charID))
				{
					CollectionInfoList[collectionIndex].iconObject.SetActive(false);
				}
				else
				{
					if(Singleton<GameData>.Instance.CharacterPath[charID].isActive)
					{
						// Only characters at or past the page start take a slot. Locked ones show
						// iconNameOff, and collectionID records the character so a click can open
						// it.
						if(recordCount >= collectionMaxIndex)
						{
							string iconName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconName;

							if(!Singleton<GameData>.Instance.getIsUnlockCharacter(charID))
							{
								iconName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconNameOff;
							}

							CollectionInfoList[collectionIndex].collectionID = System.Convert.ToInt32(charID);
							CollectionInfoList[collectionIndex].iconObject.GetComponent<UISprite>().spriteName = iconName;
                    
							collectionIndex++;
						}

						recordCount++;
					}
            	}

				maxCount++;
			}

			// The only exit from the loop. It requires all 16 slots to be filled or hidden.
			if(collectionIndex >= 16)
			{
				break;
			}
		}

		/*******************************************
		캐릭터 수 카운트
		*******************************************/
		int charCount = 0;

		// Recounts the listable characters, with the same filter as above, to get the page count.
		for(int index = 0 ; index < 176 ; index++)
		{
			GameData.CHAR_ID unlockCharID = (GameData.CHAR_ID)index;

			if(Singleton<GameData>.Instance.getIsInvisibleCharacter(unlockCharID))
			{
				continue;
			}

			if(Singleton<GameData>.Instance.CharacterPath[unlockCharID].isActive)
			{
				charCount++;
			}
		}

		// Page count rounded up. Example: 150 characters gives 150/16 = 9 with remainder 6, so 10
		// pages and a label such as "1/10".
		int maxCollectionIndex = charCount / 16;

		if(charCount % 16 != 0)
		{
			maxCollectionIndex++;
		}

		string indexString = (_collectionIndex + 1).ToString() + "/" + maxCollectionIndex.ToString();
		collectionIndexLabel.text = indexString;
	}

	/*******************************************
	EXP 리스트를 펫 컬렉션으로 설정
	*******************************************/
	private void _setPetCollection()
	{
		// Pet pages use raw PET_ID values: page 0 covers 1 to 16, page 1 covers 17 to 32, page 2
		// covers 33 to 48, and values above 35 are hidden.
		int collectionMaxIndex = (_collectionIndex * 16) + 1;
		int collectionIndex = 0;	// CollectionInfoList의 인덱스를 가리키는 변수

		for(int petID = collectionMaxIndex ; petID < (collectionMaxIndex + 16) ; petID++)
		{
			CollectionInfoList[collectionIndex].iconObject.SetActive(true);
			CollectionInfoList[collectionIndex].iconGradeObject.SetActive(false);

			// Values past 35 only hide the slot. collectionIndex still advances at the bottom of
			// the loop.
			if(petID > 35)
			{
				CollectionInfoList[collectionIndex].iconObject.SetActive(false);
			}
			else
			{
				GameData.PET_ID typedPetID = (GameData.PET_ID)petID;

				// PET_NON and PET_MAX are hidden in place. Outside Korean, PET_RAIKY is hidden
				// too, and its slot index is stepped back so the next pet fills that same slot.
				if(typedPetID == GameData.PET_ID.PET_NON || 
					typedPetID == GameData.PET_ID.PET_MAX ||
					(Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN && typedPetID == GameData.PET_ID.PET_RAIKY))
				{
					CollectionInfoList[collectionIndex].iconObject.SetActive(false);

					// The decrement cancels the increment at the loop's end. After PET_RAIKY, the
					// remaining pets on the page shift one slot left and the loop ends with 15
					// slots used.
					if(typedPetID == GameData.PET_ID.PET_RAIKY)
					{
						collectionIndex--;
					}
				}
				else
				{
					// The evolution thresholds are consumed in order from the pet's count.
					// Example: thresholds [10, 20] with count 25: 25 ≥ 10 leaves 15 and grade 2;
					// 15 < 20 stops, so the icon becomes iconName + "_2".
					List<int> petEvolutionCountList = Singleton<GameData>.Instance.getPetEvolutionCount(typedPetID);
					int petCount = Singleton<UserData>.Instance.getPetInfo(typedPetID).count;

					int grade = 1;

					for(int index = 0 ; index < petEvolutionCountList.Count ; index++)
					{
						if(petCount >= petEvolutionCountList[index])
						{
							petCount = petCount - petEvolutionCountList[index];
							grade++;
						}
						else
						{
							break;
						}
					}

					// Passing every threshold makes the grade one more than the list length. Only
					// then is the full-evolution marker shown.
					if(grade > petEvolutionCountList.Count)
					{
						CollectionInfoList[collectionIndex].iconGradeObject.SetActive(true);
					}

					string iconName = Singleton<GameData>.Instance.PetPath[typedPetID].iconName;

					if(grade > 1)
					{
						iconName = iconName + "_" + grade.ToString();
					}

					// A locked pet shows its off icon no matter what its count is, and the marker
					// is hidden again.
					if(!Singleton<GameData>.Instance.getIsUnlockPet(typedPetID))
					{
						iconName = Singleton<GameData>.Instance.PetPath[typedPetID].iconNameOff;
						CollectionInfoList[collectionIndex].iconGradeObject.SetActive(false);
					}

					CollectionInfoList[collectionIndex].collectionID = petID;
					CollectionInfoList[collectionIndex].iconObject.GetComponent<UISprite>().spriteName = iconName;
				}
			}

			collectionIndex++;
		}

		// Only true when a PET_RAIKY shift left fewer than 16 slots used. The inner loop runs
		// exactly once and hides that single trailing slot.
		if(collectionIndex < 16)
		{
			for(int index = collectionIndex ; index < (collectionIndex + 1) ; index++)
			{
				CollectionInfoList[index].iconObject.SetActive(false);
			}
		}

		string indexString = string.Empty;

		// The page total is fixed at 32/16 + 1 = 3, so the label reads "1/3" to "3/3". This
		// matches the left and right buttons, which use 32/16 = 2 as the last page index.
		int plusIndex = 32 / 16;
		plusIndex++;

		indexString = (_collectionIndex + 1).ToString() + "/" + plusIndex.ToString();

		collectionIndexLabel.text = indexString;
	}
	#endregion

	#region COLLECTION_METHOD
	/*******************************************
	캐릭터 컬렉션 클릭시 호출되는 함수
	*******************************************/
	public void onClickCollectionButton(GameObject icon)
	{
		// The slot comes from the clicked object's name, "collection1" to "collection16", mapped
		// to index 0 to 15. Any other name falls back to slot 0.
		int collectionIndex = 0;
		string iconName = icon.name;

		switch(iconName)
		{
		case "collection1"	:	collectionIndex = 0;		break;
		case "collection2"	:	collectionIndex = 1;		break;
		case "collection3"	:	collectionIndex = 2;		break;
		case "collection4"	:	collectionIndex = 3;		break;
		case "collection5"	:	collectionIndex = 4;		break;
		case "collection6"	:	collectionIndex = 5;		break;
		case "collection7"	:	collectionIndex = 6;		break;
		case "collection8"	:	collectionIndex = 7;		break;
		case "collection9"	:	collectionIndex = 8;		break;
		case "collection10"	:	collectionIndex = 9;		break;
		case "collection11"	:	collectionIndex = 10;		break;
		case "collection12"	:	collectionIndex = 11;		break;
		case "collection13"	:	collectionIndex = 12;		break;
		case "collection14"	:	collectionIndex = 13;		break;
		case "collection15"	:	collectionIndex = 14;		break;
		case "collection16"	:	collectionIndex = 15;		break;
		}

		// The collection type comes from UIScene. The stored collectionID is cast back to a
		// character or pet, selected, and the shop is prepared right away; the screen itself
		// switches on the next Update.
		if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_CHAR_COLLECTION)
		{
			GameData.CHAR_ID charID = (GameData.CHAR_ID)CollectionInfoList[collectionIndex].collectionID;
			Singleton<GameData>.Instance.SelectCharacter = charID;
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
			ShopUI.GetComponent<CharacterShopManager>().initCharacterShop();
		}
		else
		{
			GameData.PET_ID petID = (GameData.PET_ID)CollectionInfoList[collectionIndex].collectionID;
			Singleton<GameData>.Instance.SelectPet = petID;
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;
			PetShopUI.GetComponent<PetShopManager>().initPetShop();
		}
	}

	/*******************************************
	캐릭터 섹션을 누르면 호출되는 함수
	*******************************************/
	public void onCollectionCharacterButton()
	{
	}

	/*******************************************
	모자 섹션을 누르면 호출되는 함수
	*******************************************/
	public void onCollectionSkinButton()
	{
	}

	/*******************************************
	스테이지 공유 팝업을 보여주는 함수
	*******************************************/
	public void showStageSharePopupUI()
	{
	}

	/*******************************************
	프로모션 팝업을 보여주는 함수
	*******************************************/
	public void showPromotionPopup()
	{
		// Each call creates a new promotion popup under this transform and overwrites
		// crossPromotionPopup with the newest one.
		UnityEngine.Debug.Log("SHOW PROMOTION POPUP");
		GameObject popupObject = GameObject.Instantiate(promotionPopupPrefab) as GameObject;
		popupObject.transform.parent = this.transform;
		popupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		popupObject.transform.localPosition = new Vector3(0.0f,0.0f);
        
		CrossPromotionPopupManager manager = popupObject.GetComponent<CrossPromotionPopupManager>() as CrossPromotionPopupManager;
		manager.showPromotionPopup();
		crossPromotionPopup = popupObject;
	}

	/*******************************************
	캐릭터 컬렉션 이전 버튼 버튼입니다.
	*******************************************/
	public void onCollectionLeftButton()
	{
		// Moving left from page 0 wraps to the last page. Example: 150 listable characters give
		// (150 − 1)/16 = 9, so pages run from 0 to 9. The pet branch wraps to 32/16 = 2.
		if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_CHAR_COLLECTION)
		{
			int charCount = 0;

			for(int index = 0 ; index < 176 ; index++)
			{
				GameData.CHAR_ID unlockCharID = (GameData.CHAR_ID)index;

				if(Singleton<GameData>.Instance.getIsInvisibleCharacter(unlockCharID))
				{
					continue;
				}

				if(Singleton<GameData>.Instance.CharacterPath[unlockCharID].isActive)
				{
					charCount++;
				}
			}

			if(_collectionIndex > 0)
			{
				_collectionIndex--;
			}
			else
			{
				_collectionIndex = ((charCount - 1) / 16);
			}

			_setCharacterCollection();
		}
		else
		{
			int charCount = 32;

			if(_collectionIndex > 0)
			{
				_collectionIndex--;
			}
			else
			{
				_collectionIndex = (charCount / 16);
			}

			_setPetCollection();
		}
	}
    
	/*******************************************
	캐릭터 컬렉션 다음 버튼 버튼입니다.
	*******************************************/
	public void onCollectionRightButton()
	{
		// Mirror of the left button. It advances until the last page, (charCount − 1)/16 for
		// characters or 2 for pets, then wraps to 0 and rebuilds the grid.
		if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_CHAR_COLLECTION)
		{
			int charCount = 0;

			for(int index = 0 ; index < 176 ; index++)
			{
				GameData.CHAR_ID unlockCharID = (GameData.CHAR_ID)index;

				if(Singleton<GameData>.Instance.getIsInvisibleCharacter(unlockCharID))
				{
					continue;
				}

				if(Singleton<GameData>.Instance.CharacterPath[unlockCharID].isActive)
				{
					charCount++;
				}
			}

			if(_collectionIndex < (charCount - 1) / 16)
			{
				_collectionIndex++;
			}
			else
			{
				_collectionIndex = 0;
			}

			_setCharacterCollection();
		}
		else
		{
			int charCount = 32;

			if(_collectionIndex < (charCount / 16))
			{
				_collectionIndex++;
			}
			else
			{
				_collectionIndex = 0;
			}

			_setPetCollection();
		}
	}

	/*******************************************
	캐릭터 컬렉션 나가기 버튼
	*******************************************/
	public void onCollectionExitButton()
	{
		// Returns to the shop that opened the collection. The next Update rebuilds that shop
		// screen.
		Singleton<GameData>.Instance.ChangeUI = true;

		if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_CHAR_COLLECTION)
		{
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
		}
		else
		{
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;
		}
	}
	#endregion

	#region SCENE_METHOD
	/*******************************************
	 모드 선택 씬 함수
	*******************************************/
	private void _sceneSelectModeUI()
	{
		// nowPlace records which screen a shop was opened from, for analytics.
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.mode;
		
		SelectModeUI.SetActive(true);
		// A random-character substitution from the last game is undone before the labels are
		// drawn.
		checkSelectRandomCharacter();

		// GameObject.Find only returns active objects, so these label lookups depend on
		// SelectModeUI having been activated just above.
		GameObject.Find("modeCoin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		GameObject.Find("mode_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();

		updateModeFlag(Singleton<GameData>.Instance.SelectMode);

		if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.ICON_MODE])
		{
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_MODE,true);
		}
	}

	/// <summary>
	/// Gives both special buttons the atlas of the currently selected character. Callers run it
	/// after any change to SelectCharacter.
	/// </summary>
	public void setSpecialButtonAtlas()
	{
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().UpButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(Singleton<GameData>.Instance.SelectCharacter);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TurnButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(Singleton<GameData>.Instance.SelectCharacter);
	}

	/// <summary>
	/// When a game replaced CHAR_RANDOM with a real character, this puts CHAR_RANDOM back, replays
	/// its idle animation, refreshes the drop objects, and clears the flag so it runs only once per
	/// substitution.
	/// </summary>
	public void checkSelectRandomCharacter()
	{
		if(Singleton<GameData>.Instance.isSelectRandomCharacter)
		{
			Singleton<GameData>.Instance.SelectCharacter = GameData.CHAR_ID.CHAR_RANDOM;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<tk2dSpriteAnimator>().Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.aniIdle);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName();
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
			Singleton<GameData>.Instance.isSelectRandomCharacter = false;
		}
	}

	/*******************************************
	 메인 화면 씬 함수
	***********************************************************/
	private void _sceneMainUI()
	{
		// The wave and hard-mode effects are switched off first. updateModeFlag turns them back on
		// for their own modes further down.
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.main;
		MainUI.SetActive(true);

		effectWave.SetActive(false);
		effectHardMode.SetActive(false);

		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
        
		/*******************************************
		CHARACTER SPECIAL EFFECT
		*******************************************/
		if(charInfo.specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT)
		{
			// The full-screen effect is made once from fullEffectPrefab and reused. It sits 650
			// units below centre at scale 250, with sort order −1 on layer 5. It is destroyed as
			// soon as a character without FULLEFFECT is shown.
			if(effectFull == null)
			{
				effectFull = GameObject.Instantiate(fullEffectPrefab) as GameObject;
				effectFull.transform.parent = this.transform;
				effectFull.transform.localPosition = new Vector3(0,-650.0f,0);
				effectFull.transform.localScale = new Vector3(250,250,1);
				effectFull.GetComponent<tk2dSprite>().SortingOrder = -1;
				effectFull.layer = 5;
			}

			// The effect animation name is the character's name plus "_bg".
			string playName = charInfo.name + "_bg";

			effectFull.GetComponent<tk2dSpriteAnimator>().Play(playName);
		}
		else
		{
			if(effectFull != null)
			{
				GameObject.Destroy(effectFull);
				effectFull = null;
			}
		}
		/*******************************************
		랜덤 캐릭터일 경우 캐릭터 재 확인
		*******************************************/
		checkSelectRandomCharacter();
		setSpecialButtonAtlas();
		/*******************************************
		미션 New
		*******************************************/
		mainMissionNew.SetActive(false);
		overMissionNew.SetActive(false);
		MissionUI.GetComponent<MissionManager>().missionDailyNew.SetActive(false);
		if(Singleton<UserData>.Instance.onOffDictionary[GameData.ONOFF_ID.DAILY_NEW])
		{
			mainMissionNew.SetActive(true);
			overMissionNew.SetActive(true);
			MissionUI.GetComponent<MissionManager>().missionDailyNew.SetActive(true);

		}

		// Multi-touch is off on the main screen. _readyGame turns it back on for normal maps.
		GameObject.Find ("Camera").GetComponent<UICamera> ().allowMultiTouch = false;

		/*******************************************
		미션이 완료 됐는지 확인합니다.
		*******************************************/
		if(Singleton<GameData>.Instance.isActiveMission)
		{
			// Pending missions are checked only while GameData.isActiveMission is set.
			Singleton<UserData>.Instance.checkIsCompleteMission();
		}

		UnityEngine.Debug.Log("MAIN MODE = " + Singleton<GameData>.Instance.SelectMode);
		mainPvpPanel.SetActive(false);

		updateModeFlag(Singleton<GameData>.Instance.SelectMode);

		// The settings badge shows only when scores count as uploaded (IS_UPLOAD_SCORE) and the
		// new-status notice has not been seen (IS_NEW_STATUS false). Every other combination hides
		// both badges.
		if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPLOAD_SCORE])
		{
			settingNew.SetActive(false);
			overSettingNew.SetActive(false);
		}
		else
		{
			if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_NEW_STATUS])
			{
				settingNew.SetActive(true);
				overSettingNew.SetActive(true);
			}
			else
			{
				settingNew.SetActive(false);
				overSettingNew.SetActive(false);
			}
		}

		/*****************************************************
		확장 모드 해금 상태에 따라서 LOCK 화면 갱신
		*****************************************************/
		if(Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE])
		{
			MainModeButton.SetActive(true);
			MainModeButtonLock.SetActive(false);
		}

		/*****************************************************
		가챠 잠금 상태에 따라서 버튼 UI 비활성화
		*****************************************************/
		int charCount = Singleton<UserData>.Instance.getHaveCharacterAmount();

		// With the gacha lock flag set, the button is live only when the player owns at least
		// GACHA_UNLOCK_CHARACTER characters. Without the flag it is always live.
		if(Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPDATE_LOCK_GACHA])
		{
			if(charCount >= Singleton<GameData>.Instance.GACHA_UNLOCK_CHARACTER)
			{
				gachaButton.SetActive(true);
				gachaButtonOff.SetActive(false);
			}
			else
			{
				gachaButton.SetActive(false);
				gachaButtonOff.SetActive(true);
			}
		}
		else
		{
			gachaButton.SetActive(true);
			gachaButtonOff.SetActive(false);
		}

		/*****************************************************
		게임 오브젝트 상태 갱신
		*****************************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateGameManager();
        
		// main_coin is found by name, so MainUI must already be active, which it is from the top
		// of this method.
		GameObject.Find("main_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		MainUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
        
		// The pet sprite is hidden, not destroyed, when no pet is selected.
		if(Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_NON)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = false;
		}
		else
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = true;
		}
	}

	/*******************************************
	GAME MODE FLAG를 업데이트한다.
	*******************************************/
	public void updateModeFlag(GameData.MODE_ID modeID)	
	{
		// NORMAL hides the flag background. Every other listed mode shows it, with the sprite
		// picked by getModeFlagName from that mode's saved score; DRAGON always passes 0. WAVE and
		// HARD also turn on their effects. Modes not listed leave the flag unchanged.
		switch(modeID )
		{
			case GameData.MODE_ID.NORMAL:
				selectModeIconBg.SetActive(false);
				break;
					
			case GameData.MODE_ID.TIME_ATTACK:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.TIME_ATTACK,Singleton<UserData>.Instance.TimeScore);					
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_time";
				break;

			case GameData.MODE_ID.WAVE:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.WAVE,Singleton<UserData>.Instance.WaveScore);					
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_wave";
				effectWave.SetActive(true);
				effectWave.GetComponent<tk2dSpriteAnimator>().Play("effect_wave");
				break;

			case GameData.MODE_ID.MEGAVOLT:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.MEGAVOLT,Singleton<UserData>.Instance.VoltScore);
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_megavolt";
				break;

			case GameData.MODE_ID.HARD:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.HARD,Singleton<UserData>.Instance.HardScore);
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_hard";
				effectHardMode.SetActive(true);
				break;

			case GameData.MODE_ID.THIEF:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.THIEF,Singleton<UserData>.Instance.ThiefScore);					
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_stopthief";
				break;

			case GameData.MODE_ID.RELAY:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.RELAY,Singleton<UserData>.Instance.relayBest);					
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_relay";				
				break;

			case GameData.MODE_ID.DRAGON:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.DRAGON,0);
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_dragon";				
				break;

			case GameData.MODE_ID.BATTLE:
				selectModeIconBg.SetActive(true);
				selectModeIconBg.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getModeFlagName(GameData.MODE_ID.BATTLE,Singleton<UserData>.Instance.BattleScore);
				selectModeIcon.GetComponent<UISprite>().spriteName = "ui_mode_flag_battle";
				break;
		}
	}

	/*******************************************
	인게임 활성화 보너스 아이템 설정
	*******************************************/
	private void _setIsActiveBonusItem()
	{
		// Walks every BONUS_TYPE value and shows each letter text only when its bonusDictionary
		// entry is true. The dictionary indexer throws KeyNotFoundException for a type with no
		// entry, and values other than B, O, N, U and S are read but not shown.
		foreach(GameData.BONUS_TYPE type in Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			bool isActive = false;

			if(Singleton<UserData>.Instance.bonusDictionary[type])
			{
				isActive = true;
			}
			
			/*******************************************
			보너스 아이템이 활성화 됐다면
			*******************************************/
			switch(type)
			{
			case GameData.BONUS_TYPE.B:
                    
				if(isActive)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextB.SetActive(true);
				}
				else
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextB.SetActive(false);
				}
                    
				break;
                    
			case GameData.BONUS_TYPE.O:
                    
				if(isActive)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextO.SetActive(true);
				}
				else
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextO.SetActive(false);
				}
                    
				break;
                    
			case GameData.BONUS_TYPE.N:
                    
				if(isActive)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextN.SetActive(true);
				}
				else
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextN.SetActive(false);
				}
                    
				break;
                    
			case GameData.BONUS_TYPE.U:
                    
				if(isActive)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextU.SetActive(true);
				}
				else
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextU.SetActive(false);
				}
                    
				break;
                    
			case GameData.BONUS_TYPE.S:
                    
				if(isActive)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextS.SetActive(true);
				}
				else
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTextS.SetActive(false);
				}
                    
				break;
			}
		}
	}

	/*******************************************
	게임 UI 설정 관련 속성
	*******************************************/
	private void _initGameUI()
	{
		/*******************************************
		TIME MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TimeModePanel.SetActive(false);

		/*******************************************
		NORMAL MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(false);

		/*******************************************
		HARD MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().HardModePanel.SetActive(false);

		/*******************************************
		WAVE MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().WaveModePanel.SetActive(false);

		/*******************************************
		THIEF MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().ThiefModePanel.SetActive(false);

		/*******************************************
		MEGAVOLT MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().MegavoltModePanel.SetActive(false);

		/*******************************************
		REAL TIME MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().RealTimeModePanel.SetActive(false);

		/****************************************************
		RELAY MODE
		****************************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().RelayModePanel.SetActive(false);

		/****************************************************
		DRAGON MODE
		****************************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().DragonModePanel.SetActive(false);

		// The mode setup code calls _initGameUI first to hide every mode panel, then turns on only
		// the panels its mode needs.
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.SetActive(false);

		/*******************************************
		PLANET ARCADE MODE
		*******************************************/
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlanetModePanel.SetActive(false);
	}

	/*******************************************
	READY ANIAMTION 종료
	*******************************************/
	private void _completeReadyAnimation()
	{
		// Callback for the realtime ready animation. Input counts as a started game only after it
		// runs, when isPlayGame and isGameStart are set.
		UnityEngine.Debug.Log("COMPLETE READY ANIMATION");
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.SetActive(false);
		GPGSManager.getInstance().isPlayGame = true;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isGameStart = true;
	}

	/*******************************************
	현재 캐릭터별 설정된 버튼 사운드를 리턴한다.
	*******************************************/
	private AudioClip _getSpecialButtonSound(GameData.CHAR_ID charID)
	{
		// First match wins. A character with no entry gets defaultSound.
		for(int index = 0 ; index < buttonSoundList.Count ; index++)
		{
			if(buttonSoundList[index].charID == charID)
			{
				return buttonSoundList[index].sound;
			}
		}

		return defaultSound;
	}

	/*******************************************
	게임을 준비시키는 함수
	*******************************************/
	private void _readyGame()
	{
		// Runs on every entry to UI_GAMEING. The transform panel and button sounds are set up each
		// time, while mode setup runs only when GamePlay is false.
		Singleton<GameData>.Instance.isLoading = false;
		GameUI.SetActive(true);
		selectModeIconBg.SetActive(false);
		gamePauseButton.SetActive(true);

		// The in-game coin label is written directly here, because updateCoin only refreshes the
		// label of the current scene.
		GameUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.SetActive(false);

		/*******************************************
		보너스 아이템 설정
		*******************************************/
		_setIsActiveBonusItem();

		/*******************************************
		트랜스폼 설정
		*******************************************/
		bool isGameStart = false;

		/*******************************************
		선택한 캐릭터에 따라서 스페셜 버튼 설정
		*******************************************/
		if(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
		{
			// Only TRANSFORM characters get the transform panel. The gauge starts empty and the
			// active overlay starts hidden at full fill.
			isGameStart = true;
		}

		if(isGameStart)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformPanel.SetActive(true);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformGauge.fillAmount = 0.0f;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformGaugeActive.enabled = false;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformGaugeActive.fillAmount = 1.0f;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformGaugeOn.SetActive(false);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isActiveTransformPanel = true;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isActiveTransform = false;

			GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;
    
			// These branches write the transformed left and right animation names into the shared
			// CharacterPath entry, so the change stays for every later reader of that character.
			// Some characters also get their own move and turn effect names.
			if(charID == GameData.CHAR_ID.CHAR_WEREWOLF)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "werewolf_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "werewolf_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_werewolf_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_werewolf_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_werewolf_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_werewolf_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SUNWUKONG)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "sunwukong_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "sunwukong_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_sunwukong_speed");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_sunwukong_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_MONK)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "monk_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "monk_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_monk_speed");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_monk_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_MECHANICAL)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "mechanical_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "mechanical_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_mechanical_speed");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_mechanical_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_DRAGONRIDER)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "dragonrider_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "dragonrider_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dragonrider_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dragonrider_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dragonrider_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_dragonrider_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_MAGICALGIRL)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "magicalgirl_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "magicalgirl_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magicalgirl_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_magicalgirl_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_magicalgirl_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_magicalgirl_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_ELEMENTALIST)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "elementalist_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "elementalist_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_elementalist_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_elementalist_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_elementalist_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_elementalist_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_ICEQUEEN)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "icequeen_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "icequeen_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_icequeen_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_icequeen_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_icequeen_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_icequeen_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_DOKKAEBI)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "dokkaebi_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "dokkaebi_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dokkaebi_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dokkaebi_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dokkaebi_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_dokkaebi_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_FALLENANGEL)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "fallenangel_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "fallenangel_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_fallenangel_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_fallenangel_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_fallenangel_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_fallenangel_transform";
			}
			else if(charID == GameData.CHAR_ID.CHAR_SKELETONKING)
			{
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniLeft = "skeletonking_left";
				Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniRight = "skeletonking_right";

				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeletonking_speed");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_skeletonking_move");
				Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_skeletonking_turn");
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformIcon.spriteName = "ui_icon_skeletonking_transform";
			}
		}
		else
		{
			// Non-transform characters get the transform panel hidden and its active flag cleared,
			// so the transform gauge stays idle for them.
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().transformPanel.SetActive(false);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isActiveTransformPanel = false;
		}

		/*******************************************
		 게임이 진행되고 있지 않으면
		*******************************************/
		if(!Singleton<GameData>.Instance.GamePlay)
		{
			// GamePlay is set at once, so a second entry to UI_GAMEING while it is still true
			// skips the whole setup block. The button sound, tutorial and play-count steps below
			// run either way.
			Singleton<GameData>.Instance.GamePlay = true;

			/*******************************************
			 상향 버튼 거꾸로 뒤집기
			*******************************************/
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().showUpTurnButton();
			gameBottom.SetActive(true);
			dragonEggIcon.SetActive(false);

			/*******************************************
			 웨이브 이펙트 감추기
			*******************************************/

			effectWave.SetActive(false);
			effectHardMode.SetActive(false);

			GameUICoinBg.SetActive(true);
			tutorialTimeMode.enabled = false;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.enabled = true;
			// The multiplier badges are placed before the mode branch, and the realtime branch
			// then hides the coin background.
			_updateGameSideUI();

			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
			{
				_initGameUI();

				/*******************************************
				Time Mode Panel Setting
				*******************************************/
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TimeModePanel.SetActive(true);

				// Time attack starts from 200 steps to count down and a zeroed timer. The
				// time-mode tutorial sprite appears only in Korean.
				Singleton<GameData>.Instance.timeModeCount = 200;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.text = Singleton<GameData>.Instance.timeModeCount.ToString();
				Singleton<GameData>.Instance.timeModeStartTime = 0;

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().timeModeLabel.text = "0:00.00";
                
				if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
				{
					tutorialTimeMode.enabled = true;
				}
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
			{
				_initGameUI();

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().RelayModePanel.SetActive(true);

				// Relay always starts from the first entry in the relay list, placed at
				// RELAY_ENEMY_DISTANCE. The icon uses the selected skin of the player's character.
				GameData.RelayCharacterInfo relayInfo = Singleton<GameData>.Instance.getRelayCharacterInfo(0);
				Singleton<GameData>.Instance.GameManager.createRelayPlayer(relayInfo.charID,relayInfo.skinIndex,relayInfo.updateTime,relayInfo.decreaseUpdateTime,Singleton<GameData>.Instance.RELAY_ENEMY_DISTANCE);
				Singleton<GameData>.Instance.relayModeCount = 0;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isNextPlayer = false;

				int skinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
				string aniName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[skinIndex].aniName.iconName;

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().relayPlayerIcon.GetComponent<UISprite>().spriteName = aniName;
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
			{
				_initGameUI();

				/*******************************************
				DRAGON MODE가 10스테이지까지 클리어 했다면
				*******************************************/
				if(Singleton<UserData>.Instance.getIsAllClearDragonMode())
				{
					dragonModeStartButton.SetActive(false);
					dragonModeStartButtonOff.SetActive(true);
				}
				else
				{
					/*******************************************
					DRAGON MODE가 활성화 됐는지 확인
					*******************************************/
					dragonModeStartButton.SetActive(true);
					dragonModeStartButtonOff.SetActive(false);

					// A dragonCharacterID of −1 means no egg is chosen yet. The selection popup
					// opens inside GameUI and calls _completeCloseDragonEggSelect when it closes.
					if(Singleton<UserData>.Instance.dragonCharacterID == -1)
					{
						GameObject dragonEggPopupObject = GameObject.Instantiate(dragonEggSelectPrefab) as GameObject;
						dragonEggPopupObject.transform.parent = GameUI.transform;
						dragonEggPopupObject.transform.localPosition = new Vector3(0,0,0);
						dragonEggPopupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
						DragonEggSelectPopupManager manager = dragonEggPopupObject.GetComponent<DragonEggSelectPopupManager>() as DragonEggSelectPopupManager;
						manager.initSelectEgg(_completeCloseDragonEggSelect);
					}
					else
					{
						dragonEggIcon.SetActive(true);
						dragonEggIcon.GetComponent<UISprite>().spriteName = "ui_shop_top_dragonmode_egg_" + Singleton<GameData>.Instance.CharacterPath[(GameData.CHAR_ID)Singleton<UserData>.Instance.dragonCharacterID].name;
					}
				}

				// Dragon mode hides the bottom bar, shows the normal and dragon panels, and resets
				// its counters. The step count shown is the first stair target,
				// getDragonEggStairs(0).
				gameBottom.SetActive(false);

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().DragonModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().DragonModePanel.GetComponent<DragonModeUIManager>().updateDragonModeUI(Singleton<UserData>.Instance.dragonCharacterID);

				Singleton<GameData>.Instance.dragonModeIndex = 0;
				Singleton<GameData>.Instance.dragonModeCount = 0;
				Singleton<GameData>.Instance.dragonEggCount = 0;
				Singleton<GameData>.Instance.dragonModeMaxCount = Singleton<GameData>.Instance.getDragonEggStairs(0);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.text = Singleton<GameData>.Instance.dragonModeMaxCount.ToString();
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
			{
				_initGameUI();

				// The stage comes from BattleScore. A TIME stage shows the time panel, a BATTLE
				// stage shows the versus icons with stageCondition as the count, and any other
				// type falls back to the normal panel.
				GameData.StageModeInfo stageModeInfo = Singleton<GameData>.Instance.getStageMode(Singleton<UserData>.Instance.BattleScore);

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().initStageMode();
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().battlePanel.SetActive(false);

				if(stageModeInfo.type == GameData.MODE_STAGE_TYPE.TIME)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TimeModePanel.SetActive(true);
				}
				else 
				{
					if(stageModeInfo.type == GameData.MODE_STAGE_TYPE.BATTLE)
					{
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.text = Singleton<GameData>.Instance.stageCondition.ToString();
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().battlePanel.SetActive(true);
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().playerIcon.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.iconName;
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().enemyIcon.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.CharacterPath[stageModeInfo.charID].aniName.iconName;
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StageModePanel.GetComponent<StageModeUIManager>().initBattleIcon();
					}
					else
					{
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(true);
					}
				}

				// updateStageMode runs after the panels are set up, whatever the stage type.
				Singleton<GameData>.Instance.updateStageMode();
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
			{
				// Hard mode swaps the normal panel for the hard panel and its upgrade panel, then
				// runs initHardMode.
				_initGameUI();

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(false);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().HardModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().HardModeUpgradePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().initHardMode();
				effectHardMode.SetActive(true);
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
			{
				// Wave mode starts with the danger marker hidden and the wave effect playing.
				_initGameUI();

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().WaveModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().WaveModeDanger.SetActive(false);
				effectWave.SetActive(true);
				effectWave.GetComponent<tk2dSpriteAnimator>().Play("effect_wave");
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
			{
				// Thief mode fills its labels and runtime values before _initGameUI hides the
				// panels, then shows its own panels and hides the step counter. It starts with
				// thiefModeCount 10 and a speed taken from ThiefScore.
				if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
				{
					ThiefModeWarning.spriteName = "ui_stop_thief_korean";
					ThiefModeWarningOn.spriteName = "ui_stop_thief_korean_on";
				}
				else
				{
					ThiefModeWarning.spriteName = "ui_stop_thief_english";
					ThiefModeWarningOn.spriteName = "ui_stop_thief_english_on";
				}
			    
			    
				thiefModeStageLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString();
				thiefModeRewardLabel.text = Singleton<GameData>.Instance.getThiefModeReward(Singleton<UserData>.Instance.ThiefScore).ToString();
                
				Singleton<GameData>.Instance.thiefModeCount = 10;
				Singleton<GameData>.Instance.thiefSpeed = Singleton<GameData>.Instance.getThiefSpeed(Singleton<UserData>.Instance.ThiefScore);
				Singleton<GameData>.Instance.thiefDefaultSpeed = Singleton<GameData>.Instance.thiefSpeed;
				Singleton<GameData>.Instance.isCatchThief = false;
				Singleton<GameData>.Instance.thiefTime = 0.0f;
				Singleton<GameData>.Instance.isTurnThief = false;
                
				_initGameUI();
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().ThiefModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().ThiefModeInfoPanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.enabled = false;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateStartThiefPosition();
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
			{
				// MegaVolt resets its timers: a 0.5 s default and maximum interval, a 1.0 s effect
				// time, and cleared warning and animation state.
				if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
				{
					MegaVoltModeWarning.spriteName = "ui_mega_volt_kr";
					MegaVoltModeWarningOn.spriteName = "ui_mega_volt_kr_on";
				}
				else
				{
					MegaVoltModeWarning.spriteName = "ui_mega_volt_en";
					MegaVoltModeWarningOn.spriteName = "ui_mega_volt_en_on";
				}

				Singleton<GameData>.Instance.voltDefaultTime = 0.5f;
				Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
				Singleton<GameData>.Instance.voltNowTime = 0.0f;
				Singleton<GameData>.Instance.isOnVoltWarning = false;
				Singleton<GameData>.Instance.voltWarningCount = 0;

				Singleton<GameData>.Instance.voltMainTime = 0.0f;
				Singleton<GameData>.Instance.voltEffectTime = 1.0f;
				Singleton<GameData>.Instance.isPlayVoltAnimation = false;

				_initGameUI();
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().MegavoltModePanel.SetActive(true);
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
			{
				// The full-screen effect follows the enemy's character if it has FULLEFFECT,
				// otherwise the player's. With neither, any existing effect is destroyed.
				_initGameUI();

				GameData.CharacterAniInfo enemyCharInfo = Singleton<GameData>.Instance.CharacterPath[GPGSManager.getInstance().enemyInfo.charID];
				GameData.CharacterAniInfo playerCharInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
                
				UnityEngine.Debug.Log("GPGS ENEMY CHARACTER ID = " + enemyCharInfo.charID + "   PLAYER CHARACTER ID = " + playerCharInfo.charID);

				GameData.CHAR_ID? effectCharID = null;

				if(enemyCharInfo.specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT)
				{
					effectCharID = enemyCharInfo.charID;
				}
				else if(playerCharInfo.specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT)
				{
					effectCharID = playerCharInfo.charID;
				}

				if(effectCharID.HasValue)
				{
					GameData.CharacterAniInfo effectCharInfo = Singleton<GameData>.Instance.CharacterPath[effectCharID.Value];
					UnityEngine.Debug.Log("GPGS FULL EFFECT CHARACTER ID = " + effectCharInfo.charID);

					if(effectFull == null)
					{
						effectFull = GameObject.Instantiate(fullEffectPrefab) as GameObject;
						effectFull.transform.parent = this.transform;
						effectFull.transform.localPosition = new Vector3(0,-650.0f,0);
						effectFull.transform.localScale = new Vector3(250,250,1);
						effectFull.GetComponent<tk2dSprite>().SortingOrder = -1;
						effectFull.layer = 5;

					}

					string playName = effectCharInfo.name + "_bg";

					effectFull.GetComponent<tk2dSpriteAnimator>().Play(playName);
				}
				else
				{
					UnityEngine.Debug.Log("GPGS DESTROY FULL EFFECT");

					if(effectFull != null)
					{
						GameObject.Destroy(effectFull);
						effectFull = null;
					}
				}
                

				// Realtime games hide pause, the pet and the coin background, so only the two
				// player panels show.
				RealTimeModeEnemyDrop.SetActive(false);
				RealTimeModePlayerDrop.SetActive(false);
				gamePauseButton.SetActive(false);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().RealTimeModePanel.SetActive(true);

				GameUICoinBg.SetActive(false);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.SetActive(false);

				string playerName = GPGSManager.getInstance().playerInfo.name;
				string enemyName = GPGSManager.getInstance().enemyInfo.name;
				GameData.CHAR_ID enemyCharID = GPGSManager.getInstance().enemyInfo.charID;

				RealTimeModePlayerName.text = playerName;
				RealTimeModeEnemyName.text = enemyName;

                string playerIconName = string.Empty;
				string enemyIconName = string.Empty;
                
                int playerSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
   				// Skin index 0 uses the character's base icon. Any other index reads the matching
   				// entry in skinList.
   				if(playerSkinIndex == 0)
    			{
        			playerIconName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.iconName;
    			}
    			else
    			{
        			playerIconName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[playerSkinIndex].aniName.iconName;
    			}
                
	
				// A player who chose random shows the CHAR_RANDOM icon even though a real
				// character was swapped in.
				if(Singleton<GameData>.Instance.isSelectRandomCharacter)
				{
					playerIconName = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].aniName.iconName;
				}

				// An enemy character the player does not own shows "ui_icon_shadow". For an owned
				// one, a randomCharID other than −1 overrides the skin icon with the random icon.
				if(Singleton<UserData>.Instance.existCharacter(enemyCharID))
				{
					if(GPGSManager.getInstance().enemyInfo.skinIndex == 0)
					{
						enemyIconName = Singleton<GameData>.Instance.CharacterPath[enemyCharID].aniName.iconName;
					}
					else
					{
						enemyIconName = Singleton<GameData>.Instance.CharacterPath[enemyCharID].skinList[GPGSManager.getInstance().enemyInfo.skinIndex].aniName.iconName;
					}
                    
					if(GPGSManager.getInstance().enemyInfo.randomCharID != -1)
					{
						enemyIconName = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].aniName.iconName;
					}
				}
				else
				{
					enemyIconName = "ui_icon_shadow";
				}
                
				RealTimeModePlayerIcon.spriteName = playerIconName;
				RealTimeModeEnemyIcon.spriteName = enemyIconName;

				// Play starts only when the ready animation finishes and calls
				// _completeReadyAnimation.
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.GetComponent<RealTimeGamePopup>().playReadyAnimation(_completeReadyAnimation);
			}
			else
			{
				// Every mode without its own branch, including NORMAL, gets the item background
				// and the normal panel.
				_initGameUI();

				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().gameItemBg.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(true);
			}

			/*******************************************
			Normal Mode Panel Setting
			*******************************************/
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.GetComponent<InfiniteModeManager>().updateInfiniteMode();

			// nGameCount is compared with adsMaxCount in _sceneOverUI. nVideoCount advances only
			// while it is not negative, so a negative value keeps it out of use.
			Singleton<GameData>.Instance.nGameCount++;

			if(Singleton<GameData>.Instance.nVideoCount >= 0)
			{
				Singleton<GameData>.Instance.nVideoCount++;
			}
		}

		bonusUpButton.SetActive(false);

		/*******************************************
		TURN&UP 버튼 사운드 설정
		*******************************************/
		if(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.BUTTON ||
			Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM ||
			Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT)
		{
			turnButton.GetComponent<ButtonAnimationManager>().enabled = true;
			upButton.GetComponent<ButtonAnimationManager>().enabled = true;
			turnButton.GetComponent<ButtonAnimationManager>().initButton();
			upButton.GetComponent<ButtonAnimationManager>().initButton();

			string aniName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.name;   
			if(Singleton<GameData>.Instance.SelectCharacter == GameData.CHAR_ID.CHAR_NURSE)
			{
				int skinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
				
				if(skinIndex == 1)
				{
					aniName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[skinIndex].aniName.name;
					UnityEngine.Debug.Log("CHARACTER NAME = " + aniName);
				}
			}

			string aniSoundName = "sound_ui_" + aniName;
			turnButton.GetComponent<UIPlaySound>().audioClip = Resources.Load("Sound/"  + aniSoundName, typeof(AudioClip)) as AudioClip;
			upButton.GetComponent<UIPlaySound>().audioClip = Resources.Load("Sound/"  + aniSoundName, typeof(AudioClip)) as AudioClip;		
		}
		else
		{
			turnButton.GetComponent<ButtonAnimationManager>().enabled = false;
			upButton.GetComponent<ButtonAnimationManager>().enabled = false;
			turnButton.GetComponent<UIPlaySound>().audioClip = defaultSound;
			upButton.GetComponent<UIPlaySound>().audioClip = defaultSound;

			// Plain buttons use defaultSound. With bSwap set, the turn button shows the up sprite
			// and the up button shows the turn sprite.
			if(Singleton<UserData>.Instance.bSwap)
			{
				turnButton.GetComponent<UISprite>().spriteName = "ui_button_up";
				upButton.GetComponent<UISprite>().spriteName = "ui_button_turn";
			}
			else
			{
				turnButton.GetComponent<UISprite>().spriteName = "ui_button_turn";
				upButton.GetComponent<UISprite>().spriteName = "ui_button_up";
			}
		}

		/*******************************************
		튜토리얼이 활성화 돼있으면
		*******************************************/
		tutoLeft.SetActive(true);
		tutoLeftBg.SetActive(true);
		tutoRight.SetActive(true);
		tutoRightBg.SetActive(true);

		if(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isActiveTutorial)
		{
			if(Singleton<UserData>.Instance.bSwap)
			{
				accountLeft.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringRight(Singleton<LanguageMgr>.Instance.LanguageType);
				accountRight.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringLeft(Singleton<LanguageMgr>.Instance.LanguageType);

				bgLeft.GetComponent<UISprite>().spriteName = "ui_tutorial_layer_2";
				bgRight.GetComponent<UISprite>().spriteName = "ui_tutorial_layer_1";
			}
			else
			{
				accountLeft.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringLeft(Singleton<LanguageMgr>.Instance.LanguageType);
				accountRight.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringRight(Singleton<LanguageMgr>.Instance.LanguageType);

				bgLeft.GetComponent<UISprite>().spriteName = "ui_tutorial_layer_1";
				bgRight.GetComponent<UISprite>().spriteName = "ui_tutorial_layer_2";
			}
		}

		// The play count is saved and flushed every time this runs, including resumes that skip
		// mode setup.
		Singleton<UserData>.Instance.PlayCount++;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PLAY_COUNT, Singleton<UserData>.Instance.PlayCount.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
		// ScoreNew and Score are found by name, so GameUI, activated at the top, must contain them
		// as active objects.
		GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = false;
		GameObject.Find("Score").GetComponent<UILabel>().transform.localScale = new Vector3(1.0f,1.0f,1.0f);

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTimeLabel.SetActive(false);

		// The bonus map shows a 10.00 timer, hides the normal controls in favour of bonusUpButton,
		// and turns multi-touch off. Every other map turns multi-touch on.
		if(Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTimeLabel.SetActive(true);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTimeLabel.GetComponent<UILabel>().text = "10.00";
			tutoLeft.SetActive(false);
			tutoLeftBg.SetActive(false);
			tutoRight.SetActive(false);
			tutoRightBg.SetActive(false);
			turnButton.SetActive(false);
			upButton.SetActive(false);
			bonusUpButton.SetActive(true);
			GameObject.Find ("Camera").GetComponent<UICamera> ().allowMultiTouch = false;
		}
		else
		{
			GameObject.Find ("Camera").GetComponent<UICamera> ().allowMultiTouch = true;
		}
	}

	/// <summary>
	/// The candidates are randomCharacterList without the current character, unless the list has a
	/// single entry. The list must not be empty, or the indexing below fails. With 10 or more
	/// entries, and when the current pick is not CHAR_RANDOMCHARACTER, Random.Range(0, 100) ≥ 90
	/// replaces the pick with CHAR_RANDOMCHARACTER, a 10% chance.
	/// </summary>
	public void changeRandomCharacter()
	{
		List<GameData.CHAR_ID> charIDList = new List<GameData.CHAR_ID>();
		int totalCount = Singleton<UserData>.Instance.randomCharacterList.Count;

		for(int index = 0 ; index < Singleton<UserData>.Instance.randomCharacterList.Count ; index++)
		{
			if(Singleton<UserData>.Instance.randomCharacterList.Count > 1)
			{
				if(Singleton<UserData>.Instance.randomCharacterList[index] != Singleton<GameData>.Instance.SelectCharacter)
				{
					charIDList.Add(Singleton<UserData>.Instance.randomCharacterList[index]);
				}
			}
			else
			{
				charIDList.Add(Singleton<UserData>.Instance.randomCharacterList[index]);
			}
		}

		int randomIndex = UnityEngine.Random.Range(0, charIDList.Count);
		GameData.CHAR_ID selectCharacter = charIDList[randomIndex];

		if(totalCount >= 10)
		{
			if(Singleton<GameData>.Instance.SelectCharacter != GameData.CHAR_ID.CHAR_RANDOMCHARACTER)
			{
				int probaIndex = UnityEngine.Random.Range(0, 100);
				bool isSelect = false;

				if(probaIndex >= 90)
				{
					isSelect = true;
				}

				if(isSelect)
				{
					selectCharacter = GameData.CHAR_ID.CHAR_RANDOMCHARACTER;
				}
			}
		}

		Singleton<GameData>.Instance.SelectCharacter = selectCharacter;

		// The idle animation comes from the selected skin when its index is above 0, otherwise
		// from the base animation names.
		int selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		string idleName = string.Empty;

		if(selectedSkinIndex > 0)
		{
			idleName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[selectedSkinIndex].aniName.aniIdle;
		}
		else
		{
			idleName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.aniIdle;
		}

		// The player animation, the cached animation names, the current character, the speed
		// effect and the drop objects are all refreshed, so the swapped character looks complete
		// before play.
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().anim.Play(idleName);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName();
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().setNowCharacter(selectCharacter);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().charAniName.speedEffectName);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
	}

	/*******************************************
	 인게임 씬 함수
	 *******************************************/
	private void _sceneGameUI()
	{
		// CHAR_RANDOM is replaced with a real pick for this game, and isSelectRandomCharacter lets
		// checkSelectRandomCharacter restore it later.
		Singleton<GameData>.Instance.isShareScreenShot = false;
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.play;
		
		if(Singleton<GameData>.Instance.SelectCharacter == GameData.CHAR_ID.CHAR_RANDOM)
		{
			changeRandomCharacter();
			setSpecialButtonAtlas();
			Singleton<GameData>.Instance.isSelectRandomCharacter = true;
		}

		if(Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.REALTIME)
		{
			// The tutorial plays when tutorialCount is 0 or 3. The count is increased and saved
			// right away, so each of those two showings happens once. Realtime games never show
			// it.
			if(Singleton<UserData>.Instance.tutorialCount == 0 || Singleton<UserData>.Instance.tutorialCount == 3)
			{
				GameObject tutorialObject = GameObject.Instantiate(tutorialPrefab) as GameObject;
				tutorialObject.transform.parent = this.transform;
				tutorialObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				tutorialObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);

				TutorialManager tutorialManager = tutorialObject.GetComponent<TutorialManager>() as TutorialManager;
				tutorialManager.playTutorialAnimation();
				Singleton<UserData>.Instance.tutorialCount++;
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TUTORIAL_COUNT,Singleton<UserData>.Instance.tutorialCount.ToString());
				Singleton<SaveData>.Instance.updateSaveData();
			}
		}

		_readyGame();
	}

	/// <summary>
	/// Callback from the egg selection popup. It does nothing if the player closed the popup
	/// without choosing an egg (the ID stays −1).
	/// </summary>
	private void _completeCloseDragonEggSelect()
	{
		if(Singleton<UserData>.Instance.dragonCharacterID != -1)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().DragonModePanel.GetComponent<DragonModeUIManager>().updateDragonModeUI(Singleton<UserData>.Instance.dragonCharacterID);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDragonEggItem();
			dragonEggIcon.SetActive(true);
			dragonEggIcon.GetComponent<UISprite>().spriteName = "ui_shop_top_dragonmode_egg_" + Singleton<GameData>.Instance.CharacterPath[(GameData.CHAR_ID)Singleton<UserData>.Instance.dragonCharacterID].name;
		}
	}

	/// <summary>
	/// Adds this game's Score to the condition counter of the selected map and caps it at 50,000.
	/// Example: 49,800 + 500 is stored as 50,000. Maps not listed are not counted.
	/// </summary>
	private void _updateMapStairsCount()
	{
		switch(Singleton<GameData>.Instance.SelectMap)
		{
			case GameData.MAP_ID.MAP_TOWER:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] = 50000;
				}
				break;

			case GameData.MAP_ID.MAP_JUNGLE:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] = 50000;
				}
				break;

			case GameData.MAP_ID.MAP_SPACECITY:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] = 50000;
				}
				break;

			case GameData.MAP_ID.MAP_TREE:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] = 50000;
				}
				break;

			case GameData.MAP_ID.MAP_CANDY:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] = 50000;
				}
				break;

			case GameData.MAP_ID.MAP_CEMETERY:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] = 50000;
				}
				break;
				
			case GameData.MAP_ID.MAP_CHINA:
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] += Singleton<GameData>.Instance.Score;

				if(Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] >= 50000)
				{
					Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] = 50000;
				}
				break;
		}
	}

	/*******************************************
	 게임 오버 씬 함수
	 *******************************************/
	private void _sceneOverUI()
	{
		// Only ad position 0 can show an ad. The ad flags are cleared first, then an ad is tried
		// only when the game was not a record, nGameCount has reached adsMaxCount and the player
		// has at least 10 plays.
		if(Singleton<GameData>.Instance.interstitialAdPosition == 0)
		{
			Singleton<GameData>.Instance.isLoading = true;
			_isShowAdMob = false;
			_isShowTnk = false;

			// _getIsBestScore is evaluated first, so GameData.Score is always copied from
			// StaircaseCount on this path.
			if(!_getIsBestScore() && Singleton<GameData>.Instance.nGameCount >= Singleton<GameData>.Instance.adsMaxCount && Singleton<UserData>.Instance.PlayCount >= 10)
	        {
	            showInterstitialAd(true);
	        }
			
			// If an ad network was chosen, nextPopup runs the ad callback and the result callback.
			// Otherwise the result popup opens at once.
			if(_isShowAdMob || _isShowTnk)
			{
				nextPopup.GetComponent<NextPopupManager>().showNextPopup(_showPopupAd,_showResultPopup);
			}
			else
			{
				_showResultPopup();
			}
		}
		else
		{
			_showResultPopup();
		}	
	}
    
	/*******************************************
	최고기록인지 확인
	*******************************************/
	private bool _getIsBestScore()
	{
		// Has a side effect: Score is overwritten with StaircaseCount before any comparison. The
		// first block decides whether this run beats the saved record for its mode; the second
		// decides whether that record is big enough to count.
		bool isSaveRecord = false;

		Singleton<GameData>.Instance.Score = Singleton<GameData>.Instance.StaircaseCount;

		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			int timeBest = Singleton<UserData>.Instance.TimeScore;
			// Time is compared in hundredths of a second. Example: 38.25 s gives 3825, a record
			// when the best is 0 or above 3825, but only when all steps were completed
			// (timeModeCount 0).
			int result = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100.0f);

			if(Singleton<GameData>.Instance.timeModeCount == 0)
			{
				if(timeBest == 0 || result < timeBest)
				{
					isSaveRecord = true;
				}
			}
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
		{
			if(Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.WaveScore)
			{
				isSaveRecord = true;
			}
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			// Thief mode counts as a record whenever the thief was caught.
			if(Singleton<GameData>.Instance.isCatchThief)
			{
				isSaveRecord = true;
			}
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			if(Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.VoltScore)
			{
				isSaveRecord = true;
			}
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			if(Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.HardScore)
			{
				isSaveRecord = true;
			}
		}
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
		{
		}
		else
		{
			if(Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.BestScore)
			{
				isSaveRecord = true;
			}
		}

		if(isSaveRecord)
		{
			// A record counts only with at least 10 plays and a mode threshold: 100 steps for
			// NORMAL, WAVE and MEGAVOLT; 4200 hundredths (42.00 s) or less for time attack. Any
			// other mode returns false.
			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
			{
				if(Singleton<GameData>.Instance.Score >= 100)
				{

					if(Singleton<UserData>.Instance.PlayCount >= 10)
					{
						return true;
					}
				}
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
			{
				int totalTime = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100.0f);

				if(totalTime <= 4200)
				{

					if(Singleton<UserData>.Instance.PlayCount >= 10)
					{
						return true;
					}
				}
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
			{
				if(Singleton<GameData>.Instance.Score >= 100)
				{

					if(Singleton<UserData>.Instance.PlayCount >= 10)
					{
						return true;
					}
				}
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
			{
				// Thief counts only at stages 1, 6, 11 and so on, since (ThiefScore − 1) % 5 must
				// be 0. Example: ThiefScore 11 gives 10 % 5 = 0.
				if(Singleton<UserData>.Instance.ThiefScore > 0 && (Singleton<UserData>.Instance.ThiefScore - 1) % 5 == 0)
				{
					if(Singleton<UserData>.Instance.PlayCount >= 10)
					{
						return true;
					}
				}
			}
			else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
			{
				if(Singleton<GameData>.Instance.Score >= 100)
				{
					if(Singleton<UserData>.Instance.PlayCount >= 10)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/*******************************************
	POPUP 광고를 출력하는 함수
	*******************************************/
	private void _showPopupAd()
	{
		// Shows whichever network showInterstitialAd chose. adCount rises whether or not a flag
		// was set.
		if(_isShowAdMob)
		{
			AndroidPluginManager.GetInstance().AndroidPluginShowInterstitial();
		}
		else if(_isShowTnk)
		{
			TnkAd.Plugin.Instance.showInterstitialAd("infinitestairs_interstitial");
		}
        
		Singleton<UserData>.Instance.adCount++;
	}

	/*******************************************
	게임 결과 팝업 광고를 출력하는 함수
	*******************************************/
	private void _showResultPopup()
	{
		// Clears the loading state set in _sceneOverUI before the game-over popup appears.
		Singleton<GameData>.Instance.isLoading = false;
		OverUI.SetActive(true);
		OverUI.GetComponent<ResultPopupManager>().showResultPopup();
	}

	/*******************************************
	 광고가 나오는 시간 조절 함수
	*******************************************/
	private void _updateAdTime()
	{
		// More ads seen means longer gaps between ads. Example: adCount 7 gives DEFAULT_ADS_COUNT
		// + 1 games and MIN_ADS_TIME + 20 s. Counts from 3 to 5 change only the time.
		if(Singleton<UserData>.Instance.adCount >= 12)
		{
			Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.DEFAULT_ADS_COUNT + 2;
			Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME + 40.0f;
		}
		else if(Singleton<UserData>.Instance.adCount >= 9)
		{
			Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.DEFAULT_ADS_COUNT + 1;
			Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME + 30.0f;
		}
		else if(Singleton<UserData>.Instance.adCount >= 6)
		{
			Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.DEFAULT_ADS_COUNT + 1;
			Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME + 20.0f;
		}
		else if(Singleton<UserData>.Instance.adCount >= 3)
		{
			Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME + 10.0f;
		}
		else
		{
			Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.DEFAULT_ADS_COUNT;
			Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME;
		}
	}
	#endregion

	#region INTERSTIAL_AD

	/// <summary>
	/// 전면광고를 출력하는 함수
	/// </summary>
	public void showInterstitialAd(bool isOnlyAdMob = false)
	{
		// A featured offer shown in place of the ad skips the ad checks.
		if(!_isShowFeaturedPopup())
		{
			// A featured popup handled by the result screen takes the place of the ad. Otherwise
			// the time since the last ad, measured from GameData.startTime, decides whether an ad
			// is due.
			float currentTime = Time.time;
			float playTime = currentTime - Singleton<GameData>.Instance.startTime;

			// While the default game count applies and not enough time has passed, no ad is shown.
			// nGameCount is set one below the threshold, so the next game over checks again.
			if(Singleton<GameData>.Instance.adsMaxCount == Singleton<GameData>.Instance.DEFAULT_ADS_COUNT && playTime < Singleton<GameData>.Instance.adsMaxTime)
			{
				Singleton<GameData>.Instance.nGameCount = Singleton<GameData>.Instance.adsMaxCount - 1;
			}
			else
			{
				// Showing an ad restarts the timer, resets the limits to their defaults and clears
				// the game counter.
				Singleton<GameData>.Instance.startTime = currentTime;
				Singleton<GameData>.Instance.adsMaxTime = Singleton<GameData>.Instance.MIN_ADS_TIME;
				Singleton<GameData>.Instance.adsMaxCount = Singleton<GameData>.Instance.DEFAULT_ADS_COUNT;
				Singleton<UserData>.Instance.adCount++;
                
				Singleton<GameData>.Instance.nGameCount = 0;
                
				// In the only-AdMob path the networks alternate. An even adMobCount picks AdMob.
				// An odd one in Korean alternates on inmobiAdCount, using the Tnk ad when one is
				// loaded. Example: adMobCount 3 with inmobiAdCount 1 picks Tnk if loaded.
				if(isOnlyAdMob)
				{
					if(Singleton<UserData>.Instance.adMobCount % 2 == 0)
					{
						_isShowAdMob = true;
					}
					else
					{
						if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
						{
							if(Singleton<UserData>.Instance.inmobiAdCount % 2 == 0)
							{
								_isShowAdMob = true;
							}
							else
							{
								if(Singleton<UserData>.Instance.isLoadInterstitialPopup)
								{
									_isShowTnk = true;
								}
								else
								{
									_isShowAdMob = true;
								}
							}
						}
						else
						{
							_isShowAdMob = true;	
						}
					   
						Singleton<UserData>.Instance.inmobiAdCount ++;
					}
                
					Singleton<UserData>.Instance.adMobCount ++;
				}
				else
				{
					// The other path shows the plugin interstitial straight away and sets no flag.
					AndroidPluginManager.GetInstance().AndroidPluginShowInterstitial();
				}

				Singleton<GameData>.Instance.showAdsCount ++;
				Singleton<GameData>.Instance.unityAdsCount ++;
			}
		}
	}

	private bool _isShowFeaturedPopup()
	{
		// The result popup manager decides whether a featured popup is shown.
		return OverUI.GetComponent<ResultPopupManager>()._isShowFeaturedPopup();
	}
	
	private void _showFeaturedPopup(GameData.FEATURED_TYPE type)
	{
		// The panel is filled for the given type before its scale tween plays forward.
		FeaturedPanel.SetActive(true);
		FeaturedPanel.GetComponent<FeaturedPopupManager>().updateFeaturedPopup(type);

		FeaturedPopup.GetComponent<TweenScale>().PlayForward();
	}

	#endregion
	
	#region REAL_METHOD

	/*******************************************
	 REAL TIME 결과 화면
	*******************************************/
	private void _sceneRealTimeResultUI()
	{
		// Realtime results add this game's stairs to TotalScore and run the character and
		// transform mission checks before any random-character swap.
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.pvp;
		GameObject.Find ("Camera").GetComponent<UICamera> ().allowMultiTouch = false;
		RealTimeResultUI.SetActive(true);
		RealTimeResultUI.GetComponent<RealTimePlayResult>().updateResult();
		Singleton<UserData>.Instance.TotalScore += Singleton<GameData>.Instance.StaircaseCount;
		Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.TOTAL_SCORE, Singleton<UserData>.Instance.TotalScore.ToString ());

		Singleton<GameData>.Instance.checkCharacterMission(Singleton<GameData>.Instance.SelectCharacter,Singleton<GameData>.Instance.SelectMode,Singleton<GameData>.Instance.Score);

		if(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
		{
			Singleton<GameData>.Instance.checkCharacterTransformMission(Singleton<GameData>.Instance.SelectCharacter);
		}

		// The played character is kept here because changeRandomCharacter below replaces
		// SelectCharacter. The daily and mission counts are credited to the character actually
		// played.
		GameData.CHAR_ID playedCharID = Singleton<GameData>.Instance.SelectCharacter;

		if(Singleton<GameData>.Instance.isSelectRandomCharacter)
		{
			// A random player gets a new substitute for the next match, and the stairs also count
			// toward randomTotalCount for the random unlock badge.
			changeRandomCharacter();
			setSpecialButtonAtlas();
			Singleton<UserData>.Instance.randomTotalCount += Singleton<GameData>.Instance.StaircaseCount;
			checkRandomCharacterNew();
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT,Singleton<UserData>.Instance.randomTotalCount.ToString());
		}
		
		// One flush writes the total score and, if set, the random total.
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<UserData>.Instance.updateDailyMissionCount(playedCharID,Singleton<GameData>.Instance.StaircaseCount);
		Singleton<UserData>.Instance.updateMissionCount(playedCharID,Singleton<GameData>.Instance.SelectMode,Singleton<GameData>.Instance.StaircaseCount);
		// Unlock popups are checked after the counts are updated, then the game manager's buttons
		// are reset.
		UnLookCharacterShow();
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onResetButtonTouch();
	}


	/*******************************************
	 상점 씬 함수
	*******************************************/
	private void _sceneShopUI()
	{
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.character;
		ShopUI.SetActive(true);

		// Finding this object by its own name tests that it is active. Only then are the coin and
		// gem tweens stopped and the colors reset to white.
		if(GameObject.Find(this.name) != null)
		{
			GameObject.Find("shop_coin").GetComponent<UILabel>().color = Color.white;
			GameObject.Find("shop_coin").GetComponent<TweenColor>().enabled = false;
			ShopUIGem.GetComponent<UILabel>().color = Color.white;
			ShopUIGem.GetComponent<TweenColor>().enabled = false;
		}

		/*******************************************
		 New
		*******************************************/

		shopNew.SetActive(false);
		overShopNew.SetActive(false);

		/*******************************************
		 ShopUI 초기화
		*******************************************/
		ShopUI.GetComponent<CharacterShopManager>().CoinBuyLabel.SetActive(false);
		GameObject.Find("shop_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		ShopUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
		// Both pet purchase sprites are hidden each time the character shop opens, before
		// updateCharacterShop redraws it.
		GameObject.Find("buy_pet1").GetComponent<UISprite>().enabled = false;
		GameObject.Find("buy_pet2").GetComponent<UISprite>().enabled = false;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().updateCharacterShop();
	}

	/// <summary>
	/// Shows the shop badges once randomTotalCount reaches the goal from getRandomTotal for the
	/// current number of random characters. Example: a goal of 3000 and a count of 3100 turns both
	/// badges on.
	/// </summary>
	public void checkRandomCharacterNew()
	{
		int charCount = Singleton<UserData>.Instance.randomCharacterList.Count;
		int total = Singleton<GameData>.Instance.getRandomTotal(charCount);
		int nowCount = Singleton<UserData>.Instance.randomTotalCount;

		UnityEngine.Debug.Log("CHECK RANDOM NEW TOTAL = " + total + "   NOW COUNT = " + nowCount);

		if(nowCount >= total)
		{
			shopNew.SetActive(true);
			overShopNew.SetActive(true);
		}
		else
		{
			shopNew.SetActive(false);
			overShopNew.SetActive(false);	
		}
	}

	/// <summary>
	/// 펫 상점 씬 함수
	/// </summary>
	private void _scenePetShopUI()
	{
		// The pet shop first undoes any random substitution. Its select button shows the lock
		// sprite for a locked pet, then selectedPet draws the pet.
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.pet;
		PetShopUI.SetActive(true);

		checkSelectRandomCharacter();

		GameObject.Find("pet_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		GameObject.Find("pet_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();

		if(GameObject.Find(this.name) != null)
		{
			GameObject.Find("pet_coin").GetComponent<UILabel>().color = Color.white;
			GameObject.Find("pet_coin").GetComponent<TweenColor>().enabled = false;
		}

		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		
		/*******************************************
		펫의 선택 활성화 여부
		*******************************************/
		if(Singleton<GameData>.Instance.getIsUnlockPet(petID))
		{
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select";
		}
		else
		{
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
		}

		PetShopUI.GetComponent<PetShopManager>().selectedPet(petID);
	}

	/// <summary>
	/// 맵 상점 씬 함수
	/// </summary>
	private void _sceneMapShopUI()
	{
		// The map shop shows the mode flag background for any mode except NORMAL and marks the map
		// shop icon as seen the first time.
		Singleton<GameData>.Instance.nowPlace = GameData.ANALYTICS_SHOP_OPEN.map;
		MapShopUI.SetActive(true);
		checkSelectRandomCharacter();
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
		{
			selectModeIconBg.SetActive(false);
		}
		else
		{
			selectModeIconBg.SetActive(true);
		}

		if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.ICON_MAP_SHOP])
		{
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_MAP_SHOP,true);
		}

		GameObject.Find("map_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		GameObject.Find("map_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();

		if(GameObject.Find(this.name) != null)
		{
			GameObject.Find("map_coin").GetComponent<UILabel>().color = Color.white;
			GameObject.Find("map_coin").GetComponent<TweenColor>().enabled = false;
		}

		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		MapShopUI.GetComponent<MapShopManager>().selectedMap(mapID);
	}

	/// <summary>
	/// 모든 UI를 감추는 함수한다.
	/// </summary>
	private void AllSetActiveFalse()
	{
		// Hides every screen root the scene switch manages and resets the game-over new-score
		// marker. Popups created at runtime are not included.
		MainUI.SetActive (false);
		GameUI.SetActive (false);
		OverUI.SetActive (false);
		ShopUI.SetActive (false);
		PetShopUI.SetActive (false);
		MapShopUI.SetActive (false);
		SelectModeUI.SetActive (false);
		SettingUI.SetActive (false);
		PauseUI.SetActive (false);
		OverUI.GetComponent<ResultPopupManager>().newScore.SetActive(false);
		ExitUI.SetActive (false);
		CollectionUI.SetActive (false);
		RealTimeResultUI.SetActive(false);
	}

	#region NOT_USED
	/// <summary>
	/// 설정 관련 UI 메니져 미사용...
	/// </summary>
	private void Setting()
	{
	}
	#endregion


	/// <summary>
	/// 보석의 개수를 갱신하는 함수
	/// </summary>
	public void updateGem()
	{
		// Only the label for the current scene is refreshed, but the gem shop label is always
		// updated.
		switch(Singleton<GameData>.Instance.UIScene)
		{
			case GameData.UI_SCENE.UI_START			:	MainUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();			break;
			case GameData.UI_SCENE.UI_SHOP			:	ShopUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();			break;
			case GameData.UI_SCENE.UI_PET_SHOP		:	PetShopUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();		break;
			case GameData.UI_SCENE.UI_MAP_SHOP		:	MapShopUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();		break;
			case GameData.UI_SCENE.UI_SELECT_MODE	:	SelectModeUIGem.GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();	break;
		}
        
		GemShopUI.GetComponent<GemShopManager>().gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
	}

	/// <summary>
	/// 코인의 개수를 갱신하는 함수
	/// </summary>
	public void updateCoin()
	{
		// Refreshes only the coin label of the current scene. Labels on other screens are
		// rewritten when their scene is built.
		switch(Singleton<GameData>.Instance.UIScene)
		{
			case GameData.UI_SCENE.UI_GAMEING		:	GameUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();		break;
			case GameData.UI_SCENE.UI_START			:	MainUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();		break;
			case GameData.UI_SCENE.UI_SHOP			:	ShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();		break;
			case GameData.UI_SCENE.UI_PET_SHOP		:	PetShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();		break;
			case GameData.UI_SCENE.UI_MAP_SHOP		:	MapShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();		break;
			case GameData.UI_SCENE.UI_SELECT_MODE	:	SelectModeUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();	break;
		}
	}

	/// <summary>
	/// 게임 내 구디 UI설정 관련 함수
	/// </summary>
	private void _updateGameSideUI()
	{
		/*******************************************
		PVP POPUP
		*******************************************/
		gamePvpPanel.SetActive(false);
		
		/*******************************************
		PLAYER INFO
		*******************************************/
		MultipleCoin.SetActive(false);
		// Both multipliers start at 1.0. The golden pig doubles coins before the item buff is
		// added as a percentage. Example: a pig plus a 20% buff gives 2.0 + 0.2 = 2.2, shown as
		// "x2.2". The values are stored in UserData for the game to read.
		MultiplePetExp.SetActive(false);

		Singleton<GameData>.Instance.isActiveCoinBuff = true;

		bool isPvpPanel = GPGSManager.getInstance().isLoginGPGS;
		int multipleCount = 0;
		// Two vertical slots, −7.5 and −16. Each shown badge takes the next one, so with one badge
		// it sits at −7.5.
		float[] multipleYPosList = new float[2] {-7.5f,-16.0f};
        
		float multipleOffsetY = 0.0f;
		
		float coinMultiple = 1.0f;
		float petExpMultiple = 1.0f;

		bool isShowCoin = false;
		bool isShowPetExp = false;
		
		/*******************************************
		펫 골든피그
		*******************************************/
		if(Singleton<GameData>.Instance.SelectPet == GameData.PET_ID.PET_GOLDENPIG)
		{
			coinMultiple *= 2.0f;
			isShowCoin = true;
		}
		
		/*******************************************
		캐릭터 애니멀
		*******************************************/
		if(Singleton<GameData>.Instance.SelectCharacter == GameData.CHAR_ID.CHAR_ANIMAL)
		{
			petExpMultiple *= 2.0f;
			isShowPetExp = true;
		}
		
		/*******************************************
		아이템 레벨에 따른 배수
		*******************************************/
		if(Singleton<GameData>.Instance.getItemLevel().level > 1)
		{
			coinMultiple += (Singleton<GameData>.Instance.getItemCoinBuff(Singleton<GameData>.Instance.getItemLevel().level) / 100.0f);
			isShowCoin = true;
		}
		
		/*******************************************
		펫 경험치 정보
		*******************************************/
		if(Singleton<GameData>.Instance.getPetExpLevel().level > 1)
		{
			petExpMultiple += (Singleton<GameData>.Instance.getPetExpBuff(Singleton<GameData>.Instance.getPetExpLevel().level) / 100.0f);
			isShowPetExp = true;
		}

		if(isShowCoin)
		{
			string multipleCoinString = string.Format("x{0:f1}",coinMultiple);
			MultipleCoin.SetActive(true);
			MultipleCoin.transform.localPosition = new Vector3(2.0f,multipleYPosList[multipleCount] + multipleOffsetY,0.0f);
			multipleCoinLabel.text = multipleCoinString;
			multipleCount++;
		}
		
		if(isShowPetExp)
		{
			string multiplePetExpString = string.Format("x{0:f1}",petExpMultiple);
			MultiplePetExp.SetActive(true);
			MultiplePetExp.transform.localPosition = new Vector3(12.0f,multipleYPosList[multipleCount] + multipleOffsetY,0.0f);
			multiplePetExpLabel.text = multiplePetExpString;
			multipleCount++;
		}

		UnityEngine.Debug.Log("MULTIPLE COIN = " + coinMultiple);
		Singleton<UserData>.Instance.multipleCoin = coinMultiple;
		Singleton<UserData>.Instance.multiplePet = petExpMultiple;
	}

	/*******************************************
	티켓 UI 갱신
	*******************************************/
	public void updatePvpTicketUI()
	{
	}

	/// <summary>
	/// isUpdateCoinBg makes this run once for the lifetime of the GameData singleton. Without it,
	/// each call would move the coin labels another 0.055 along x.
	/// </summary>
	public void updateCoinBg()
	{
		if(!Singleton<GameData>.Instance.isUpdateCoinBg)
		{
			GameUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
			MainUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
			ShopUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
			PetShopUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
			MapShopUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
			SelectModeUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
            
			GameUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));
			MainUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));
			ShopUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));
			PetShopUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));
			MapShopUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));
			SelectModeUICoin.transform.Translate(new Vector3(-0.055f,0.0f,0.0f));

			Singleton<GameData>.Instance.isUpdateCoinBg = true;
		}
	}

	/// <summary>
	/// At most one popup per call, by priority: mode unlock, dragon mode unlock, a finished dragon
	/// egg, hard mode, then the first newly unlocked character. The close handlers call this again,
	/// so pending popups chain one after another.
	/// </summary>
	public void UnLookCharacterShow()
	{
		unlockPopupCharacter.SetActive(false);
		unlockPopupMode.SetActive(false);
		_unlockCharID = null;

		/*******************************************
		해금 모드 알림창이 뜬 적이 없다면.
		*******************************************/
		if(Singleton<UserData>.Instance.TotalScore >= MODE_UNLOCK_COUNT && !Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE])
		{
			/*******************************************
			버튼 오른쪽 상단에 M 문구 숨기기
			*******************************************/
			MainModeButtonLock.SetActive(false);
			MainModeButton.SetActive(true);
			OverUI.GetComponent<ResultPopupManager>().OverModeButtonLock.SetActive(false);
			OverUI.GetComponent<ResultPopupManager>().OverModeButton.SetActive(true);

			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE] = true;
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_WAVE] = true;
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_THIEF] = true;
			Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_VOLT] = true;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ICON_NEW,Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.iconDictionary));
			Singleton<SaveData>.Instance.updateSaveData();

			UnlockPopupBg.spriteName = "ui_popup_mode_lock";
			UnlockPopupText.spriteName = "ui_lock_text_" + Singleton<LanguageMgr>.Instance.getLanguageCode();
			_showUnlockPopup();

			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_FOOTBALL].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_MUAYTHAI].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RHYTHMIC].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SURFER].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_VOLLEYBALL].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SECRETAGENT].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_FRANKENSTEIN].isActive = true;
			Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_OFFICER].isActive = true;
			unlockOpenSound();
		}
		else if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_DRAGON] && Singleton<UserData>.Instance.getHaveCharacterAmount() >= Singleton<GameData>.Instance.DRAGON_UNLOCK_CHARACTER)
		{
				_showUnlockModePopup(GameData.MODE_ID.DRAGON);
				Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.UNLOCK_MODE_DRAGON,true);
		}
		/*******************************************
		드래곤 모드가 진행 중이고 드래곤 에그를 획득했다면
		*******************************************/
		else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON && Singleton<UserData>.Instance.dragonCharacterID != -1 && Singleton<UserData>.Instance.dragonEgg >= Singleton<GameData>.Instance.DRAGON_UNLOCK_COUNT)
		{
			_showUnlockDragonPopup();
		}
		/*******************************************
		해드 모드 해금 확인
		*******************************************/
		else if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE_HARD] && Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE] && Singleton<UserData>.Instance.BestScore >= Singleton<GameData>.Instance.MODE_HARD_UNLOCK_COUNT)
		{
				_showUnlockModePopup(GameData.MODE_ID.HARD);
				Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.UNLOCK_MODE_HARD,true);
		}
		else
		{
			/*******************************************
			해금 캐릭터 처리
			*******************************************/
			for(GameData.CHAR_ID charID = GameData.CHAR_ID.CHAR_CHEERLEADER ; (int)charID < 176 ; charID++)
			{
				if(charID == GameData.CHAR_ID.CHAR_NON)
				{
					return;
				}

				GameData.CHAR_ID convertID = charID;

				if(Singleton<GameData>.Instance.getIsUnlockCharacter(convertID))
				{
					if(!Singleton<UserData>.Instance.charDictionary[convertID])
					{
						showUnlockCharacterPopup(convertID);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// isActiveUnlockPopup stays true until onCloseUnlockPopup clears it.
	/// </summary>
	private void _showUnlockPopup()
	{
		UnlockPopupPanel.SetActive(true);
		UnlockPopup.GetComponent<TweenScale>().PlayForward();

		Singleton<GameData>.Instance.isActiveUnlockPopup = true;
	}

	/// <summary>
	/// 캐릭터 오픈 사운드
	/// </summary>
	public void unlockOpenSound()
	{
		// Uses the Music setting, not Sound. The game-over sounds are stopped so the unlock jingle
		// plays alone.
		if(Singleton<GameData>.Instance.Music)
		{
			OverUI.GetComponent<ResultPopupManager>().GameOverSound.GetComponent<AudioSource>().Stop();
			OverUI.GetComponent<ResultPopupManager>().TimeFinishSound.GetComponent<AudioSource>().Stop();
			PopupSound.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// 팝업 계속 사운드
	/// </summary>
	public void playContinueSound()
	{
		// Uses the Sound setting.
		if(Singleton<GameData>.Instance.Sound)
		{
			ContinueSound.GetComponent<AudioSource>().Play();
		}
	}

	/*******************************************
	캐릭터 해금 팝업 닫기
	*******************************************/
	public void onCloseUnlockPopup()
	{
		// The tween is reset and the scale set to zero, so the next PlayForward grows the popup
		// from nothing. Closing then checks for the next pending unlock.
		UnlockPopup.GetComponent<TweenScale>().ResetToBeginning();
		UnlockPopup.transform.localScale = new Vector3(0.0f,0.0f,1.0f);

		UnlockPopupPanel.SetActive(false);

		Singleton<GameData>.Instance.isActiveUnlockPopup = false;
		UnLookCharacterShow();
	}

	/// <summary>
	/// 캐릭터 해금 팝업 닫기
	/// </summary>
	public void onCloseUnlockCharacterPopup()
	{
		// Found by name, so the popup must still be active when this runs. It is reset like the
		// mode popup and then chains to the next unlock.
		GameObject.Find("UnLookPopup").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("UnLookPopup").transform.localScale = new Vector3(0.0f,0.0f,1.0f);

		GameObject.Find("CharacterPopup").SetActive(false);	
		UnLookCharacterShow();
	}

	/*******************************************
	캐릭터 상점에서 구매한 캐릭터 해금 팝업 닫기
	*******************************************/
	public void onCloseShopUnlockCharacterPopup()
	{
		// Closes the shop purchase popup the same way but does not chain to further unlock checks.
		GameObject.Find("shopUnLookPopup").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("shopUnLookPopup").transform.localScale = new Vector3(0.0f,0.0f,1.0f);

		GameObject.Find("shopCharacterPopup").SetActive(false);	
	}

	/// <summary>
	/// 상점 캐릭터 해금 상황 팝업을 보여준다.
	/// </summary>
	public void showShopCharacterUnlockPopup()
	{
		// The panel is turned on before its tween plays forward.
		shopUnlockPopup.SetActive(true);
		shopUnlockCharacterPopup.GetComponent<TweenScale>().PlayForward();
	}

	private void _showUnlockDragonPopup()
	{
		// The egg character is read before dragonCharacterID and dragonEgg are reset and written
		// to SaveData. The character is then made active and unlocked.
		GameData.CHAR_ID charID = (GameData.CHAR_ID)Singleton<UserData>.Instance.dragonCharacterID;

		GameObject dragonPopupObject = GameObject.Instantiate(unlockDragonPrefab) as GameObject;
		dragonPopupObject.transform.parent = this.transform;
		dragonPopupObject.transform.localPosition = new Vector3(0,0,0);
		dragonPopupObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		dragonPopupObject.GetComponent<UnlockDragonManager>().initUnlockDragonPopup(charID);

		Singleton<UserData>.Instance.dragonCharacterID = -1;
		Singleton<UserData>.Instance.dragonEgg = 0;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_CHARACTER,Singleton<UserData>.Instance.dragonCharacterID.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_EGG,Singleton<UserData>.Instance.dragonEgg.ToString());
		Singleton<GameData>.Instance.CharacterPath[charID].isActive = true;
		Singleton<UserData>.Instance.updateCharUnlock(charID);
	}

	private void _showUnlockModePopup(GameData.MODE_ID modeID)
	{
		// Unknown modes leave both sprite names empty. The name label always comes from
		// getModeName.
		Popup.SetActive(true);
		UnLookCharacterPopup.GetComponent<TweenScale>().PlayForward();
		unlockPopupMode.SetActive(true);

		string titleSprite = string.Empty;
		string iconSprite = string.Empty;
        
		switch(modeID)
		{
			case GameData.MODE_ID.WAVE		:	iconSprite = "ui_lock_wave";			titleSprite = "ui_lock_wave_title";			break;
			case GameData.MODE_ID.THIEF		:	iconSprite = "ui_lock_thief";			titleSprite = "ui_lock_thief_title";		break;
			case GameData.MODE_ID.MEGAVOLT	:	iconSprite = "ui_lock_volt";			titleSprite = "ui_lock_volt_title";			break;
			case GameData.MODE_ID.HARD		:	iconSprite = "ui_lock_hard";			titleSprite = "ui_lock_hard_title";			break;
			case GameData.MODE_ID.DRAGON	:	iconSprite = "ui_dragon_unlock_icon";	titleSprite = "ui_lock_dragon_title";		break;
		}

		unlockNameLabel.text = Singleton<LanguageMgr>.Instance.getModeName(modeID);
		unlockPopupMode.GetComponent<UISprite>().spriteName = iconSprite;
		unlock_title.spriteName = titleSprite;
	}

	/// <summary>
	/// 해금 캐릭터 보러가기
	/// </summary>
	public void onSelectUnlockCharacter()
	{
		// Only acts while an unlock character is pending from showUnlockCharacterPopup.
		if(_unlockCharID != null)
		{
			Singleton<GameData>.Instance.changeSelectCharacter((GameData.CHAR_ID)_unlockCharID);
		}
	}
	
	/// <summary>
	/// 해금 캐릭터 팝업을 보여줌
	/// </summary>
	public void showUnlockCharacterPopup(GameData.CHAR_ID charID)
	{
		// Weekly mission, attendance, relay, dragon mode and random unlocks also set the character
		// active, so it appears in collection counts.
		Singleton<UserData>.Instance.updateCharUnlock(charID);
		Popup.SetActive(true);
		UnLookCharacterPopup.GetComponent<TweenScale>().PlayForward();
		unlockPopupCharacter.SetActive(true);
		unlockPopupCharacter.GetComponent<tk2dSpriteAnimator>().Play(Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniIdle);
		unlockPopupMode.SetActive(false);

		if(Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION || Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.ATTEND
			|| Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RELAY || Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.DRAGON_MODE
			|| Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RANDOM)
		{
			Singleton<GameData>.Instance.CharacterPath[charID].isActive = true;
		}

		// A random unlock picks and saves the next random target right away.
		_updateRandomCharcterList(charID);
        
		unlockName.enabled = false;
		unlockNameLabel.enabled = true;
		// The name always comes from the first skin's animation info. Weekly mission and
		// attendance characters use the common reward title instead of their own.
		unlockNameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[charID];
		string titleSpriteName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.charPopupTitle;

		if(charInfo.unlockType == GameData.UNLOCK_TYPE.WEEKLY_MISSION || charInfo.unlockType == GameData.UNLOCK_TYPE.ATTEND)
		{
			titleSpriteName = "character_reward_title";
		}

		unlock_title.spriteName = titleSpriteName;
		_unlockCharID = charID;

		unlockOpenSound();
	}

	/// <summary>
	/// 랜덤 캐릭터 해금 여부에 따라 다음 해금 확률을 업데이트 해주는 함수
	/// </summary>
	/// <param name="charID"></param>
	void _updateRandomCharcterList(GameData.CHAR_ID charID)
	{
		// Only RANDOM unlocks advance randomNextCharacter. It is saved and flushed at once.
		if(Singleton<GameData>.Instance.CharacterPath[charID].unlockType == GameData.UNLOCK_TYPE.RANDOM)
		{
			GameData.CHAR_ID nextRandomCharID = Singleton<GameData>.Instance.getRandomNextCharacter();
			Singleton<UserData>.Instance.randomNextCharacter = nextRandomCharID;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER,Singleton<UserData>.Instance.randomNextCharacter.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}
	/*******************************************
	 구글로그인 & 업적 인증 완료 후 호출
	 *******************************************/
	private void CheckAchievement() 
	{
		// Hands off to GameCenter.
		GameCenter.CheckAchievement();
	}

	/*******************************************
	 구글 프로필 이미지 경로를 가져옴
	 *******************************************/
	public string PicUrlPath()
	{	
		return GameCenter.PicUrlPath();	
	}

	public void updateActiveOfferwall()
	{
		// All three free buttons are hidden first. Two entries show buttons 1 and 2 at height 3.5,
		// one entry shows button 1 at height 2.3, and the three-entry case only sets the height to
		// 4.7. Any other count leaves the background scale as it was.
		CoinShopAndroidFree1.SetActive(false);
		CoinShopAndroidFree2.SetActive(false);
		CoinShopAndroidFree3.SetActive(false);
		
		if(Singleton<GameData>.Instance.offerwallList.Count == 3)
		{
			CoinShopBg.transform.localScale = new Vector3(6.0f,4.7f,1.0f);
		}
		else if(Singleton<GameData>.Instance.offerwallList.Count == 2)
		{
			CoinShopAndroidFree1.SetActive(true);
			CoinShopAndroidFree2.SetActive(true);
			CoinShopBg.transform.localScale = new Vector3(6.0f,3.5f,1.0f);
		}
		else if(Singleton<GameData>.Instance.offerwallList.Count == 1)
		{
			CoinShopAndroidFree1.SetActive(true);
			CoinShopBg.transform.localScale = new Vector3(6.0f,2.3f,1.0f);
		}
	}

	public void showAndroidOfferwall(GameData.OFFERWALL_TYPE offerwallType)
	{
		// Each offerwall opens only when its loaded flag is set. Otherwise the call does nothing.
		if(offerwallType == GameData.OFFERWALL_TYPE.TNK)
		{
			if(Singleton<UserData>.Instance.isLoadIncentive)
			{
				TnkAd.Plugin.Instance.popupAdList("COIN","tnkhandler_incentive");
			}
		}
		else if(offerwallType == GameData.OFFERWALL_TYPE.TAPJOY)
		{
			if(Singleton<GameData>.Instance.isLoadTapjoy)
			{
				AndroidPluginManager.GetInstance().AndroidPluginShowTapjoyOfferwall();
			}
		}
		else if(offerwallType == GameData.OFFERWALL_TYPE.VALUEPOTION)
		{
			if(Singleton<GameData>.Instance.isLoadValuePotion)
			{
				AndroidPluginManager.GetInstance().AndroidPluginShowValuePotionOfferwall();
			}
		}
	}

	#endregion
}
