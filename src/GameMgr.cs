using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Unity calls Start, Update and OnApplicationPause on this component; the public GameObject and
/// UISprite fields are scene or prefab references assigned outside this code, while Player, Pet,
/// Elevator and the enemy fields hold runtime instances this class creates and destroys.
/// </summary>
public class GameMgr : MonoBehaviour
{
	
	/// <summary>
	/// Runtime player instance created in Start; onResetButtonTouch destroys it before calling
	/// Start again, so other components must not cache it across a reset.
	/// </summary>
	public GameObject Player;
	public GameObject Pet;
	public GameObject Elevator;
	
	/// <summary>
	/// Set only by _updateMode when the mode is THIEF, and destroyed by updateGameManager before
	/// any respawn, so at most one thief exists through this path.
	/// </summary>
	public GameObject Thief;
	public GameObject PlayerEnemy;
	/// <summary>
	/// Relay mode keeps two runner slots and alternates between them: _isNextPlayer says which slot
	/// is the runner the player is chasing, and createRelayPlayer fills the slot named by the
	/// current value of _isNextPlayer.
	/// </summary>
	public GameObject RelayEnemyPlayer;
	public GameObject NextRelayEnemyPlayer;
	/// <summary>
	/// Created by _updateMode only when the battle stage type is BATTLE; _updateStageModeBattle
	/// reads its stairsCount every 0.1 seconds to move the battle icons.
	/// </summary>
	public GameObject BattleEnemyPlayer;
	
	public GameObject StagePrefab;
	public GameObject PlayerPrefab;
	public GameObject PetPrefab;
	public GameObject ElevatorPrefab;
	public GameObject ElevatorHighPrefab;
	public GameObject ThiefPrefab;
	public GameObject PlayerEnemyPrefab;
	public GameObject PlayerNamePrefab;
	public GameObject RelayPlayerPrefab;
	public GameObject BattleEnemyPrefab;
	
	public GameObject titlePrefab;
	
	public GameObject _stage;
	/// <summary>
	/// Width and height of one stair block, copied from StageMgr whenever a stage is built; half
	/// the height is subtracted from a block centre to place a character's feet on that block.
	/// </summary>
	public Vector2 StaircaseSize;
	
	public GameObject NormalButtonOn;
	public GameObject HardButtonOn;
	
	public GameObject bonusTimeLabel;
	
	/// <summary>
	/// Hard mode splits its gauge into stacked bars that each hold 1.0 of gauge, so a gauge of 2.4
	/// fills two bars and 0.4 of a third; the list must hold enough bars for the largest upgrade
	/// limit.
	/// </summary>
	public List<GuageBarInfo> GuageBarList = new List<GuageBarInfo>();
	
	public UISprite GuageBar;
	public UISprite GuageBar2;
	public UISprite GuageLayer;
	
	public UISprite GuageHardModeBar;
	public UISprite GuageHardModeBar2;
	public UISprite GuageHardModeLayer;
	
	public UISprite GuagePlanetBar;
	public UISprite GuagePlanetLayer;
	
	public GameObject guageSpeedLabel;
	
	public GameObject transformPanel;
	
	public UISprite transformIcon;
	public UISprite transformGauge;
	public UISprite transformGaugeActive;
	public GameObject transformGaugeOn;
	
	public AudioClip SoundBuy;
	
	public GameObject ConnectPanel;
	
	/// <summary>
	/// While the transform panel is active, Update drains whichever transform bar is showing and
	/// _updateGuage refills the inactive bar by 0.03 per step.
	/// </summary>
	private bool _isActiveTransformPanel;
	public bool isActiveTransformPanel
	{
		get { return _isActiveTransformPanel; }
		set { _isActiveTransformPanel = value; }
	}
	
	/// <summary>
	/// True while the transformed character is active; it is set when the transform bar fills in
	/// _updateGuage and cleared in Update once the active bar drains to zero.
	/// </summary>
	private bool _isActiveTransform;
	public bool isActiveTransform
	{
		get { return _isActiveTransform; }
		set { _isActiveTransform = value; }
	}
	
	public GameObject stageObj;
	public UILabel guiCount;
	private float increaseGuageSpeed;
	public GameObject TurnButton;
	public GameObject UpButton;
	public GameObject TestBG;
	
	public GameObject NormalModePanel;
	public GameObject HardModePanel;
	public GameObject HardModeUpgradePanel;
	public GameObject TimeModePanel;
	public GameObject WaveModePanel;
	public GameObject ThiefModePanel;
	public GameObject ThiefModeInfoPanel;
	public GameObject MegavoltModePanel;
	public GameObject RealTimeModePanel;
	public GameObject RelayModePanel;
	public GameObject DragonModePanel;
	public GameObject StageModePanel;
	
	public GameObject PlanetModePanel;
	
	public UILabel timeModeLabel;
	
	public UILabel realTimeModeEnemyScore;
	
	public GameObject WaveModeWarning;
	public GameObject WaveModeDanger;
	
	public GameObject gameCoinOn;
	
	public bool isOpenInvitePopup = false;
	public GameObject invitePopup;
	public GameObject bonusBg;
	public GameObject bonusTextB;
	public GameObject bonusTextO;
	public GameObject bonusTextN;
	public GameObject bonusTextU;
	public GameObject bonusTextS;
	
	public GameObject UIPopupLockPanel;
	
	public GameObject matchPanel;
	public GameObject matchGamePanel;
	public GameObject readyPanel;
	public GameObject readyAnimation;
	
	/// <summary>
	/// Coupon text entry state: _isOpenKeyboard makes Update poll _keyboard before the run starts,
	/// and _inputText holds the finished text.
	/// </summary>
	private string _inputText = string.Empty;
	private bool _isOpenKeyboard = false;
	private TouchScreenKeyboard _keyboard;
	
	public string message = string.Empty;
	
	public GameObject giftArcadePrefab;
	
	public GameObject sharePopup;
	
	
	/// <summary>
	/// Set by _initGuageSpeed, overridden by createPlayerEnemy and initHardMode, and raised per
	/// step by _checkIncreaseSpeed; it is multiplied by Time.deltaTime, so it is a drain per
	/// second.
	/// </summary>
	private float GuageSpeed; //게이지 감소 속도
	/// <summary>
	/// Added once per successful step by _updateGuage, unlike GuageSpeed, which is applied per
	/// frame.
	/// </summary>
	private float AddGuageSpeed; //게이지 증가 속도
	
	/// <summary>
	/// Set on every successful step; the mode update methods swap the effect sprites back once
	/// _gaugeEffectTime passes 0.05 seconds.
	/// </summary>
	private bool _isActiveGaugeEffect; //게이지바 효과 활성화 체크
	private float _gaugeEffectTime; //게이지바 효과 적용 시간

	public bool bSelect = true;

	private float fScrollSpeed;
	/// <summary>
	/// While false, Update only polls the coupon keyboard, so no gauge drains; the first step sets
	/// it through _updateTutorial, and a dash sets it in _onStartDash. It is cleared again at the
	/// end of a dash and on revive, so draining waits for the next press.
	/// </summary>
	private bool bStart = false; //게임 시작 체크
	public bool isGameStart
	{
		get { return bStart; }
		set { bStart = value; }
	}

	private bool _isActiveTutorial = true; //튜토리얼 설명문 활성화 체크
	public bool isActiveTutorial
	{
		get { return _isActiveTutorial; }
		set { _isActiveTutorial = value; }
	}
	
	private bool _isStartGame = false;
	
	private bool _isElevatorHigh;
	
	private bool _isRegisterCouponHandler = false;
	
	private float _realTimePlayNowTime = 0f;
	
	/// <summary>
	/// Difficulty ramp: _nowStairsCount counts steps since the last speed increase, _maxCount is
	/// the number of steps between increases, _addSpeed is the increase and _maxAddSpeed caps
	/// GuageSpeed in the modes that use the cap.
	/// </summary>
	private int _nowStairsCount = 0;
	private float _addSpeed = 0.08f;
	private float _maxAddSpeed = 1.1f;
	private int _maxCount = 20;
	private bool _isCheckAddSpeed = true;
	
	private bool _isActiveScoreNew = false;
	
	private bool _isStartDash = false;
	public bool isStartDash
	{
		get { return _isStartDash; }
		set { _isStartDash =value; }
	}
	
	/// <summary>
	/// Dash phases are advanced by _runDash from Update: START waits 0.3 seconds, HIDE_PLAYER 0.9
	/// seconds and COMPLETE_IN_ANI 0.5 seconds, then ON steps the player automatically until
	/// _dashMaxCount steps are done.
	/// </summary>
	public enum DASH_INDEX
	{
		DASH_START = 0,
		DASH_HIDE_PLAYER = 1,
		DASH_COMPLETE_IN_ANI = 2,
		DASH_ON = 3
	}
	private GameMgr.DASH_INDEX _dashIndex = GameMgr.DASH_INDEX.DASH_START;
	private float _dashIndexTime = 0f;
	private int _nowDashCount = 0;
	private float _dashTime = 0f;
	private int _dashMaxCount;
	
	/// <summary>
	/// Total hard-mode gauge across all bars, between 0 and the upgrade limit from abillityList;
	/// 2.4 means two full bars plus 0.4 of the third.
	/// </summary>
	public float nowGauge
	{
		get { return _nowGauge; }
		set { _nowGauge = value; }
	}
	private float _nowGauge;
	
	public GameObject gameItemBg;
	
	public GameObject Tutorial;
	
	public GameObject Medal;
	public GameObject MedalHard;
	
	public GameObject relayPlayerIcon;
	public GameObject relayEnemyIcon;
	
	private PlayerMove _playerMove;
	private PetMove _petMove;
	private ScrollingMap _scrollingMap;
	
	/// <summary>
	/// Counts the stairs the pet has been moved; each step compares it with StaircaseCount so the
	/// pet copies the player's recorded position two steps back.
	/// </summary>
	private int _petStairsCount;
	/// <summary>
	/// Per-frame rise of the wave effect in wave mode; _checkIncreaseSpeed adds _addWaveSpeed to it
	/// every _maxCount steps.
	/// </summary>
	private float _waveSpeed;
	private float _addWaveSpeed;
	/// <summary>
	/// Seconds left on the bonus map; _updateNormalMode counts it down and maps it onto the gauge
	/// as _bonusMaxTime / 10.
	/// </summary>
	private float _bonusMaxTime = 10f;
	
	/// <summary>
	/// One PosInfo is appended per successful step after the player moves, so entry k holds the
	/// position after step k+1; the pet reads entry StaircaseCount-3, and reviveCharacter removes
	/// the last entry after a failed move.
	/// </summary>
	private List<PosInfo> positionList = new List<PosInfo>();
	/// <summary>
	/// Thief move intervals: one is appended at every 50th stair up to 400, and _updateThiefMode
	/// picks the next interval from this list at random.
	/// </summary>
	private List<float> _thiefSpeedList = new List<float>();
	
	public struct DashButtonInfo
	{
		public int maxCount;
		public int price;
		
		private DashButtonInfo(int _maxCount, int _price)
		{
			maxCount = _maxCount;
			price = _price;
		}
	}
	
	/// <summary>
	/// Snapshot of the player after one step: local position, whether the step was a turn, and the
	/// walking flag, replayed later to move the pet.
	/// </summary>
	public class PosInfo
	{
		public Vector3 position;
		public bool isTurn;
		public bool walking;
		
		public PosInfo(Vector3 _position, bool _isTurn, bool _walking)
		{
			position = _position;
			isTurn = _isTurn;
			walking = _walking;
		}
	}
	
	/// <summary>
	/// One hard-mode gauge bar; name must hold the bar's normal sprite name, because initEffect
	/// restores it after setEffect swaps in the effect sprite.
	/// </summary>
	[System.Serializable]
	public class GuageBarInfo
	{
		public UISprite guageBar;
		public string name;
		
		private bool _isEffect;
		private bool _isActive;
		public bool isActive
		{
			get { return _isActive; }
		}
		
		/// <summary>
		/// Marks the bar as showing the effect so initEffect knows to restore it; calling
		/// initEffect on a bar that was not marked changes nothing.
		/// </summary>
		public void setEffect()
		{
			guageBar.spriteName = "ui_gauge_hardmode_effect";
			_isEffect = true;
		}
		
		public void initEffect()
		{
			if (_isEffect)
			{
				guageBar.spriteName = name;
				_isEffect = false;
			}
		}
		
		/// <summary>
		/// Keeps _isActive in step with the sprite's enabled state; _updateHardModeGuage reads
		/// isActive to zero only the bars that are visible.
		/// </summary>
		public void setActive(bool isActive)
		{
			if (isActive)
			{
				guageBar.enabled = true;
			}
			else
			{
				guageBar.enabled = false;
			}
			_isActive = isActive;
		}
	}
	
	private float _stageModeUpdateTime = 0f;
	
	/// <summary>
	/// Also called directly by onResetButtonTouch to rebuild a run. The order matters: Player must
	/// exist before updateCharacterAniName, and Player and _scrollingMap must exist before
	/// updateGameManager.
	/// </summary>
	private void Start()
	{
		Singleton<GameData>.Instance.Failed = false;
		bSelect = true;
		bStart = false;

		Debug.Log("START GAME MANAGER");
		
		_isStartGame = false;
		TurnButton.SetActive(true);
		UpButton.SetActive(true);
		_isOpenKeyboard = false;
		_inputText = string.Empty;
		_isStartDash = false;
		_dashIndex = GameMgr.DASH_INDEX.DASH_START;
		_dashIndexTime = 0f;
		AddGuageSpeed = 0.13f;
		fScrollSpeed = 0.150f;
		// _initGuageSpeed keys on UserData.gameMode, not on GameData.SelectMode, so the drain rate
		// follows the stored mode choice.
		_initGuageSpeed();
		_gaugeEffectTime = 0f;
		_isActiveTutorial = true;
		// A run starts with the main and planet gauges half full.
		GuageBar.fillAmount = 0.5f;
		GuagePlanetBar.fillAmount = 0.5f;
		_isActiveScoreNew = false;
		
		_nowDashCount = 0;
		_dashTime = 0f;
		
		_isNextPlayer = false;
		
		// Registers this object in GameData so other components can reach the manager through the
		// singleton.
		Singleton<GameData>.Instance.GameMgr = this.gameObject;
		Singleton<GameData>.Instance.GameManager = this.GetComponent<GameMgr>();
		
		// On a restart, stageObj still refers to the previous stage, so it is removed before a new
		// one is built.
		_removeStage();

		
		stageObj = Instantiate(StagePrefab) as GameObject;
		stageObj.transform.parent = this.transform;
		_stageManager = stageObj.GetComponent<StageMgr>();
		
		Player = Instantiate(PlayerPrefab) as GameObject;
		Player.transform.parent = this.transform;
		_playerMove = Player.GetComponent<PlayerMove>();
		updateCharacterAniName();
		
		Pet = Instantiate(PetPrefab) as GameObject;
		Pet.transform.parent = this.transform;
		_petMove = Pet.GetComponent<PetMove>();
		
		_scrollingMap = TestBG.GetComponent<ScrollingMap>();
		
		Singleton<GameData>.Instance.StaircaseCount = 0;
		StaircaseSize = new Vector2(stageObj.GetComponent<StageMgr>().fWidth, 
									stageObj.GetComponent<StageMgr>().fHeight);
							  
		// StaircaseCount was just reset to 0, so this is the first block of the stage.
		Vector3 pos = stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.transform.position;
		
		// Subtracting (-0.34, h/2 - 0.6, 0) puts the player 0.34 to the right of the block centre
		// and 0.6 above its lower edge; the pet uses the same height 2.5 to the right.
		Player.GetComponent<PlayerMove>().transform.position = pos - 
							   new Vector3(-0.34f, (StaircaseSize.y / 2.0f) - 0.6f, 0.0f);
		Pet.transform.position = pos - new Vector3(-2.5f, (StaircaseSize.y / 2.0f) - 0.6f, 0.0f);
							   
		stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.GetComponent<BlockManager>().setIsActive(false);
		guiCount.text = (Singleton<GameData>.Instance.StaircaseCount).ToString();
		
		Singleton<GameData>.Instance.BestScore = Singleton<UserData>.Instance.BestScore;
		
		// With no pet selected only the renderer is hidden, so the pet object is still created and
		// moved each step.
		if (Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY)
		{
			Pet.transform.GetComponent<Renderer>().enabled = false;
		}
		
		positionList.Clear();
		isOpenInvitePopup = false;
		
		_nowStairsCount = 0;
		_addSpeed = 0.08f;
		_maxAddSpeed = 1.1f;
		_maxCount = 20;
		_isCheckAddSpeed = true;
		_thiefSpeedList.Clear();
		
		// Runs changeMap, which replaces the stage built above and resets StaircaseCount again,
		// then spawns the mode's extra characters next to the player.
		updateGameManager();
		
		_petStairsCount = 0;
		
		_waveSpeed = 1.7f;
		_addWaveSpeed = 0.12f;
		
		Singleton<GameData>.Instance.isUseRevive = false;
		
		// Parks the wave effect below the view; _updateWaveMode raises it each frame and
		// _scoreEffect pushes it down 20 units per step.
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition = new Vector3(0f, -300f, 0f);
		
		Tutorial.SetActive(true);
	}
	
	//릴레이 모드
	private bool _isNextPlayer;
	public bool isNextPlayer
	{
		get { return _isNextPlayer; }
		set { _isNextPlayer = value; }
	}
	
	/// <summary>
	/// Used after a revive in relay mode: the runner being chased is destroyed and a new one is
	/// spawned RELAY_ENEMY_DISTANCE stairs ahead of the player. Because _isNextPlayer is unchanged,
	/// createRelayPlayer puts the new runner back into the same slot.
	/// </summary>
	private void _resetRelayPlayer()
	{
		if (_isNextPlayer)
		{
			Destroy(NextRelayEnemyPlayer);
		}
		else
		{
			Destroy(RelayEnemyPlayer);
		}
		
		int nextStairsCount = Singleton<GameData>.Instance.StaircaseCount + Singleton<GameData>.Instance.RELAY_ENEMY_DISTANCE;
		GameData.RelayCharacterInfo info = Singleton<GameData>.Instance.getRelayCharacterInfo(Singleton<GameData>.Instance.relayModeCount);
		createRelayPlayer(info.charID, info.skinIndex, info.updateTime, info.decreaseUpdateTime, nextStairsCount);
		
		
		_updateRelayEnemyIconPosition(nextStairsCount);
	}
	
	public void destoryObject(GameObject obj)
	{
		Destroy(obj);
	}
	
	/// <summary>
	/// When stairsCount is beyond the generated blocks, the runner is placed on the last block but
	/// is still given the requested stairsCount, so the catch check in updateRelayMode compares
	/// against the requested stair. The relay icon sprite is switched to the new runner's skin
	/// icon.
	/// </summary>
	public void createRelayPlayer(GameData.CHAR_ID charID, int skinIndex, float updateTime, float decreaseUpdateTime, int stairsCount)
	{
		if (stageObj.GetComponent<StageMgr>().listStageBlock.Count <= stairsCount)
		{
			int lastIndex = stageObj.GetComponent<StageMgr>().listStageBlock.Count - 1;
			
			Vector3 pos = stageObj.GetComponent<StageMgr>().listStageBlock[lastIndex].objBlock.transform.position;
			bool isLeft = stageObj.GetComponent<StageMgr>().listStageBlock[lastIndex].isLeft; 
			
			GameObject enemy = Instantiate(RelayPlayerPrefab) as GameObject;
			enemy.transform.parent = this.transform;
							   
			// Same foot offset as the player in Start, so runner and player line up on a block.
			enemy.GetComponent<RelayPlayerMove>().transform.position = pos - 
								   new Vector3(-0.34f, (StaircaseSize.y / 2.0f) - 0.6f, 0.0f);
								   
			enemy.GetComponent<RelayPlayerMove>().setCharacterID(charID, skinIndex, updateTime, decreaseUpdateTime, stairsCount);
			
			string iconName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.iconName;
			relayEnemyIcon.GetComponent<UISprite>().spriteName = iconName;
			
			if (!_isNextPlayer)
			{
				RelayEnemyPlayer = enemy;
			}
			else
			{
				NextRelayEnemyPlayer = enemy;
			}
		}
		else
		{
			Vector3 pos = stageObj.GetComponent<StageMgr>().listStageBlock[stairsCount].objBlock.transform.position;
			bool isLeft = stageObj.GetComponent<StageMgr>().listStageBlock[stairsCount].isLeft; 
			
			GameObject enemy = Instantiate(RelayPlayerPrefab) as GameObject;
			enemy.transform.parent = this.transform;
							   
			enemy.GetComponent<RelayPlayerMove>().transform.position = pos - 
								   new Vector3(-0.34f, (StaircaseSize.y / 2.0f) - 0.6f, 0.0f);
								   
			enemy.GetComponent<RelayPlayerMove>().setCharacterID(charID, skinIndex, updateTime, decreaseUpdateTime, stairsCount);
			
			string iconName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.iconName;
			relayEnemyIcon.GetComponent<UISprite>().spriteName = iconName;
			
			if (!_isNextPlayer)
			{
				RelayEnemyPlayer = enemy;
			}
			else
			{
				NextRelayEnemyPlayer = enemy;
			}
		}
	}
	
	public void hideUpTurnButton()
	{
		UpButton.SetActive(false);
		TurnButton.SetActive(false);
	}
	
	public void showUpTurnButton()
	{
		UpButton.SetActive(true);
		TurnButton.SetActive(true);
	}
	
	/// <summary>
	/// Skin index 0 uses the character's base animation set; any other index uses that skin's set
	/// from skinList.
	/// </summary>
	public void updateCharacterAniName()
	{
		int skinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		
		GameData.CharacterAniName charAniName;
		
		if (skinIndex != 0)
		{
			charAniName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[skinIndex].aniName;
		}
		else
		{
			charAniName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName;
		}
		
		Player.GetComponent<PlayerMove>().setAniName(charAniName);
	}
	
	/// <summary>
	/// Starts a real-time match: updateGameManager rebuilds the stage, any previous enemy is
	/// replaced, and the enemy is placed 2.3 to the right of the player. The speeds set at the end
	/// replace the defaults from Start for this match.
	/// </summary>
	public void createPlayerEnemy(GameData.CHAR_ID charID, GameData.PET_ID petID, int winCount, int loseCount, int skinIndex)
	{
		updateGameManager();
		
		if (PlayerEnemy != null)
		{
			Destroy(PlayerEnemy);
			PlayerEnemy = null;
		}
		
		PlayerEnemy = Instantiate(PlayerEnemyPrefab) as GameObject;
		PlayerEnemy.transform.parent = this.transform;
		
		PlayerEnemy.GetComponent<PlayerEnemyMove>().setCharacterID(charID, skinIndex);
		// Applies character and pet combination animation names for the local player before the
		// run is readied.
		_updateCombinePet();
		
		_initPlayerEnemy();
		
		_readyGamePlay();
		
		
		
		GuageSpeed = 0.32f;
		_addSpeed = 0.04f;
	}
	
	/// <summary>
	/// Reads the idle animation from skinList[skinIndex], so the enemy's character data must have
	/// an entry at that index.
	/// </summary>
	public void changePlayerEnemy(GameData.CHAR_ID charID, int skinIndex)
	{
		string ani = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.aniIdle;
		PlayerEnemy.GetComponent<PlayerEnemyMove>().anim.Play(ani);
		PlayerEnemy.GetComponent<PlayerEnemyMove>().setCharacterID(charID, skinIndex);
		PlayerEnemy.GetComponent<PlayerEnemyMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play(PlayerEnemy.GetComponent<PlayerEnemyMove>().charAniName.speedEffectName);
	}
	
	/// <summary>
	/// The label is parented under the player, so it moves with the player; each call adds another
	/// label.
	/// </summary>
	public void updatePlayerName(string name)
	{
		GameObject obj = Instantiate(PlayerNamePrefab) as GameObject;
		obj.transform.parent = Player.transform;
		obj.GetComponent<UILabel>().text = name;
	}
	
	public void updateEnemyName(string name)
	{
		GameObject obj = Instantiate(PlayerNamePrefab) as GameObject;
		obj.transform.parent = PlayerEnemy.transform;
		obj.GetComponent<UILabel>().text = name;
	}
	
	/// <summary>
	/// The upgrade level selects the gauge limit from abillityList (level 0 reads entry 0). Every
	/// bar is hidden first, then bars are filled in order: a limit of 2.4 gives bars 0 and 1 full
	/// and bar 2 at 0.4; a limit of 2.0 gives two full bars because the loop stops when the
	/// remainder is no longer above 1.
	/// </summary>
	public void initHardMode()
	{
		int upgrade = Singleton<UserData>.Instance.upgradeDictionary[GameData.UPGRADE_TYPE.HARD_MODE] + 1;
		_nowGauge = Singleton<GameData>.Instance.abillityList[upgrade - 1];

		for (int i = 0; i < GuageBarList.Count; i++)
		{
			GuageBarList[i].setActive(false);
		}
		
		float nowGauge = Singleton<GameData>.Instance.abillityList[upgrade - 1];
		int index = 0;
		while (true)
		{
			if (nowGauge > 1)
			{
				GuageBarList[index].setActive(true);
				GuageBarList[index].guageBar.fillAmount = 1.0f;
				nowGauge -= 1;
				index++;
			}
			else
			{
				GuageBarList[index].setActive(true);
				GuageBarList[index].guageBar.fillAmount = nowGauge;
				break;
			}
		}
		
		// Hard mode starts with a faster drain and a different ramp step than the defaults set in
		// Start.
		_addSpeed = 0.06f;
		GuageSpeed = 0.86f;
	}
	
	/// <summary>
	/// Places the real-time enemy 2.3 to the right of the player at the same height and depth.
	/// </summary>
	private void _initPlayerEnemy()
	{
		Vector3 pos = Player.transform.position;
		PlayerEnemy.transform.position = new Vector3(pos.x + 2.3f, pos.y, pos.z);
	}
	
	/// <summary>
	/// Spreads _nowGauge across the bars from the bottom: 1.3 gives bar 0 a fill of 1.0 and bar 1 a
	/// fill of 0.3, and later bars drop to 0. Once the remainder reaches 0, only bars marked active
	/// are cleared.
	/// </summary>
	private void _updateHardModeGuage()
	{
		float nowGauge = _nowGauge;
		for (int i = 0; i < GuageBarList.Count; i++)
		{
			if (nowGauge == 0)
			{
				if (GuageBarList[i].isActive)
				{
					GuageBarList[i].guageBar.fillAmount = 0.0f;
				}
			}
			else if (nowGauge <= 1.0f)
			{
				GuageBarList[i].guageBar.fillAmount = nowGauge;
				nowGauge = 0f;
			}
			else
			{
				GuageBarList[i].guageBar.fillAmount = 1.0f;
				nowGauge -= 1;
			}
		}
	}
	
	/// <summary>
	/// Before the first step only the coupon keyboard is polled. Pause returns before the transform
	/// and dash ticks, so those timers stop as well; the mode tick needs GamePlay on and Failed
	/// off.
	/// </summary>
	private void Update()
	{
		if (!bStart)
		{
			if (_isOpenKeyboard)
			{
				_openKeyboard();
			}
			
			return;
		}
		
		if (Singleton<GameData>.Instance.Pause)
		{
			return;
		}
		
		if (!Singleton<GameData>.Instance.Failed && Singleton<GameData>.Instance.GamePlay)
		{
			// RELAY has no case here because relay progress is checked per step in _scoreEffect;
			// DRAGON reuses the normal-mode drain.
			switch (Singleton<GameData>.Instance.SelectMode)
			{
				case GameData.MODE_ID.NORMAL:
					_updateNormalMode();
					break;
					
				case GameData.MODE_ID.TIME_ATTACK:
					_updateTimeAttackMode();
					break;
					
				case GameData.MODE_ID.WAVE:
					_updateWaveMode();
					break;
				
				case GameData.MODE_ID.THIEF:
					_updateThiefMode();
					break;
					
				case GameData.MODE_ID.MEGAVOLT:
					_updateMegavoltMode();
					break;
					
				case GameData.MODE_ID.HARD:
					_updateHardMode();
					break;
				
				case GameData.MODE_ID.REALTIME:
					_updateRealtimeMode();
					break;
					
				case GameData.MODE_ID.DRAGON:
					_updateNormalMode();
					break;
					
				case GameData.MODE_ID.BATTLE:
					// Battle stages dispatch again on stageModeType: TIME counts a timer down,
					// BATTLE moves the race icons, and any other type drains like normal mode.
					if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.TIME)
					{
						updateStageModeTime();
					}
					else if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.BATTLE)
					{
						_updateStageModeBattle();
					}
					else
					{
						_updateNormalMode();
					}
					break;
			}
		}
		
		// Both transform bars lose 0.1 per second, so a full active bar lasts 10 seconds before
		// the transformation ends.
		if (_isActiveTransformPanel)
		{
			if (_isActiveTransform)
			{
				transformGaugeActive.fillAmount -= (0.1f * Time.deltaTime);
				if (transformGaugeActive.fillAmount <= 0f)
				{
					_isActiveTransform = false;
					Singleton<GameData>.Instance.updateTransformCharacter(Singleton<GameData>.Instance.SelectCharacter, false);
					transformGaugeOn.SetActive(false);
					transformGaugeActive.enabled = false;
				}
			}
			else
			{
				transformGauge.fillAmount -= (0.1f * Time.deltaTime);
			}
		}
		
		// The dash tick sits outside the Failed and GamePlay check, so a dash keeps advancing its
		// phases whenever the run is started and not paused.
		if (_isStartDash)
		{
			_runDash();
			_dashIndexTime += Time.deltaTime;
		}
	}
	
	public void playBuySound()
	{
		if (Singleton<GameData>.Instance.Sound)
		{
			GetComponent<AudioSource>().PlayOneShot(SoundBuy);
		}
	}
	
	/// <summary>
	/// The cast binds before %, so 7.456 seconds gives sec 7 and msec (int)(745.6 % 100) = 45,
	/// shown as "07.45".
	/// </summary>
	private void _updateBonusTimeLabel()
	{
		int sec = (int)_bonusMaxTime % 60;
		int msec = (int)((_bonusMaxTime * 100) % 100);
		
		string sSec = sec.ToString();
		if (sec < 10)
		{
			sSec = "0" + sSec;
		}
		
		string sMsec = msec.ToString();
		if (msec < 10)
		{
			sMsec = "0" + sMsec;
		}
		
		string str = sSec + "." + sMsec;
		
		bonusTimeLabel.GetComponent<UILabel>().text = str;
	}
	
	/// <summary>
	/// Drains the main gauge and reports the new fill to PlayerMove; the step effect sprites are
	/// restored after 0.05 seconds.
	/// </summary>
	private void _updateRealtimeMode()
	{
		GuageBar.fillAmount -= (GuageSpeed * Time.deltaTime);
		Player.GetComponent<PlayerMove>().GetGuage(GuageBar.fillAmount);
		
		if (_isActiveGaugeEffect)
		{
			if (_gaugeEffectTime <= 0.05f)
			{
				_gaugeEffectTime += Time.deltaTime;
			}
			else
			{
				GuageBar.spriteName = "ui_guageBar";
				GuageLayer.spriteName = "ui_guageBG";
				
				_gaugeEffectTime = 0f;
			}
		}
	}
	
	/// <summary>
	/// Called on each step from _scoreEffect. When the player's count equals the chased runner's
	/// stairsCount, the slot flag flips, relayModeCount goes up, the next runner is spawned
	/// RELAY_ENEMY_DISTANCE ahead into the other slot, and the caught runner plays its drop
	/// animation.
	/// </summary>
	public void updateRelayMode()
	{
		int enemyStairsCount = 0;
		if (_isNextPlayer)
		{
			enemyStairsCount = NextRelayEnemyPlayer.GetComponent<RelayPlayerMove>().stairsCount;
			if (Singleton<GameData>.Instance.StaircaseCount == enemyStairsCount)
			{
				_isNextPlayer = false;
				Singleton<GameData>.Instance.relayModeCount++;
				
				GameData.RelayCharacterInfo info = Singleton<GameData>.Instance.getRelayCharacterInfo(Singleton<GameData>.Instance.relayModeCount);
				createRelayPlayer(info.charID, info.skinIndex, info.updateTime, info.decreaseUpdateTime, Singleton<GameData>.Instance.StaircaseCount + Singleton<GameData>.Instance.RELAY_ENEMY_DISTANCE);
				
				NextRelayEnemyPlayer.GetComponent<RelayPlayerMove>().playDropAni();
			}
		}
		else
		{
			enemyStairsCount = RelayEnemyPlayer.GetComponent<RelayPlayerMove>().stairsCount;
			if (Singleton<GameData>.Instance.StaircaseCount == enemyStairsCount)
			{
				_isNextPlayer = true;
				Singleton<GameData>.Instance.relayModeCount++;
				
				GameData.RelayCharacterInfo info = Singleton<GameData>.Instance.getRelayCharacterInfo(Singleton<GameData>.Instance.relayModeCount);
				createRelayPlayer(info.charID, info.skinIndex, info.updateTime, info.decreaseUpdateTime, Singleton<GameData>.Instance.StaircaseCount + Singleton<GameData>.Instance.RELAY_ENEMY_DISTANCE);
				
				RelayEnemyPlayer.GetComponent<RelayPlayerMove>().playDropAni();
			}
		}
		
		// enemyStairsCount was read before the switch, so on a catch the icon is placed for the
		// runner that was just caught.
		_updateRelayEnemyIconPosition(enemyStairsCount);
		
		// For example, a runner at stair 30 with the player at 20 and a RELAY_MAX_COUNT of 10
		// gives a lead of 10, which makes the player drop.
		if ((enemyStairsCount - Singleton<GameData>.Instance.StaircaseCount) >= Singleton<GameData>.Instance.RELAY_MAX_COUNT)
		{
			Player.GetComponent<PlayerMove>().playDropHpAction();
		}
	}
	
	/// <summary>
	/// The lead is mapped onto a 345-unit track that starts at x = -175: a lead of 0 sits at -175,
	/// and a lead of 5 out of 10 sits at 172.5 - 175 = -2.5.
	/// </summary>
	private void _updateRelayEnemyIconPosition(int enemyStairsCount)
	{
		int nowStairsCount = enemyStairsCount - Singleton<GameData>.Instance.StaircaseCount;
		float moveWdith = (((float)nowStairsCount / ((float)Singleton<GameData>.Instance.RELAY_MAX_COUNT))) * 345f;
		relayEnemyIcon.transform.localPosition = new Vector3(moveWdith - 175f, 470.0f, 0.0f); 
	}
	
	/// <summary>
	/// The limit is read from the same upgrade table as initHardMode, so the total gauge never
	/// exceeds the limit set at the start of the run.
	/// </summary>
	private void _addHardModeGaugeBar(float add)
	{
		int upgrade = Singleton<UserData>.Instance.upgradeDictionary[GameData.UPGRADE_TYPE.HARD_MODE] + 1;
		float limitGauge = Singleton<GameData>.Instance.abillityList[upgrade - 1];
		
		_nowGauge += add;
		
		if (_nowGauge >= limitGauge)
		{
			_nowGauge = limitGauge;
		}
		_updateHardModeGuage();
	}
	
	/// <summary>
	/// Returns the index of the bar that holds the top of the gauge: 2.4 gives 2, exactly 2.0 gives
	/// 1, and anything up to 1.0, including 0, gives 0.
	/// </summary>
	private int _getNowHardGuageIndex()
	{
		int index = 0;
		float gauge = _nowGauge;
		while (true)
		{
			if (gauge <= 1)
			{
				break;
			}
			else
			{
				gauge -= 1f;
				index++;
			}
		}
		return index;
	}
	
	/// <summary>
	/// Clamped at 0, so draining an empty hard-mode gauge leaves it at 0.
	/// </summary>
	private void _subHardModeGaugeBar(float sub)
	{
		_nowGauge -= sub;
		if (_nowGauge <= 0)
		{
			_nowGauge = 0f;
		}
		_updateHardModeGuage();
	}
	
	
	
	/// <summary>
	/// Changes the main bar's fill directly, with no clamping in this method; normal, dragon and
	/// fallback battle modes go through these helpers.
	/// </summary>
	private void _addGaugeBar(float add)
	{
		GuageBar.fillAmount += add;
	}
	
	private void _subGaugeBar(float sub)
	{
		GuageBar.fillAmount -= sub;
	}
	
	/// <summary>
	/// On the bonus map the gauge shows remaining bonus time instead of draining: 7 seconds left
	/// shows a fill of 0.7. When time runs out, the fill is forced to 0 and reported so PlayerMove
	/// can react.
	/// </summary>
	private void _updateNormalMode()
	{
		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			if (_bonusMaxTime <= 0f)
			{
				GuageBar.fillAmount = 0f;
				_playerMove.GetGuage(GuageBar.fillAmount);
			}
			else
			{
				GuageBar.fillAmount = _bonusMaxTime / 10.0f;
				_updateBonusTimeLabel();
				_bonusMaxTime -= Time.deltaTime;
			}
		}
		else
		{
			_subGaugeBar(GuageSpeed * Time.deltaTime);
			_playerMove.GetGuage(GuageBar.fillAmount);
		}

		// The step effect sprites are held for just over 0.05 seconds after each successful step,
		// then the normal bar and background return.
		if (_isActiveGaugeEffect)
		{
			if (_gaugeEffectTime <= 0.05f)
			{
				_gaugeEffectTime += Time.deltaTime;
			}
			else
			{
				GuageBar.spriteName = "ui_guageBar";
				GuageLayer.spriteName = "ui_guageBG";
				
				_gaugeEffectTime = 0f;
			}
		}
	}
	
	private void _initHardModeGuageEffect()
	{
		for (int i = 0; i < GuageBarList.Count; i++)
		{
			GuageBarList[i].initEffect();
		}
	}
	
	/// <summary>
	/// Drains the total gauge through _subHardModeGaugeBar so the bar display is redrawn, then
	/// reports GuageHardModeBar's fill to PlayerMove.
	/// </summary>
	public void _updateHardMode()
	{
		_subHardModeGaugeBar(GuageSpeed * Time.deltaTime);
		_playerMove.GetGuage(GuageHardModeBar.fillAmount);

		if (_isActiveGaugeEffect)
		{
			if (_gaugeEffectTime <= 0.05f)
			{
				_gaugeEffectTime += Time.deltaTime;
			}
			else
			{
				_initHardModeGuageEffect();
				
				_gaugeEffectTime = 0f;
			}
		}
	}
	
	/// <summary>
	/// Planet variant of the drain: it lowers GuagePlanetBar and restores the planet sprites after
	/// the same 0.05-second effect window.
	/// </summary>
	public void _updatePlanetMode()
	{
		GuagePlanetBar.fillAmount -= (GuageSpeed * Time.deltaTime);
		_playerMove.GetGuage(GuageBar.fillAmount);

		if (_isActiveGaugeEffect)
		{
			if (_gaugeEffectTime <= 0.05f)
			{
				_gaugeEffectTime += Time.deltaTime;
			}
			else
			{
				GuagePlanetBar.spriteName = "ui_gagebr_planetmode_on";
				GuagePlanetLayer.spriteName = "ui_gagebr_planetmode_off";
				
				_gaugeEffectTime = 0f;
			}
		}
	}
	
	/// <summary>
	/// Time attack counts timeModeStartTime up and uses _gaugeEffectTime as a throttle, so the time
	/// label is rewritten about every 0.05 seconds rather than every frame.
	/// </summary>
	private void _updateTimeAttackMode()
	{
		Singleton<GameData>.Instance.timeModeStartTime += Time.deltaTime;
		Singleton<GameData>.Instance.characterEffectDelay += Time.deltaTime;

		if (_gaugeEffectTime <= 0.05f)
		{
			_gaugeEffectTime += Time.deltaTime;
		}
		else
		{
			updateTimeMode();
			_gaugeEffectTime = 0f;
		}
	}
	
	/// <summary>
	/// Battle icons are refreshed every 0.1 seconds from the player's count and the battle enemy's
	/// stairsCount.
	/// </summary>
	private void _updateStageModeBattle()
	{
		if (_stageModeUpdateTime >= 0.1f)
		{
			StageModePanel.GetComponent<StageModeUIManager>().updateBattleIcon(Singleton<GameData>.Instance.StaircaseCount, BattleEnemyPlayer.GetComponent<BattlePlayerMove>().stairsCount);
			_stageModeUpdateTime = 0f;
		}
		
		_stageModeUpdateTime += Time.deltaTime;
	}
	
	/// <summary>
	/// Timed stages count down; at zero the time is clamped, the player is dropped and the label
	/// shows 0:00.00, and while time remains the label is refreshed about every 0.05 seconds.
	/// </summary>
	public void updateStageModeTime()
	{
		Singleton<GameData>.Instance.timeModeStartTime -= Time.deltaTime;
		Singleton<GameData>.Instance.characterEffectDelay += Time.deltaTime;
		if (Singleton<GameData>.Instance.timeModeStartTime <= 0f)
		{
			Singleton<GameData>.Instance.timeModeStartTime = 0f;
			_playerMove.playDropHpAction();
			_updateTimeMode("0", "00", "00");
		}
		else
		{
			if (_gaugeEffectTime <= 0.05f)
			{
				_gaugeEffectTime += Time.deltaTime;
			}
			else
			{
				updateTimeMode();
				_gaugeEffectTime = 0f;
			}
		}
	}
	
	/// <summary>
	/// The wave rises by a fixed _waveSpeed units each frame, not scaled by deltaTime, and the
	/// player checks its own height against the wave's y.
	/// </summary>
	private void _updateWaveMode()
	{
		Singleton<GameData>.Instance.characterEffectDelay += Time.deltaTime;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition
		= Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition + new Vector3(0f, _waveSpeed, 0f);
		
		Player.GetComponent<PlayerMove>().checkWave(Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition.y);
	}
	
	/// <summary>
	/// Megavolt alternates warnings and strikes: each expiry of voltMaxTime toggles between
	/// activeVoltWarning and reActiveVoltWarning and counts one warning. The expiry after the
	/// fourth warning plays the volt animation and switches the interval to voltEffectTime; the
	/// next expiry switches it back to voltDefaultTime.
	/// </summary>
	private void _updateMegavoltMode()
	{
		Singleton<GameData>.Instance.voltNowTime += Time.deltaTime;
		Singleton<GameData>.Instance.voltMainTime += Time.deltaTime;
		Singleton<GameData>.Instance.characterEffectDelay += Time.deltaTime;
		if (Singleton<GameData>.Instance.voltNowTime >= Singleton<GameData>.Instance.voltMaxTime)
		{
			if (Singleton<GameData>.Instance.voltWarningCount == 4)
			{
				_stageManager.playVoltAnimation();
				Singleton<GameData>.Instance.voltWarningCount = 0;
				Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltEffectTime;
				Singleton<GameData>.Instance.voltNowTime = 0f;
				Singleton<GameData>.Instance.isPlayVoltAnimation = true;
			}
			else
			{
				if (Singleton<GameData>.Instance.isPlayVoltAnimation)
				{
					Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					Singleton<GameData>.Instance.isPlayVoltAnimation = false;
				}
				if (Singleton<GameData>.Instance.isOnVoltWarning)
				{
					_stageManager.reActiveVoltWarning();
					Singleton<GameData>.Instance.isOnVoltWarning = false;
				}
				else
				{
					_stageManager.activeVoltWarning();
					Singleton<GameData>.Instance.isOnVoltWarning = true;
				}
				Singleton<GameData>.Instance.voltNowTime = 0f;
				Singleton<GameData>.Instance.voltWarningCount++;
			}
		}
	}
	
	/// <summary>
	/// Spawns or clears the extra characters the selected mode needs. The thief starts at stair 2,
	/// and relay runners are only destroyed here because they are created per step.
	/// </summary>
	private void _updateMode()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			Thief = Instantiate(ThiefPrefab) as GameObject;
			Thief.transform.parent = this.transform;
			Singleton<GameData>.Instance.thiefModeCount = 2;
			updateStartThiefPosition();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
		{
			if (PlayerEnemy != null)
			{
				_initPlayerEnemy();
				PlayerEnemy.GetComponent<PlayerEnemyMove>().playStandardAnimation();
			}
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
		{
			if (RelayEnemyPlayer != null)
			{
				Destroy(RelayEnemyPlayer);
			}
			
			if (NextRelayEnemyPlayer != null)
			{
				Destroy(NextRelayEnemyPlayer);
			}
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
		{
			GameData.StageModeInfo modeInfo = Singleton<GameData>.Instance.getStageMode(Singleton<UserData>.Instance.BattleScore);
			if (modeInfo.type == GameData.MODE_STAGE_TYPE.BATTLE)
			{
				BattleEnemyPlayer = Instantiate(BattleEnemyPrefab) as GameObject;
				BattleEnemyPlayer.transform.parent = this.transform;
				
				Vector3 pos = Player.transform.position;
				BattleEnemyPlayer.transform.position = new Vector3(pos.x + 2.3f, pos.y, pos.z);

				// The battle enemy always uses skin 0, and its pace comes from the stage info's
				// condition values and upSpeed.
				BattleEnemyPlayer.GetComponent<BattlePlayerMove>().setCharacterID(modeInfo.charID, 0, modeInfo.condition2, modeInfo.condition3, modeInfo.condition4, modeInfo.upSpeed);
				BattleEnemyPlayer.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Rebuild order: refresh the stage-mode data, destroy any thief and battle enemy so repeated
	/// calls do not duplicate them, rebuild the stage through changeMap, then spawn mode characters
	/// on the new stage.
	/// </summary>
	public void updateGameManager()
	{
		Singleton<GameData>.Instance.updateStageMode();
		
		if (Thief != null)
		{
			Destroy(Thief);
			Thief = null;
		}
		
		if (BattleEnemyPlayer != null)
		{
			Destroy(BattleEnemyPlayer);
			BattleEnemyPlayer = null;
		}
		
		changeMap(Singleton<GameData>.Instance.SelectMap);
		_updateMode();
	}
	
	/// <summary>
	/// When thiefTime passes the current interval, a new interval is drawn and the thief moves one
	/// stair. The list must hold at least one entry by then; the first ordinary step adds one,
	/// because _checkIncreaseSpeed sees stair 0, which passes the every-50 test.
	/// </summary>
	private void _updateThiefMode()
	{
		Singleton<GameData>.Instance.thiefTime += Time.deltaTime;
		Singleton<GameData>.Instance.characterEffectDelay += Time.deltaTime;
		
		if (Singleton<GameData>.Instance.thiefTime > Singleton<GameData>.Instance.thiefSpeed)
		{
			int index = 0;
			if (_thiefSpeedList.Count > 1)
			{
				// The integer overload of Random.Range excludes its upper bound, so the index runs
				// from 0 to Count-2.
				index = UnityEngine.Random.Range(0, _thiefSpeedList.Count - 1);
			}
			
			Singleton<GameData>.Instance.thiefSpeed = _thiefSpeedList[index];
			_upThief();
			Singleton<GameData>.Instance.thiefTime = 0.0f;
		}
	}
	
	/// <summary>
	/// The thief stops advancing once it is more than 10 stairs ahead of the player. A turn flag on
	/// the block it moves onto is stored in isTurnThief and applied on its next move.
	/// </summary>
	private void _upThief()
	{
		if (Singleton<GameData>.Instance.thiefModeCount - Singleton<GameData>.Instance.StaircaseCount > 10)
		{
			return;
		}
		
		Singleton<GameData>.Instance.thiefModeCount++;

		if (Singleton<GameData>.Instance.isTurnThief)
		{
			Thief.GetComponent<ThiefMove>().ThiefTurn(true);
			Singleton<GameData>.Instance.isTurnThief = false;
		}
		else
		{
			Thief.GetComponent<ThiefMove>().ThiefUp(false);
		}
		
		if (stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.thiefModeCount].turn)
		{
			Singleton<GameData>.Instance.isTurnThief = true;
		}
		_updateThiefPosition();
	}
	
	/// <summary>
	/// Puts the thief's feet on its current block, half a stair below the block centre, and records
	/// a pending turn if that block turns.
	/// </summary>
	private void _updateThiefPosition()
	{
		Vector3 pos = stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.thiefModeCount].objBlock.transform.position;
		Thief.transform.position = pos - new Vector3(0, StaircaseSize.y / 2.0f, 0);
		
		if (stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.thiefModeCount].turn)
		{
			Singleton<GameData>.Instance.isTurnThief = true;
		}
		
		Thief.transform.position = pos - new Vector3(0, StaircaseSize.y / 2.0f, 0);
	}
	
	/// <summary>
	/// Positions the thief, then faces it by mirroring the x scale when its block is not a left
	/// block.
	/// </summary>
	public void updateStartThiefPosition()
	{
		_updateThiefPosition();
		
		if (!stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.thiefModeCount].isLeft)
		{
			Thief.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
		}
		else
		{
			Thief.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}
	
	/// <summary>
	/// Runs after each step: when the player's count reaches the thief's count, the thief is caught
	/// and the up and turn buttons are hidden to end input.
	/// </summary>
	private void _updateCatchThief()
	{
		int distance = Singleton<GameData>.Instance.thiefModeCount - Singleton<GameData>.Instance.StaircaseCount;
		if (distance < 0)
		{
			distance = 0;
		}
		
		if (distance == 0)
		{
			Singleton<GameData>.Instance.isCatchThief = true;
			Thief.GetComponent<ThiefMove>().ThiefCatch();
			hideUpTurnButton();
		}
	}
	
	/// <summary>
	/// Polled from Update while the run has not started. Only input of exactly 8 characters is
	/// sent, the response handler is subscribed once through _isRegisterCouponHandler so repeat
	/// coupons do not run it twice, and touch stays off until the response arrives.
	/// </summary>
	private void _openKeyboard()
	{
		if (_keyboard.done == true)
		{
			_inputText = _keyboard.text;
			_isOpenKeyboard = false;

			if (_inputText.Length == 8)
			{
				if (!_isRegisterCouponHandler)
				{
					Singleton<RequestServer>.Instance.OnHttpRequest += HandleOnHttpRequest;
					_isRegisterCouponHandler = true;
				}
				
				Singleton<RequestServer>.Instance.requestCoupon(_inputText);
				ConnectPanel.SetActive(true);
				
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
			}
		}
	}
	
	private void _responseCouponData()
	{
	}
	
	/// <summary>
	/// Applies a JSON item bundle: characters and maps are marked owned, pets get an evolution
	/// stage, scores and win count are overwritten, and coins and gems are added. The character,
	/// pet and map arrays are read without a key check, while the other fields are applied only
	/// when present.
	/// </summary>
	private void _updateItemData(string itemData)
	{
		JsonData jData = JsonMapper.ToObject(itemData);
		Debug.Log("ITEM DATA RESPONSE = " + itemData);

		// character
		JsonData jCharData = jData["character"];
		for (int i = 0; i < jCharData.Count; i++)
		{
			GameData.CHAR_ID charID = (GameData.CHAR_ID)Convert.ToInt32(jCharData[i]["id"]);
			Singleton<UserData>.Instance.charDictionary[charID] = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_CHARACTER, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charDictionary));
		Debug.Log("ITEM DATA CHARACTER = " + jCharData.ToJson().ToString());
		
		// pet
		JsonData jPetData = jData["pet"];
		for (int i = 0; i < jPetData.Count; i++)
		{
			GameData.PET_ID petID = (GameData.PET_ID)Convert.ToInt32(jPetData[i]["id"]);
			int lv = Convert.ToInt32(jPetData[i]["level"]);
			
			GameData.PetAniInfo petInfo = Singleton<GameData>.Instance.PetPath[petID];
			
			// Level 3 and above takes the last evolution; levels 1 up to the list length take
			// entry level-1, so level 2 with [a, b, c] gives b; any other level keeps 0.
			int evolution = 0;
			if (lv >= 3)
			{
				evolution = petInfo.evolutionList[petInfo.evolutionList.Count - 1];
			}
			else if (lv >= 1 && petInfo.evolutionList.Count >= lv)
			{
				evolution = petInfo.evolutionList[lv - 1];
			}

			string petData = "1/" + evolution.ToString();
			Singleton<UserData>.Instance.petDictionary[petID] = petData;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petDictionary));
		Debug.Log("ITEM DATA PET = " + jPetData.ToJson().ToString());
		
		// map
		JsonData jMapData = jData["map"];
		for (int i = 0; i < jMapData.Count; i++)
		{
			GameData.MAP_ID mapID = (GameData.MAP_ID)Convert.ToInt32(jMapData[i]["id"]);
			Singleton<UserData>.Instance.mapDictionary[mapID] = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_MAP, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.mapDictionary));
		Debug.Log("ITEM DATA MAP = " + jMapData.ToJson().ToString());
		
		// top scores
		if (jsonDataContainsKey(jData, "best"))
		{
			int bestScore = Convert.ToInt32(jData["best"].ToString());
			Singleton<UserData>.Instance.BestScore = bestScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE, bestScore.ToString());
			Debug.Log("ITEM DATA BEST = " + bestScore.ToString());
		}
		
		if (jsonDataContainsKey(jData, "time"))
		{
			int timeScore = Convert.ToInt32(jData["time"].ToString());
			Singleton<UserData>.Instance.TimeScore = timeScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TIME_SCORE, timeScore.ToString());
			Debug.Log("ITEM DATA BEST = " + timeScore.ToString());
		}
		
		if (jsonDataContainsKey(jData, "thief"))
		{
			int thiefScore = Convert.ToInt32(jData["thief"].ToString());
			Singleton<UserData>.Instance.ThiefScore = thiefScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.THIEF_SCORE, thiefScore.ToString());
			Debug.Log("ITEM DATA THIEF = " + thiefScore.ToString());
		}
		
		if (jsonDataContainsKey(jData, "wave"))
		{
			int waveScore = Convert.ToInt32(jData["wave"].ToString());
			Singleton<UserData>.Instance.WaveScore = waveScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WAVE_SCORE, waveScore.ToString());
			Debug.Log("ITEM DATA THIEF = " + waveScore.ToString());
		}
		
		if (jsonDataContainsKey(jData, "volt"))
		{
			int voltScore = Convert.ToInt32(jData["volt"].ToString());
			Singleton<UserData>.Instance.VoltScore = voltScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VOLT_SCORE, voltScore.ToString());
			Debug.Log("ITEM DATA VOLTSCORE = " + voltScore.ToString());
		}
		
		if (jsonDataContainsKey(jData, "hard"))
		{
			int hardScore = Convert.ToInt32(jData["hard"].ToString());
			Singleton<UserData>.Instance.HardScore = hardScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.HARD_SCORE, hardScore.ToString());
			Debug.Log("ITEM DATA HARDSCORE = " + hardScore.ToString());
		}
		
		// total score
		if (jsonDataContainsKey(jData, "total"))
		{
			int totalScore = Convert.ToInt32(jData["total"].ToString());
			Singleton<UserData>.Instance.TotalScore = totalScore;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE, totalScore.ToString());
			Debug.Log("ITEM DATA TOTALSCORE = " + totalScore.ToString());
		}
		
		// coin
		if (jsonDataContainsKey(jData, "coin"))
		{
			int coin = Convert.ToInt32(jData["coin"].ToString());
			Singleton<UserData>.Instance.coinCount += coin;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());
			Debug.Log("ITEM DATA COIN = " + coin.ToString());
		}
		
		// gem
		if (jsonDataContainsKey(jData, "gem"))
		{
			int gem = Convert.ToInt32(jData["gem"].ToString());
			Singleton<UserData>.Instance.gemCount += gem;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GEM_COUNT, Singleton<UserData>.Instance.gemCount.ToString());
			Debug.Log("ITEM DATA GEM = " + gem.ToString());
		}
		
		// win count
		if (jsonDataContainsKey(jData, "pvp"))
		{
			int winCount = Convert.ToInt32(jData["pvp"].ToString());
			GPGSManager.getInstance().playerInfo.winCount = winCount;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WIN_COUNT, winCount.ToString());
			Debug.Log("ITEM DATA PVP = " + winCount.ToString());
		}
		
		// Each category was written through setData above; this call persists them together.
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Touch is re-enabled and the connect panel hidden before the response is examined, so both
	/// happen on every outcome. An empty response is treated as a network error, and error -1 means
	/// the coupon was accepted.
	/// </summary>
	private void HandleOnHttpRequest(int id, string resData)
	{
		GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
		ConnectPanel.SetActive(false);

		if (resData == string.Empty)
		{
			_showMessageBox(GameData.MESSAGE_TYPE.NETWORK_ERROR);
		}
		else
		{
			JsonData jData = JsonMapper.ToObject(resData);
			int errCode = Convert.ToInt32(jData["error"].ToString());
			if (errCode != (-1))
			{
				if (errCode == 2)
				{
					_showMessageBox(GameData.MESSAGE_TYPE.COUPON_USED);
				}
				else
				{
					_showMessageBox(GameData.MESSAGE_TYPE.COUPON_NOT_USE);
				}
			}
			else
			{
				// A non-empty itemdata string takes priority over itemtype and itemcount;
				// otherwise itemtype selects one reward.
				int itemType = Convert.ToInt32(jData["itemtype"].ToString());
				int itemCount = Convert.ToInt32(jData["itemcount"].ToString());
				string sItemData = jData["itemdata"].ToString();
				
				if (sItemData != string.Empty)
				{
					Singleton<UserData>.Instance.updateItemData(sItemData);
				}
				else
				{
					// Coins, gems and PvP tickets are added to the current totals, while total
					// score, best score, win and loss counts, the weekly item count, dragon eggs
					// and battle score are replaced by itemcount.
					if (itemType == 1)
					{
						Singleton<UserData>.Instance.coinCount += itemCount;
						Singleton<UserData>.Instance.updateCoinCount();
						GameObject.Find("main_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
					}
					else if (itemType == 2)
					{
						Singleton<UserData>.Instance.TotalScore = itemCount;
						Singleton<UserData>.Instance.updateTotalScore();
					}
					else if (itemType == 3)
					{
						Singleton<UserData>.Instance.BestScore = itemCount;
						Singleton<UserData>.Instance.updateBestScore();
					}
					else if (itemType == 10)
					{
						Singleton<UserData>.Instance.gemCount += itemCount;
						Singleton<UserData>.Instance.updateGemCount();
					}
					else if (itemType == 11)
					{
						Singleton<UserData>.Instance.initMission();
					}
					else if (itemType == 91)
					{
						getArcadeMap();
					}
					else if (itemType >= 100 && itemType < 200)
					{
						Singleton<UserData>.Instance.updatePetCount((GameData.PET_ID)(itemType - 100), itemCount);
					}
					else if (itemType == 901)
					{
						Singleton<UserData>.Instance.pvpTicketCount += itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PVP_TICKET, Singleton<UserData>.Instance.pvpTicketCount.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
						Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updatePvpTicketUI();
					}
					else if (itemType == 902)
					{
						GPGSManager.getInstance().playerInfo.winCount = itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WIN_COUNT, GPGSManager.getInstance().playerInfo.winCount.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}
					else if (itemType == 903)
					{
						GPGSManager.getInstance().playerInfo.loseCount = itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LOSE_COUNT, GPGSManager.getInstance().playerInfo.loseCount.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}
					else if (itemType == 910)
					{
						Singleton<UserData>.Instance.weeklyItemCount = itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}
					else if (itemType == 911)
					{
						Singleton<UserData>.Instance.dragonEgg = itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_EGG, Singleton<UserData>.Instance.dragonEgg.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}
					else if (itemType == 912)
					{
						Singleton<UserData>.Instance.BattleScore = itemCount;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BATTLE_SCORE, Singleton<UserData>.Instance.BattleScore.ToString());
						Singleton<SaveData>.Instance.updateSaveData();
					}
				}
				// The completion message is shown for every accepted coupon, including itemtype
				// values that match no branch.
				_showMessageBox(GameData.MESSAGE_TYPE.COUPON_COMPLETE);
			}
		}
	}
	
	/// <summary>
	/// Unlocks the arcade map and its character, shows the gift popup at the UI root's origin, and
	/// closes the settings screen behind it.
	/// </summary>
	public void getArcadeMap()
	{
		Singleton<UserData>.Instance.updateMapUnlock(GameData.MAP_ID.MAP_ARCADE, true);
		Singleton<UserData>.Instance.updateCharUnlock(GameData.CHAR_ID.CHAR_PROGAMER);
		Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_PROGAMER].isActive = true;
		
		GameObject arcade = Instantiate(giftArcadePrefab) as GameObject;
		arcade.transform.parent = Singleton<GameData>.Instance.UIMgr.transform;
		arcade.transform.localPosition = new Vector3(0f, 0f, 0f);
		arcade.transform.localScale = new Vector3(1f, 1f, 1f);
		arcade.SetActive(true);
		
		if (Singleton<GameData>.Instance.Music == true)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PopupSound.GetComponent<AudioSource>().Play();
		}
		
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().SettingUI.GetComponent<SettingManager>().onExitButtonTouch(null);
		Singleton<GameData>.Instance.isActiveArcadeRewardPopup = true;
	}
	
	/// <summary>
	/// LitJson's JsonData can be viewed as an IDictionary when it holds an object; null or
	/// non-object data gives false rather than an exception.
	/// </summary>
	private bool jsonDataContainsKey(JsonData data, string key)
	{
  		bool result = false;
  		
  		if (data == null)
    		return result;
  		
  		if (!data.IsObject)
    		return result;

		System.Collections.IDictionary dictionary = data;
		  
		if (dictionary == null)
		{
			return result;
		}
		
		if (dictionary.Contains(key))
		{
			result = true;
		}
		
		return result;
	}
	
	/// <summary>
	/// Opens the keyboard once; Update then polls it through _openKeyboard until the player
	/// finishes typing.
	/// </summary>
	public void onCouponButtonTouch()
	{
		if (!_isOpenKeyboard)
		{
			_keyboard = TouchScreenKeyboard.Open(string.Empty);
			_isOpenKeyboard = true;				
		}
	}
	
	/// <summary>
	/// A stored free elevator is used first and its flag is cleared; otherwise the coin price is
	/// charged after the dash starts, and too few coins opens the coin shop instead.
	/// </summary>
	public void onDashButtonTouch()
	{
		int maxCount = Singleton<GameData>.Instance.ELEVATOR_MAX_COUNT;
		if (Singleton<UserData>.Instance.onOffDictionary[GameData.ONOFF_ID.NEXT_ELEVATOR])
		{
			_dashMaxCount = maxCount;
			_onStartDash();
			
			Singleton<UserData>.Instance.updateOnOff(GameData.ONOFF_ID.NEXT_ELEVATOR, false, true);
		}
		else 
		{
			int nowPrice = Singleton<GameData>.Instance.gameItemInfoDic[GameData.GAME_ITEM.ELEVATOR].price;
			
			if (Singleton<UserData>.Instance.coinCount >= nowPrice)
			{
				_dashMaxCount = maxCount;
				_onStartDash();
				
				Singleton<UserData>.Instance.coinCount -= nowPrice;
				Singleton<UserData>.Instance.updateCoinCount();
				GameObject.Find("game_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
				
				AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_elevator, 0);
			}
			else
			{
				Singleton<GameData>.Instance.showCoinShop();
			}
		}
	}
	
	/// <summary>
	/// The high elevator has no free path and always costs its coin price; its step count is what
	/// _onStartDash uses to choose the high animations.
	/// </summary>
	public void onDashHighButtonTouch()
	{
		int nowPrice = Singleton<GameData>.Instance.gameItemInfoDic[GameData.GAME_ITEM.ELEVATOR_HIGH].price;
		int maxCount = Singleton<GameData>.Instance.ELEVATOR_HIGH_MAX_COUNT;

		if (Singleton<UserData>.Instance.coinCount >= nowPrice)
		{
			_dashMaxCount = maxCount;
			_onStartDash();
			
			Singleton<UserData>.Instance.coinCount -= nowPrice;
			Singleton<UserData>.Instance.updateCoinCount();
			GameObject.Find("game_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
			
			AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_elevator, 1);
		}
		else
		{
			Singleton<GameData>.Instance.showCoinShop();
		}
	}
	
	/// <summary>
	/// Each phase waits on _dashIndexTime, which Update advances after this call, and resets it on
	/// leaving. In the ON phase at most one step happens per frame and only after 0.02 seconds, so
	/// a 50-step dash takes at least one second and longer at low frame rates.
	/// </summary>
	private void _runDash()
	{
		switch (_dashIndex)
		{
			case GameMgr.DASH_INDEX.DASH_START:
				if (_dashIndexTime >= 0.3f)
				{
					Player.SetActive(false);
					Player.GetComponent<PlayerMove>().setActiveEffect(false);
					Pet.SetActive(false);
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MultipleCoin.SetActive(false);
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MultiplePetExp.SetActive(false);
					
					Singleton<GameData>.Instance.isActiveCoinBuff = false;
					_dashIndex = GameMgr.DASH_INDEX.DASH_HIDE_PLAYER;
					_dashIndexTime = 0f;
				}
				break;
				
			case GameMgr.DASH_INDEX.DASH_HIDE_PLAYER:
				if (_dashIndexTime >= 0.9f)
				{
					_completeElevatorInAnimation();
					_dashIndex = GameMgr.DASH_INDEX.DASH_COMPLETE_IN_ANI;
					_dashIndexTime = 0f;
				}
				break;
				
			case GameMgr.DASH_INDEX.DASH_COMPLETE_IN_ANI:
				if (_dashIndexTime >= 0.5f)
				{
					Elevator.SetActive(false);
					_isStartDash = true;
					_dashIndex = GameMgr.DASH_INDEX.DASH_ON;
					_dashIndexTime = 0f;
				}
				break;
				
			case GameMgr.DASH_INDEX.DASH_ON:
				if (_nowDashCount < _dashMaxCount)
				{
					if (_dashTime >= 0.02f)
					{
						// The current block's turn flag chooses between turn and up, so the
						// automatic steps follow the stage's layout.
						bool isTurn = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].turn;
						if (isTurn)
						{
							_turnCharacter();
						}
						else
						{
							_upCharacter();
						}
						
						_dashTime = 0f;
						_nowDashCount++;
					}
					
					_dashTime += Time.deltaTime;
				}
				else
				{
					// Clearing bStart stops the gauge from draining until the player's next press,
					// and the pet is placed beside the player with its step counter set to
					// StaircaseCount so the trail restarts from here.
					bStart = false;
					_isStartDash = false;
					GuageBar.spriteName = "ui_guageBar";
					GuageLayer.spriteName = "ui_guageBG";
					_gaugeEffectTime = 0f;
					
					// The pet is told to face right when the player's and pet's x scales differ.
					bool facingRight = false;
					if (_playerMove.transform.localScale.x != _petMove.transform.localScale.x)
					{
						facingRight = true;
					}
					_petMove.setPosition(_playerMove.transform.localPosition, facingRight);
					_petStairsCount = Singleton<GameData>.Instance.StaircaseCount;
					
					
					_completeStartDash();
				}
				break;
		}
	}
	
	/// <summary>
	/// Setting bStart lets Update run the dash. Callers must set _dashMaxCount first, because the
	/// high elevator is detected by comparing it with ELEVATOR_HIGH_MAX_COUNT.
	/// </summary>
	private void _onStartDash()
	{
		bStart = true;
		if (bStart)
		{
			_hideTutorial();
		}
		TurnButton.SetActive(false);
		UpButton.SetActive(false);

		_isElevatorHigh = false;
		if (_dashMaxCount == Singleton<GameData>.Instance.ELEVATOR_HIGH_MAX_COUNT)
		{
			_isElevatorHigh = true;
		}
		
		Elevator = Instantiate(ElevatorPrefab) as GameObject;
		Elevator.transform.parent = this.transform;
		
		Vector3 pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.transform.position;
		// The elevator is offset from the current block centre and pushed back one unit in depth.
		Elevator.transform.position = pos + new Vector3(0.5f, -2.5f, 1.0f);
		
		string ani = "item_elevator_in";
		if (_isElevatorHigh)
		{
			ani = "item_elevator2_in";
		}
		
		Elevator.GetComponent<tk2dSpriteAnimator>().Play(ani);
		
		if (Singleton<GameData>.Instance.Music)
		{
			GetComponent<AudioSource>().PlayOneShot(Elevator.GetComponent<UIElevator>().soundIn);
		}

		_isStartDash = true;
	}
	
	/// <summary>
	/// Shows the elevator again at the block the dash ended on and chains completeDashInAnimation
	/// to the end of its arrival animation.
	/// </summary>
	private void _completeStartDash()
	{
		Elevator.SetActive(true);
		
		Vector3 pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.transform.position;
		Elevator.transform.position = pos + new Vector3(-0.0f, -3f, 1.0f);
		
		string ani = "item_elevator_in";
		if (_isElevatorHigh)
		{
			ani = "item_elevator2_in";
		}

		Elevator.GetComponent<tk2dSpriteAnimator>().Play(ani);
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeDashInAnimation;
		
		if (Singleton<GameData>.Instance.Music)
		{
			GetComponent<AudioSource>().PlayOneShot(Elevator.GetComponent<UIElevator>().soundStop);
		}
	}
	
	/// <summary>
	/// Runs when the arrival animation ends: the coin buff is restored, multiplier badges are shown
	/// only for multipliers above 1, and the player, pet and buttons come back before the exit
	/// animation starts.
	/// </summary>
	private void completeDashInAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		Singleton<GameData>.Instance.isActiveCoinBuff = true;
		
		if (Singleton<UserData>.Instance.multipleCoin > 1)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MultipleCoin.SetActive(true);
		}
		
		if (Singleton<UserData>.Instance.multiplePet > 1)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MultiplePetExp.SetActive(true);
		}
		
		Player.SetActive(true);
		Player.GetComponent<PlayerMove>().setActiveEffect(true);
		Pet.SetActive(true);
		TurnButton.SetActive(true);
		UpButton.SetActive(true);
		
		string ani = "item_elevator_out";
		if (_isElevatorHigh)
		{
			ani = "item_elevator2_out";
		}

		Elevator.GetComponent<tk2dSpriteAnimator>().Play(ani);
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeDashOutAnimation;
		if (Singleton<GameData>.Instance.Music)
		{
			GetComponent<AudioSource>().PlayOneShot(Elevator.GetComponent<UIElevator>().soundOut);
		}
	}
	
	/// <summary>
	/// The completion callback is cleared so later animations on the elevator do not run this
	/// method again.
	/// </summary>
	private void completeDashOutAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		Elevator.SetActive(false);
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = null;
	}
	
	/// <summary>
	/// Plays the exit animation during the hide phase, which hides the player being carried away.
	/// </summary>
	private void _completeElevatorInAnimation()
	{
		string ani = "item_elevator_out";
		if (_isElevatorHigh)
		{
			ani = "item_elevator2_out";
		}
		Elevator.GetComponent<tk2dSpriteAnimator>().Play(ani);
		
		if (Singleton<GameData>.Instance.Music)
		{
			GetComponent<AudioSource>().PlayOneShot(Elevator.GetComponent<UIElevator>().soundOut);
		}
	}
	
	/// <summary>
	/// Alternative finish for the exit animation: hides the elevator, flags the dash as running and
	/// clears the callback.
	/// </summary>
	private void startOutAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		Elevator.SetActive(false);
		_isStartDash = true;
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = null;
	}
	
	/// <summary>
	/// Formats timeModeStartTime as m:ss.cc; the casts bind before % and /, so 75.5 seconds gives
	/// "1:15.50". More than 9 minutes is shown as 9:59.99.
	/// </summary>
	public void updateTimeMode()
	{
		int sec = (int)Singleton<GameData>.Instance.timeModeStartTime % 60;
		int min = (int)Singleton<GameData>.Instance.timeModeStartTime / 60;
		int mSec = (int)((Singleton<GameData>.Instance.timeModeStartTime * 100) % 100);
		
		if (min > 9)
		{
			min = 9;
			sec = 59;
			mSec = 99;
		}
		
		string sSec = sec.ToString();
		if (sec < 10)
		{
			sSec = "0" + sSec;
		}
		
		string sMsec = mSec.ToString();
		if (mSec < 10)
		{
			sMsec = "0" + sMsec;
		}
		
		_updateTimeMode(min.ToString(), sSec, sMsec);
	}
	
	/// <summary>
	/// Assembles the label text as "m:ss.cc" from parts that callers have already padded.
	/// </summary>
	private void _updateTimeMode(string min, string sec, string mSec)
	{
		string time = min.ToString() + ":" + sec + "." + mSec;
		timeModeLabel.text = time;
	}
	
	/// <summary>
	/// Messages are shown through the Android plugin.
	/// </summary>
	private void _showMessageBox(GameData.MESSAGE_TYPE messageType)
	{
		AndroidPluginManager.GetInstance().AndroidMessageBox(messageType);
	}
	
	/// <summary>
	/// Called once per successful step, before StaircaseCount is raised. The step counter is
	/// checked before it is incremented, so with _maxCount 20 the first increase comes on the 21st
	/// step and then every 20 steps.
	/// </summary>
	private void _checkIncreaseSpeed()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
		{
			if (_isCheckAddSpeed)
			{
				// Real-time starts at 0.32 with +0.04, so the 21st step gives 0.36; once the speed
				// reaches 1.1 it is set to 1.1 and the ramp stops.
				if (_nowStairsCount >= _maxCount)
				{
					if (GuageSpeed < _maxAddSpeed)
					{
						GuageSpeed += _addSpeed;
					}
					else
					{
						GuageSpeed = _maxAddSpeed;
						_isCheckAddSpeed = false;
					}
					_nowStairsCount = 0;
				}
				
				// From stair 320, _maxCount 0 passes the check on every step but adds 0, which
				// holds the speed; above 500 it grows by 0.01 every 100 steps.
				if (Singleton<GameData>.Instance.StaircaseCount > 500)
				{
					_maxCount = 100;
					_addSpeed = 0.01f;
				}
				else if (Singleton<GameData>.Instance.StaircaseCount >= 320)
				{
					_maxCount = 0;
					_addSpeed = 0f;
				}
				
				_nowStairsCount++;
			}
		}
		else
		{
			if (_isCheckAddSpeed)
			{
				// The wave ramp has no cap and never turns itself off; _addWaveSpeed drops to
				// 0.10, 0.02 and then 0.01 as the player reaches 100, 200 and 500 stairs.
				if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
				{
					if (_nowStairsCount >= _maxCount)
					{
						_waveSpeed += _addWaveSpeed;
						_nowStairsCount = 0;
					}
					
					if (Singleton<GameData>.Instance.StaircaseCount >= 500)
					{
						_addWaveSpeed = 0.01f;
						_maxCount = 100;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 200)
					{
						_addWaveSpeed = 0.02f;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 100)
					{
						_addWaveSpeed = 0.10f;
					}
				}
				else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
				{
					// At each multiple of 50 from 0 to 400 the thief's default interval is changed
					// by getThiefDecreaseSpeed and appended, which gives up to 9 intervals to draw
					// from.
					if (Singleton<GameData>.Instance.StaircaseCount <= 400 && Singleton<GameData>.Instance.StaircaseCount % 50 == 0)
					{
						Singleton<GameData>.Instance.thiefDefaultSpeed += Singleton<GameData>.Instance.getThiefDecreaseSpeed(Singleton<UserData>.Instance.ThiefScore);
						_thiefSpeedList.Add(Singleton<GameData>.Instance.thiefDefaultSpeed);
					}
				}
				else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
				{
					// The volt interval follows elapsed time in 10-second bands, from 0.47 at 10
					// seconds down to 0.2 at 100 seconds; it is checked per step, not per frame.
					// The bands at 10, 30, 50 and 70 seconds also raise voltRandomMaxStairs from 5
					// to 8.
					if (Singleton<GameData>.Instance.voltMainTime >= 100f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.2f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 90f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.23f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 80f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.26f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 70f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.29f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
						Singleton<GameData>.Instance.voltRandomMinStairs = 2;
						Singleton<GameData>.Instance.voltRandomMaxStairs = 8;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 60f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.32f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 50f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.35f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
						Singleton<GameData>.Instance.voltRandomMinStairs = 2;
						Singleton<GameData>.Instance.voltRandomMaxStairs = 7;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 40f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.38f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 30f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.41f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
						Singleton<GameData>.Instance.voltRandomMinStairs = 2;
						Singleton<GameData>.Instance.voltRandomMaxStairs = 6;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 20f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.44f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
					}
					else if (Singleton<GameData>.Instance.voltMainTime >= 10f)
					{
						Singleton<GameData>.Instance.voltDefaultTime = 0.47f;
						Singleton<GameData>.Instance.voltMaxTime = Singleton<GameData>.Instance.voltDefaultTime;
						Singleton<GameData>.Instance.voltRandomMinStairs = 2;
						Singleton<GameData>.Instance.voltRandomMaxStairs = 5;
					}
				}
				else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
				{
					// Hard mode has no speed cap; it starts from initHardMode's 0.86 and 0.06, and
					// the increase falls to 0.02, 0.01 and 0.005 at 80, 180 and 380 stairs.
					if (_nowStairsCount >= _maxCount)
					{
						GuageSpeed += _addSpeed;
						_nowStairsCount = 0;
					}
					
					
					if (Singleton<GameData>.Instance.StaircaseCount >= 380)
					{
						_addSpeed = 0.005f;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 180)
					{
						_addSpeed = 0.01f;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 80)
					{
						_addSpeed = 0.02f;
					}
				}
				else
				{
					// Normal and the remaining modes ramp like real-time with a cap, and also
					// lower the increase to 0.04 from stair 100.
					if (_nowStairsCount >= _maxCount)
					{
						if (GuageSpeed < _maxAddSpeed)
						{
							GuageSpeed += _addSpeed;
						}
						else
						{
							GuageSpeed = _maxAddSpeed;
							_isCheckAddSpeed = false;
						}
						_nowStairsCount = 0;
					}
					
					if (Singleton<GameData>.Instance.StaircaseCount > 500)
					{
						_maxCount = 100;
						_addSpeed = 0.01f;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 320)
					{
						_maxCount = 0;
						_addSpeed = 0f;
					}
					else if (Singleton<GameData>.Instance.StaircaseCount >= 100)
					{
						_addSpeed = 0.04f;
					}
				}
				
				// Counts steps in every non-real-time branch, though only the wave, hard and
				// fallback branches compare it with _maxCount.
				_nowStairsCount++;
			}
		}
	}

	/// <summary>
	/// Runs once per tutorial display: the flag is cleared here, and it covers the tutorial, the
	/// thief info, the hard upgrade panel, the battle stage info and the item background.
	/// </summary>
	private void _hideTutorial()
	{
		if (_isActiveTutorial)
		{
			Tutorial.SetActive(false);
			ThiefModeInfoPanel.SetActive(false);

			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
			{
				HardModeUpgradePanel.SetActive(false);
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
			{
				StageModePanel.GetComponent<StageModeUIManager>().stageInfoBg.SetActive(false);
			}
			
			
			_isActiveTutorial = false;
			gameItemBg.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// For set character and pet pairs outside real-time mode, the character's animation names are
	/// switched to the combined set and true is returned so the caller hides the pet. Every other
	/// pairing writes the base names back, which undoes a combination left from an earlier run,
	/// since these names live in the shared GameData.CharacterPath.
	/// </summary>
	private bool _updateCombinePet()
	{
		bool isRealModeCombinePet = false;
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
		{
			isRealModeCombinePet = true;
		}
		
		bool isCombine = false;
		
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;
		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		
		if (charID == GameData.CHAR_ID.CHAR_SANTA)
		{
			if ((petID == GameData.PET_ID.PET_RUDOLPH) && !isRealModeCombinePet)
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniLeft = "santa_left2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniRight = "santa_right2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniDrop = "santa_drop2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.sprDrop = "santa_drop_hp2";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_santa2_speed");
				
				isCombine = true;
			}
			else
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniLeft = "santa_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniRight = "santa_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.aniDrop = "santa_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SANTA].aniName.sprDrop = "santa_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_santa_speed");
			}
		}
		else if (charID == GameData.CHAR_ID.CHAR_SNOWMAN)
		{
			if ((petID == GameData.PET_ID.PET_POLARBEAR) && !isRealModeCombinePet)
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniLeft = "snowman_left2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniRight = "snowman_right2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniDrop = "snowman_drop2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.sprDrop = "snowman_drop_hp2";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_snowman2_speed");
				
				isCombine = true;
			}
			else
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniLeft = "snowman_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniRight = "snowman_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.aniDrop = "snowman_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SNOWMAN].aniName.sprDrop = "snowman_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_snowman_speed");
			}
		}
		else if (charID == GameData.CHAR_ID.CHAR_WOLFGIRL)
		{
			// Wolfgirl's skin 1 keeps its own animation entry in skinList, so it is handled
			// separately and returns before the base wolfgirl names are touched.
			int skinIndex = Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex;
			if (skinIndex == 1)
			{
				if ((petID == GameData.PET_ID.PET_WOLF) && !isRealModeCombinePet)
				{
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniLeft = "moonlightwolfgirl_left2";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniRight = "moonlightwolfgirl_right2";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniDrop = "moonlightwolfgirl_drop2";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.sprDrop = "moonlightwolfgirl_drop_hp2";
					
					Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_moonlightwolfgirl2_speed");
					isCombine = true;
				}
				else
				{
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniLeft = "moonlightwolfgirl_left";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniRight = "moonlightwolfgirl_right";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.aniDrop = "moonlightwolfgirl_drop";
					Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].skinList[skinIndex].aniName.sprDrop = "moonlightwolfgirl_drop_hp";
					
					Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_moonlightwolfgirl_speed");
				}
				
				return isCombine;
			}
			
			if ((petID == GameData.PET_ID.PET_WOLF) && !isRealModeCombinePet)
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniLeft = "wolfgirl_left2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniRight = "wolfgirl_right2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniDrop = "wolfgirl_drop2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.sprDrop = "wolfgirl_drop_hp2";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_wolfgirl2_speed");
				
				isCombine = true;
			}
			else
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniLeft = "wolfgirl_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniRight = "wolfgirl_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.aniDrop = "wolfgirl_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_WOLFGIRL].aniName.sprDrop = "wolfgirl_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_wolfgirl_speed");
			}
		}
		else if (charID == GameData.CHAR_ID.CHAR_SWORDMAN)
		{
			if ((petID == GameData.PET_ID.PET_DONKEY) && !isRealModeCombinePet)
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniLeft = "swordman_left2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniRight = "swordman_right2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniDrop = "swordman_drop2";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.sprDrop = "swordman_drop_hp2";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_swordman2_speed");
				
				isCombine = true;
			}
			else
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniLeft = "swordman_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniRight = "swordman_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.aniDrop = "swordman_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_SWORDMAN].aniName.sprDrop = "swordman_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_swordman_speed");
			}
		}
		else if (charID == GameData.CHAR_ID.CHAR_ANIMAL)
		{
			// The animal character switches to its combined animations with any pet but leaves
			// isCombine false, so its pet stays visible.
			if ((petID != GameData.PET_ID.PET_EMPTY) && !isRealModeCombinePet)
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniLeft = "animal2_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniRight = "animal2_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniDrop = "animal2_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.sprDrop = "animal2_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_animal2_speed");
			}
			else
			{
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniLeft = "animal_left";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniRight = "animal_right";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.aniDrop = "animal_drop";
				Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].aniName.sprDrop = "animal_drop_hp";
				
				Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_animal_speed");
			}
		}
		
		return isCombine;
	}
	
	/// <summary>
	/// On the first step of a run this hides a combined pet and sets bStart, which lets Update
	/// begin draining the gauge.
	/// </summary>
	private void _updateTutorial()
	{
		if (!bStart)
		{
			if (_updateCombinePet())
			{
				Pet.SetActive(false);
			}
			bStart = true;
		}
		if (_isActiveTutorial)
		{
			_hideTutorial();
		}

			
	}
	
	/// <summary>
	/// Hard mode adds to the segmented gauge and returns before the transform logic; the bonus map
	/// adds nothing, because its gauge shows the bonus timer.
	/// </summary>
	private void _updateGuage()
	{
		switch (Singleton<GameData>.Instance.SelectMode)
		{
			case GameData.MODE_ID.HARD:
				_addHardModeGaugeBar(AddGuageSpeed);
				return;
				
			default:
				if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
				{
					_addGaugeBar(AddGuageSpeed);
				}
				
				break;
		}
		
		if (_isActiveTransformPanel)
		{
			if (!_isActiveTransform)
			{
				// Ignoring decay, 34 steps fill an empty transform bar (34 × 0.03 = 1.02); the bar
				// then empties and the active bar starts full for the transformation.
				transformGauge.fillAmount += 0.03f;
				if (transformGauge.fillAmount >= 1f)
				{
					_isActiveTransform = true;
					transformGauge.fillAmount = 0f;
					transformGaugeActive.enabled = true;
					transformGaugeActive.fillAmount = 1f;
					transformGaugeOn.SetActive(true);
					
					Singleton<GameData>.Instance.updateTransformCharacter(Singleton<GameData>.Instance.SelectCharacter, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Hard mode flashes only the bar that holds the top of the gauge; other modes flash the main
	/// bar and also show the full background when PlayerMove reports a full gauge.
	/// </summary>
	private void _playGuageEffect()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			GuageBarList[_getNowHardGuageIndex()].setEffect();
		}
		else
		{
			GuageBar.spriteName = "ui_guageEffect";
			
			if (_playerMove.bFullGuage)
				GuageLayer.spriteName = "ui_guageFull";
		}
	}
	
	/// <summary>
	/// Restores the sprites that _playGuageEffect swapped, for whichever gauge layout the mode
	/// uses.
	/// </summary>
	private void _initGuageEffect()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			_initHardModeGuageEffect();
		}
		else
		{
			GuageBar.spriteName = "ui_guageBar";
			GuageLayer.spriteName = "ui_guageBG";
		}
	}
	
	/// <summary>
	/// Puts the player back next to the block at the current StaircaseCount, refills the gauge,
	/// clears Failed and turns GamePlay back on. bStart is cleared so draining waits for the next
	/// press. The up branch reads block StaircaseCount-1, so it needs at least one counted stair.
	/// </summary>
	public void reviveCharacter()
	{
		bool isTurnFailed = _playerMove.getIsTurnFailed();
		bool isUpFailed = _playerMove.getIsUpFailed();
		bool isTurnCharacter = _playerMove.getIsTurnCharacter();

		if (isTurnFailed || isUpFailed)
		{
			positionList.RemoveAt(positionList.Count - 1);
		}
		
		Vector3 pos = Vector3.zero;
		
		Singleton<GameData>.Instance.isUseRevive = true;
		
		// After a turn the player goes one stair below the next block; if the up move failed or
		// the current block turns, the player is shifted two stair widths to the right.
		if (isTurnCharacter)
		{
			pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount + 1].objBlock.transform.position - new Vector3(0, StaircaseSize.y / 2.0f, 0);
			
			Player.transform.localPosition = pos;
			Player.transform.localPosition -= new Vector3(0f, StaircaseSize.y, 0f);
			
			Debug.Log("REVIVE TURN CHARACTER");
			
			if (isUpFailed || _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].turn)
			{
				Debug.Log("REVIVE UP FAILED");
				Player.transform.localPosition += new Vector3(StaircaseSize.x * 2f, 0f, 0f);
			}
		}
		else
		{
			pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount - 1].objBlock.transform.position - new Vector3(0, StaircaseSize.y / 2.0f, 0);
			
			Player.transform.localPosition = pos;
			Player.transform.localPosition += new Vector3(0f, StaircaseSize.y, 0f);
			
			Debug.Log("REVIVE UP CHARACTER");
		}
		
		GuageBar.fillAmount = 1.0f;
		GuageBar.spriteName = "ui_guageBar";
		GuageLayer.spriteName = "ui_guageBG";
		
		Singleton<GameData>.Instance.Failed = false;
		Singleton<GameData>.Instance.GamePlay = true;
		bStart = false;
		
		showUpTurnButton();
		string aniName = string.Empty;
		GameData.CharacterAniInfo aniInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
		
		if (aniInfo.selectedSkinIndex != 0)
		{
			aniName = aniInfo.skinList[aniInfo.selectedSkinIndex].aniName.name;
		}
		else
		{
			aniName = aniInfo.aniName.name;
		}
		
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;
		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		
		// 산타와 루돌프 사용 시 드롭 모션 - 겉으로 튀어나옴
		string dropSpriteName = string.Empty;
		
		// Combined character and pet pairs use their combined drop sprite; everything else builds
		// "character_" + animation name + "_3" from the selected skin's set.
		if ((charID == GameData.CHAR_ID.CHAR_SANTA) && (petID == GameData.PET_ID.PET_RUDOLPH))
		{
			dropSpriteName = "character_santa2_3";
		}
		else if ((charID == GameData.CHAR_ID.CHAR_SNOWMAN) && (petID == GameData.PET_ID.PET_POLARBEAR))
		{
			dropSpriteName = "character_snowman2_3";
		}
		else if ((charID == GameData.CHAR_ID.CHAR_WOLFGIRL)
				 && (petID == GameData.PET_ID.PET_WOLF))
		{
			if (Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex == 1)
			{
				dropSpriteName = "character_moonlightwolfgirl2_3";
			}
			else
			{
				dropSpriteName = "character_wolfgirl2_3";
			}
		}
		else if ((charID == GameData.CHAR_ID.CHAR_SWORDMAN)
				 && (petID == GameData.PET_ID.PET_DONKEY))
		{
			dropSpriteName = "character_swordman2_3";
		}
		else
		{
			dropSpriteName = "character_" + aniName + "_3";
		}

		Player.GetComponent<tk2dSprite>().SetSprite(dropSpriteName);
		Player.GetComponent<PlayerMove>().bDrop = false;
		// A failed turn left the player facing the wrong way, so the x scale is mirrored back.
		if (isTurnFailed)
		{
			Player.transform.localScale = new Vector3(Player.transform.localScale.x * -1.0f, 1.0f, 1.0f);
		}

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().playContinueSound();
		stageObj.GetComponent<StageMgr>().playReviveEffect();
		stageObj.GetComponent<StageMgr>().hideBestObject();
		
		// Relay mode also resets PlayerMove's revive data and respawns the chased runner ahead of
		// the player.
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
		{
			Player.GetComponent<PlayerMove>().initReviveData();
			_resetRelayPlayer();
		}
	}
	
	private StageMgr _stageManager;
	/// <summary>
	/// One up step. Paused input is ignored, and a failed or missed state only clears the gauge
	/// effect. The position flag at the end is set in both cases.
	/// </summary>
	private void _upCharacter()
	{
		if (Singleton<GameData>.Instance.Pause)
		{
			return;
		}
		if (!Singleton<GameData>.Instance.Failed && !Singleton<GameData>.Instance.isMiss)
		{
			_isActiveGaugeEffect = true;
			_gaugeEffectTime = 0f;
			
			// The map scrolls faster for the first 10 stairs; on the very first press bStart is
			// still false, so the scroll speed stays 0 until _updateTutorial has run.
			if (Singleton<GameData>.Instance.StaircaseCount > 10)
			{
				_scrollingMap.speed = -fScrollSpeed;
			}
			else
			{
				_scrollingMap.speed = -0.61f;
			}
			
			if (!bStart)
			{
				_scrollingMap.speed = 0f;
			}
			
			_updateTutorial();
			
			// New blocks are generated while the player is within 20 stairs of the generated
			// height, so the StaircaseCount+1 lookup below has a block to read.
			if (_stageManager.nextHeightCount - 20 < Singleton<GameData>.Instance.StaircaseCount)
			{
				_stageManager.NextBlock();
			}
			
			// The turn flag and target come from the current block and the next one, read before
			// StaircaseCount is raised; the target is half a stair below the next block's centre.
			bool isTurn = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].turn;
			Vector3 pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount + 1].objBlock.transform.position - new Vector3(0, StaircaseSize.y / 2.0f, 0);

			// Difficulty, gauge effect and gauge gain run before the count increases, so
			// thresholds in _checkIncreaseSpeed see the stair being left.
			_checkIncreaseSpeed();
			_playGuageEffect();
			_updateGuage();
			
			Singleton<GameData>.Instance.StaircaseCount++;
			Singleton<GameData>.Instance.timeModeCount--;
			Singleton<GameData>.Instance.dragonModeCount++;
			_playerMove.CharacterUp(pos, isTurn);
			
			// 펫 올라가는 애니 처리
			if (_petStairsCount < (Singleton<GameData>.Instance.StaircaseCount - 2))
			{
				_petMove.petAnimation(positionList[Singleton<GameData>.Instance.StaircaseCount - 3].walking);
				_petMove.setPosition(positionList[Singleton<GameData>.Instance.StaircaseCount - 3].position, positionList[Singleton<GameData>.Instance.StaircaseCount - 3].isTurn);
				
				_petStairsCount++;
			}
			
			positionList.Add(new PosInfo(_playerMove.transform.localPosition, false, _playerMove.walking));
			
			_scrollingMap.MapScrollingUpdate(pos);
			
			_getCoin();
			_scoreEffect();
		}
		else
		{
			_initGuageEffect();
		}
		
		Singleton<GameData>.Instance.isUpdatePlayerPosition = true;
	}
	
	/// <summary>
	/// Same sequence as _upCharacter for a turn press, except that the scroll speed is left as it
	/// is and the recorded PosInfo is marked as a turn.
	/// </summary>
	private void _turnCharacter()
	{
		if (Singleton<GameData>.Instance.Pause)
		{
			return;
		}
		if (!Singleton<GameData>.Instance.Failed && !Singleton<GameData>.Instance.isMiss)
		{
			_isActiveGaugeEffect = true;
			_gaugeEffectTime = 0f;
			
			_updateTutorial();
			
			if (_stageManager.nextHeightCount - 20 < Singleton<GameData>.Instance.StaircaseCount)
			{
				_stageManager.NextBlock();
			}
			
			bool isTurn = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount].turn;
			
			Vector3 pos = _stageManager.listStageBlock[Singleton<GameData>.Instance.StaircaseCount + 1].objBlock.transform.position - new Vector3(0, StaircaseSize.y / 2.0f, 0);
			
			_checkIncreaseSpeed();
			_playGuageEffect();
			_updateGuage();
			
			Singleton<GameData>.Instance.StaircaseCount++;
			Singleton<GameData>.Instance.timeModeCount--;
			Singleton<GameData>.Instance.dragonModeCount++;
			_playerMove.CharacterTurn(pos, isTurn);
			
			// 펫 올라가는 애니 처리
			if (_petStairsCount < (Singleton<GameData>.Instance.StaircaseCount - 2))
			{
				_petMove.petAnimation(positionList[Singleton<GameData>.Instance.StaircaseCount - 3].walking);
				_petMove.setPosition(positionList[Singleton<GameData>.Instance.StaircaseCount - 3].position, positionList[Singleton<GameData>.Instance.StaircaseCount - 3].isTurn);
				
				_petStairsCount++;
			}
			
			
			positionList.Add(new PosInfo(_playerMove.transform.localPosition, true, _playerMove.walking));
			
			_scrollingMap.MapScrollingUpdate(pos);
			
			_getCoin();
			_scoreEffect();
		}
		else
		{
			_initGuageEffect();
		}
		
		Singleton<GameData>.Instance.isUpdatePlayerPosition = true;
	}
	
	public void onBonusUpButtonTouch()
	{
		_upCharacter();
	}
	
	/// <summary>
	/// UserData.bSwap swaps the roles of the left and right buttons.
	/// </summary>
	public void onLeftButtonTouch()
	{
		if (Singleton<UserData>.Instance.bSwap)
		{
			_upCharacter();
		}
		else
		{
			_turnCharacter();
		}
		
		TurnButton.GetComponent<ButtonAnimationManager>().touchButtonAnimation();
	}
	
	public void onLeftButtonRelease()
	{
		TurnButton.GetComponent<ButtonAnimationManager>().releaseButtonAnimation();
	}
	
	public void onRightButtonTouch()
	{
		if (Singleton<UserData>.Instance.bSwap)
		{
			_turnCharacter();
		}
		else
		{
			_upCharacter();
		}
		
		UpButton.GetComponent<ButtonAnimationManager>().touchButtonAnimation();
	}
	
	/// <summary>
	/// An elevator item takes priority over the high elevator, and its coin cost is charged inside
	/// the dash handlers. Gem items are summed and charged in one deduction. Returns true when an
	/// elevator dash was started.
	/// </summary>
	private bool _checkUseGameItem()
	{
		int coinPrice = 0;
		int gemPrice = 0;
		
		bool isUseCoin = false;
		if (Singleton<GameData>.Instance.useGameItemList.Contains(GameData.GAME_ITEM.ELEVATOR))
		{
			onDashButtonTouch();
			isUseCoin = true;
		}
		else if (Singleton<GameData>.Instance.useGameItemList.Contains(GameData.GAME_ITEM.ELEVATOR_HIGH))
		{
			onDashHighButtonTouch();
			isUseCoin = true;
		}
		
		if (Singleton<GameData>.Instance.useGameItemList.Contains(GameData.GAME_ITEM.ADD_GAUGE))
		{
			gemPrice += Singleton<GameData>.Instance.gameItemInfoDic[GameData.GAME_ITEM.ADD_GAUGE].price;
		}
		
		if (Singleton<GameData>.Instance.useGameItemList.Contains(GameData.GAME_ITEM.PET_EXP))
		{
			gemPrice += Singleton<GameData>.Instance.gameItemInfoDic[GameData.GAME_ITEM.PET_EXP].price;
		}
		
		if (coinPrice != 0)
		{
			Singleton<UserData>.Instance.coinCount -= coinPrice;
			Singleton<UserData>.Instance.updateCoinCount();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		}
		
		if (gemPrice != 0)
		{
			Singleton<UserData>.Instance.gemCount -= gemPrice;
			Singleton<UserData>.Instance.updateGemCount();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		}
		
		return isUseCoin;
	}
	
	public void onRightButtonRelease()
	{
		UpButton.GetComponent<ButtonAnimationManager>().releaseButtonAnimation();
	}
	
	/// <summary>
	/// Chooses the score label for the map or mode: coins on the bonus map, remaining stairs in
	/// time attack, dragon and battle, the runner number in relay, and the stair count otherwise.
	/// </summary>
	private void _scoreEffect()
	{
		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			guiCount.text = Singleton<GameData>.Instance.bonusInfo.coinCount.ToString();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			guiCount.text = Singleton<GameData>.Instance.timeModeCount.ToString();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			_updateCatchThief();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			guiCount.text = Singleton<GameData>.Instance.StaircaseCount.ToString();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
		{
			updateRelayMode();
			
			guiCount.text = (Singleton<GameData>.Instance.relayModeCount + 1).ToString();
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
		{
			int nowStairs = Singleton<GameData>.Instance.dragonModeMaxCount - Singleton<GameData>.Instance.dragonModeCount;
			guiCount.text = nowStairs.ToString();
			
			// When the dragon count reaches its target, the egg index goes up, the count restarts
			// at 0 and the next target comes from getDragonEggStairs.
			if (Singleton<GameData>.Instance.dragonModeCount == Singleton<GameData>.Instance.dragonModeMaxCount)
			{
				Singleton<GameData>.Instance.dragonModeIndex++;
				Singleton<GameData>.Instance.dragonModeCount = 0;
				Singleton<GameData>.Instance.dragonModeMaxCount = Singleton<GameData>.Instance.getDragonEggStairs(Singleton<GameData>.Instance.dragonModeIndex);
			}
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
		{
			int nowStairs = Singleton<GameData>.Instance.stageCondition - Singleton<GameData>.Instance.StaircaseCount;
			guiCount.text = nowStairs.ToString();
		}
		else
		{
			guiCount.text = Singleton<GameData>.Instance.StaircaseCount.ToString();
		}
		
		// score new
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
		{
			// The new-record badge needs at least 100 stairs (50 in hard mode) and a count above
			// the stored best for that mode; the bonus map is excluded.
			if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
			{
				if (Singleton<GameData>.Instance.StaircaseCount >= 100 && Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.BestScore)
				{
					if (!_isActiveScoreNew)
					{
						GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = true;
						_isActiveScoreNew = false;
					}
				}
			}
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
			{
				if (Singleton<GameData>.Instance.StaircaseCount >= 50 && Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.HardScore)
				{
					if (!_isActiveScoreNew)
					{
						GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = true;
						_isActiveScoreNew = false;
					}
				}
			}
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
		{
			if (Singleton<GameData>.Instance.StaircaseCount >= 100 && Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.WaveScore)
			{
				if (!_isActiveScoreNew)
				{
					GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = true;
					_isActiveScoreNew = false;
				}
			}
			
			// Each wave-mode step pushes the wave down 20 units while it is above -550, balancing
			// the per-frame rise in _updateWaveMode.
			if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition.y > -550f)
			{
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.transform.localPosition
				+ new Vector3(0f, -20f, 0f);
			}
			
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			if (Singleton<GameData>.Instance.StaircaseCount >= 100 && Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.VoltScore)
			{
				if (!_isActiveScoreNew)
				{
					GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = true;
					_isActiveScoreNew = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Coins are collected through StageMgr only while the run has not failed.
	/// </summary>
	private void _getCoin()
	{
		if (Singleton<GameData>.Instance.Failed == false)
		{
			stageObj.GetComponent<StageMgr>().getCoin();
		}
	}
	
	// set unity ads bonus
	public void onShowBonusAdColonyVideo()
	{
		// Marks the next rewarded video as a bonus video before showing it, and sends an analytics
		// event.
		Singleton<GameData>.Instance.isShowAdColonyRechallenge = false;
		
		Singleton<GameData>.Instance.videoType = GameData.VIDEO_TYPE.bonus;
		Singleton<UserData>.Instance.showUnityAds();
		
		AnalyticsEventManager.getInstance().sendShowVideoAd(GameData.VIDEO_TYPE.bonus);
	}

	/// <summary>
	/// Leaving the bonus map restores the map and mode saved by onBonusButtonTouch before Start
	/// runs, so updateGameManager rebuilds the previous map. Player, pet and elevator are destroyed
	/// and then rebuilt by Start.
	/// </summary>
	public void onResetButtonTouch()
	{
		bStart = false;
		_isActiveGaugeEffect = false;
		_gaugeEffectTime = 0f;
		_isCheckAddSpeed = true;

		_initGuageEffect();
		TestBG.GetComponent<ScrollingMap>().Reset();
		
		Singleton<GameData>.Instance.StaircaseCount = 0;
		
		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			Singleton<GameData>.Instance.SelectMap = Singleton<GameData>.Instance.SelectPreviousMap;
			Singleton<GameData>.Instance.SelectMode = Singleton<GameData>.Instance.SelectPreviousMode;
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().playBGM();
			
			GameObject.Find("Camera").GetComponent<UICamera>().allowMultiTouch = true;
		}
		
		Destroy(Player);
		Destroy(Pet);
		Destroy(Elevator);
		
		Start();
	}
	
	public void onPlayButtonTouch()
	{
		_readyGamePlay();
	}
	
	/// <summary>
	/// Charges the dragon-mode coin price and shows the game controls; too few coins opens the coin
	/// shop instead.
	/// </summary>
	public void onPlayDragonModeButtonTouch()
	{
		if (Singleton<UserData>.Instance.coinCount >= Singleton<GameData>.Instance.DRAGON_MODE_PRICE)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
			Singleton<UserData>.Instance.coinCount -= Singleton<GameData>.Instance.DRAGON_MODE_PRICE;
			Singleton<UserData>.Instance.updateCoinCount();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().gameBottom.SetActive(true);
			DragonModePanel.SetActive(false);
			
			AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_dragon_mode, 0);
		}
		else
		{
			Singleton<GameData>.Instance.showCoinShop();
		}
	}
	
	public void onPlayDragonModeButtonOffTouch()
	{
	}
	
	public void onSelectDragonModeHomeButtonTouch()
	{
		onHomeButtonTouch();
	}
	
	/// <summary>
	/// Switches the UI to the in-game scene and gives PlayerMove the selected character before
	/// starting its speed effect animation.
	/// </summary>
	private void _readyGamePlay()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_GAMEING;
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;
		Player.GetComponent<PlayerMove>().setNowCharacter(charID);
		Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play(Player.GetComponent<PlayerMove>().charAniName.speedEffectName);
	}
	
	public void onGemBgButtonTouch()
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().updateGemShop();
	}
	
	public void onCoinBgButtonTouch()
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.GetComponent<CoinShopManager>().updateCoinShop();
		
		Singleton<GameData>.Instance.isActiveCoinShop = true;
	}
	
	/// <summary>
	/// Closes the reward popup flag and shows a rewarded video tagged for the result popup.
	/// </summary>
	private void onRewardYesTouch()
	{
		Singleton<GameData>.Instance.isActiveRewardPopup = false;
		Singleton<UserData>.Instance.showUnityAds();
		
		AnalyticsEventManager.getInstance().sendShowVideoAd(GameData.VIDEO_TYPE.result_popup);
	}
	
	public void onRewardNoTouch()
	{
		Singleton<GameData>.Instance.isActiveRewardPopup = false;
		Singleton<GameData>.Instance.unityAdsMax = 999;
		
		GameObject.Find("RewardPanel").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("RewardPanel").transform.localScale = new Vector3(0f, 0f, 1f);
		GameObject.Find("RewardPopup").SetActive(false);
	}

	/// <summary>
	/// Replaces the stage and resets StaircaseSize and StaircaseCount, but leaves the player and
	/// pet where they are; callers reposition them or rebuild through Start.
	/// </summary>
	public void changeMap(GameData.MAP_ID mapID)
	{
		_removeStage();
		
		stageObj = Instantiate(StagePrefab) as GameObject;
		stageObj.transform.parent = this.transform;
		_stageManager = stageObj.GetComponent<StageMgr>();
		
		Debug.Log("CHANGE MAP = " + mapID.ToString());
		Singleton<GameData>.Instance.StaircaseCount = 0;
		StaircaseSize = new Vector2(stageObj.GetComponent<StageMgr>().fWidth, 
									stageObj.GetComponent<StageMgr>().fHeight);
		stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.GetComponent<BlockManager>().setIsActive(false);
		
		_scrollingMap.initScrollingMap(mapID);
	}
	
	/// <summary>
	/// Waits fTime seconds, summed from deltaTime once per fixed update, then restores the named
	/// label's colour and hides coinOn if the label still exists. Touch is re-enabled either way.
	/// </summary>
	private System.Collections.IEnumerator NeedCoinAction(float fTime, string name, GameObject coinOn)
	{
		float nowTime = 0f;
		while (true)
		{
			if (nowTime >= fTime)
			{
				if (GameObject.Find(name) != null)
				{
					GameObject.Find(name).GetComponent<UILabel>().color = Color.white;
					GameObject.Find(name).GetComponent<TweenColor>().enabled = false;
					coinOn.SetActive(false);
				}
					
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				break;
			}
			else
			{
				nowTime += Time.deltaTime;
			}
			
			yield return new WaitForFixedUpdate();
		}
	}
	
	private void onRewardPanelTouch()
	{
	}

	/// <summary>
	/// Marks the review popup as handled through the icon flags, then opens the review page.
	/// </summary>
	public void onReviewYesTouch()
	{
		Singleton<GameData>.Instance.isActiveReviewPopup = false;
		
		GameObject.Find("ReviewPanel").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("ReviewPanel").transform.localScale = new Vector3(0f, 0f, 1f);
		GameObject.Find("ReviewPopup").SetActive(false);
		
		Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.REVIEW_POPUP, true);
		onReviewButtonTouch();
	}
	
	public void onReviewNoTouch()
	{
		Singleton<GameData>.Instance.isActiveReviewPopup = false;
		
		GameObject.Find("ReviewPanel").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("ReviewPanel").transform.localScale = new Vector3(0f, 0f, 1f);
		GameObject.Find("ReviewPopup").SetActive(false);
	}

	/// <summary>
	/// Flushes save data before switching the UI back to the start screen.
	/// </summary>
	public void onExitButtonTouch()
	{
		Singleton<SaveData>.Instance.updateSaveData();
		
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}
	
	/// <summary>
	/// StageMgr removes its own blocks before the stage object is destroyed; clearing the field
	/// makes a second call do nothing.
	/// </summary>
	private void _removeStage()
	{
		if (stageObj != null)
		{
			stageObj.GetComponent<StageMgr>().removeStage();
			Destroy(stageObj);
			stageObj = null;
		}
	}
	
	/// <summary>
	/// The mode is stored before the stage is rebuilt, because _initGuageSpeed reads
	/// UserData.gameMode.
	/// </summary>
	private void onNormalButtonTouch()
	{
		Singleton<UserData>.Instance.gameMode = GameData.MODE_ID.NORMAL;
		updateGameModeButton();
		
		_removeStage();
		stageObj = Instantiate(StagePrefab) as GameObject;
		stageObj.transform.parent = this.transform;
		_stageManager = stageObj.GetComponent<StageMgr>();
		
		Singleton<GameData>.Instance.StaircaseCount = 0;
		StaircaseSize = new Vector2(stageObj.GetComponent<StageMgr>().fWidth, 
									stageObj.GetComponent<StageMgr>().fHeight);
		stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.GetComponent<BlockManager>().setIsActive(false);
		
		_initGuageSpeed();
	}

	private void onHardButtonTouch()
	{
		Singleton<UserData>.Instance.gameMode = GameData.MODE_ID.HARD;
		updateGameModeButton();
		
		_removeStage();
		stageObj = Instantiate(StagePrefab) as GameObject;
		stageObj.transform.parent = this.transform;
		_stageManager = stageObj.GetComponent<StageMgr>();
		
		Singleton<GameData>.Instance.StaircaseCount = 0;
		StaircaseSize = new Vector2(stageObj.GetComponent<StageMgr>().fWidth, 
									stageObj.GetComponent<StageMgr>().fHeight);
		stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].objBlock.GetComponent<BlockManager>().setIsActive(false);
		
		
		_initGuageSpeed();
	}
	
	/// <summary>
	/// Time attack and real-time drain at 0.5 per second and every other mode at 0.12, so a
	/// half-full gauge lasts about 4 seconds without steps in normal play.
	/// </summary>
	private void _initGuageSpeed()
	{
		if (Singleton<UserData>.Instance.gameMode == GameData.MODE_ID.TIME_ATTACK)
		{
			GuageSpeed = 0.5f;
		}
		else if (Singleton<UserData>.Instance.gameMode == GameData.MODE_ID.REALTIME)
		{
			GuageSpeed = 0.5f;
		}
		else
		{
			GuageSpeed = 0.12f;
		}
	}
	
	public void updateGameModeButton()
	{
		if (Singleton<UserData>.Instance.gameMode == GameData.MODE_ID.NORMAL)
		{
			NormalButtonOn.SetActive(true);
			HardButtonOn.SetActive(false);
		}
		else
		{
			NormalButtonOn.SetActive(false);
			HardButtonOn.SetActive(true);
		}
	}

	/// <summary>
	/// Setting Time.timeScale to 0 makes deltaTime 0, so every timer in this class that sums
	/// deltaTime stops; a run that has already failed cannot be paused.
	/// </summary>
	public void onPauseButtonTouch()
	{
		if (!Singleton<GameData>.Instance.Failed)
		{
			Time.timeScale = 0f;
			Singleton<GameData>.Instance.Pause = true;
			
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PAUSE;
		}
	}

	public void onResumeButtonTouch()
	{
		Time.timeScale = 1f;
		Singleton<GameData>.Instance.Pause = false;
		
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_GAMEING;
	}

	/// <summary>
	/// Time scale is restored before the reset so the rebuilt run does not start frozen.
	/// </summary>
	public void onHomeButtonTouch()
	{
		Time.timeScale = 1f;
		
		onResetButtonTouch();
		
		Singleton<GameData>.Instance.Pause = false;
		Singleton<GameData>.Instance.GamePlay = false;
		
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}
	
	/// <summary>
	/// Time attack reports centiseconds, so 42.5 seconds gives 4250; thief reports the stored thief
	/// score minus one, and hard, battle and dragon modes return an empty string.
	/// </summary>
	public string StringRanking()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			int timeScore = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100);
			return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, timeScore);
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
		{
			return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, Singleton<GameData>.Instance.Score);
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, Singleton<UserData>.Instance.ThiefScore - 1);
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, Singleton<UserData>.Instance.VoltScore);
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			return string.Empty;
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
		{
			return string.Empty;
		}
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
		{
			return string.Empty;
		}
		
		string medalIcon = string.Empty;
		GameData.MEDAL_TYPE medalID = Singleton<GameData>.Instance.getMedalType(Singleton<GameData>.Instance.Score);
		
		if (Singleton<GameData>.Instance.Score == 0)
		{
			medalIcon = "medal_non";
		}
		else if (medalID == GameData.MEDAL_TYPE.BRONZE)
		{
			medalIcon = "medal_bronze";
		}
		else if (medalID == GameData.MEDAL_TYPE.SILVER)
		{
			medalIcon = "medal_sliver";
		}
		else if (medalID == GameData.MEDAL_TYPE.GOLD)
		{
			medalIcon = "medal_gold";
		}
		else if (medalID == GameData.MEDAL_TYPE.DIAMOND)
		{
			medalIcon = "medal_diamond";
		}
		else if (medalID == GameData.MEDAL_TYPE.RAINBOW)
		{
			medalIcon = "medal_rainbow";
		}
		
		return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, Singleton<GameData>.Instance.Score);
	}

	public void onShareButtonTouch()
	{
		AndroidPluginManager.GetInstance().AndroidPluginShare(Singleton<LanguageMgr>.Instance.GetShareMessage(), Singleton<LanguageMgr>.Instance.ShareImageNumber);
		Debug.Log(Singleton<LanguageMgr>.Instance.GetShareMessage());
	}
	
	public void onReviewButtonTouch()
	{
		AndroidPluginManager.GetInstance().AndroidPluginReview();
	}
	
	/// <summary>
	/// On pause, the game pauses itself only during play, outside a quick match, loading or the
	/// tutorial popup. On resume, an active quick match is ended by marking this player as having
	/// left and disconnecting.
	/// </summary>
	private void OnApplicationPause(bool pause)
	{
		if (pause == true)
		{
			if (!GPGSManager.getInstance().isStartQuickMatch && Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_GAMEING)
    	    {
    	    	if (!Singleton<GameData>.Instance.isLoading && !Singleton<GameData>.Instance.isActiveTutorialPopup)
    	    	{
					onPauseButtonTouch();
    	    	}
			}
		}
		else
		{
			if (GPGSManager.getInstance().isStartQuickMatch)
			{
				GPGSManager.getInstance().isLeftPlayer = true;
				GPGSManager.getInstance().DisconnectPlayer();
			}
			AndroidPluginManager.GetInstance().AndroidUpdateProvidedPet();
		}
	}
	
	/// <summary>
	/// An empty daily list is always rebuilt. Otherwise the list is rebuilt only if the daily
	/// reward was claimed, either on the first check after the update flag was cleared or when the
	/// stored completion day differs from today.
	/// </summary>
	void _updateDailyMission()
	{
		int nowDay = Singleton<GameData>.Instance.getNowDay();
		if (Singleton<UserData>.Instance.dailyMissionDataList.Count == 0)
		{
			Singleton<GameData>.Instance.initDailyMission(nowDay);
		}
		else 
		{
			if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPDATE_DAILY_MISSION])
			{
				if (Singleton<UserData>.Instance.isGetDailyMissionReward)
				{
					Singleton<GameData>.Instance.initDailyMission(nowDay);
				}
				Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.IS_UPDATE_DAILY_MISSION, true);
			}
			else if (Singleton<UserData>.Instance.missionDailyCompleteDate != nowDay)
			{
				if (Singleton<UserData>.Instance.isGetDailyMissionReward)
				{
					Singleton<GameData>.Instance.initDailyMission(nowDay);
				}
			}
		}
	}
	void onTutorialTouch()
	{
		Tutorial.SetActive(false);
	}
	
	public void onCloseInfoPopup()
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().InfoPanel.SetActive(false);
	}
	
	/// <summary>
	/// Records when and how often a rewarded video was shown, saves the count, hides the result
	/// screen's video button and then shows the video.
	/// </summary>
	private void onShowUnityAdsButton()
	{
		Singleton<GameData>.Instance.nVideoCount = -1;
		Singleton<GameData>.Instance.startTimeUnityAds = Time.time;
		Singleton<GameData>.Instance.startTimeVideoAds = Time.time;
      	Singleton<UserData>.Instance.showVideoCount++;
      	
      	Debug.Log("REWARDED VIDEO SHOW");
      	Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SHOW_VIDEO_COUNT, Singleton<UserData>.Instance.showVideoCount.ToString());
      	Singleton<SaveData>.Instance.updateSaveData();
      	
      	Singleton<GameData>.Instance.videoType = GameData.VIDEO_TYPE.result_popup;
      	
      	Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().OverUI.GetComponent<ResultPopupManager>().hideUnityAdsButton();
      	onRewardYesTouch();
	}
	
	public void onPopupButtonTouch()
	{
		GameObject.Find("UnLookPopup").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("UnLookPopup").transform.localScale = new Vector3(0f, 0f, 1f);
		GameObject.Find("CharacterPopup").SetActive(false);
	}
	
	/// <summary>
	/// Saves the current map and mode so onResetButtonTouch can restore them, clears every bonus
	/// flag, fills the gauge and restarts the 10-second bonus timer before readying play.
	/// </summary>
	public void onBonusButtonTouch()
	{
		Singleton<GameData>.Instance.SelectPreviousMap = Singleton<GameData>.Instance.SelectMap;
		Singleton<GameData>.Instance.SelectMap = GameData.MAP_ID.MAP_BONUS;
		Singleton<GameData>.Instance.SelectPreviousMode = Singleton<GameData>.Instance.SelectMode;
		Singleton<GameData>.Instance.SelectMode = GameData.MODE_ID.NORMAL;
		updateGameManager();
		
		foreach (GameData.BONUS_TYPE bonusType in System.Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			Singleton<UserData>.Instance.bonusDictionary[bonusType] = false;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_ITEM, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.bonusDictionary));
		Singleton<SaveData>.Instance.updateSaveData();
		
		GuageBar.fillAmount = 1.0f;
		
		_bonusMaxTime = 10f;
		Singleton<GameData>.Instance.bonusInfo.coinCount = 0;
		
		changeMap(Singleton<GameData>.Instance.SelectMap);
		onPlayButtonTouch();
	}
	
	public void onOpenInvitePopupButtonTouch()
	{
		isOpenInvitePopup = true;
		invitePopup.SetActive(true);
		invitePopup.GetComponent<InviteManager>().openInvite();
	}
	
	public void onOpenInviteInsertCodeButtonTouch()
	{
		invitePopup.SetActive(true);
		invitePopup.GetComponent<InviteManager>().openInsertCode();
	}
	
	public void onMapShopButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_MAP_SHOP;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MapShopUI.GetComponent<MapShopManager>().initMapShop();
	}
	
	public void onMapShopButtonLockTouch()
	{
		_activeLockPopup(PopupLockManager.POPUP_LOCK_TYPE.MAP);
	}
	
	private void onShopButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().initCharacterShop();
	} 
	
	public void onSettingButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SETTING;
	}
	
	public void onPetShopButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().initPetShop();
	}
	
	private void onRankingButtonTouch()
	{
		GameCenter.ShowLeaderboardUI();
	}
	
	/// <summary>
	/// Opens daily missions until the daily reward is claimed, then weekly missions until every
	/// weekly reward is claimed, then level missions; an empty weekly list counts as all claimed.
	/// </summary>
	private void onMissionButtonTouch()
	{
		if (!Singleton<GameData>.Instance.isActiveMission)
		{
			return;
		}
		
		GameData.MAIN_MISSION_TYPE type = GameData.MAIN_MISSION_TYPE.DAILY;
		
		if (Singleton<UserData>.Instance.isGetDailyMissionReward)
		{
			bool isWeeklyMission = true;
			List<UserData.WeeklyMissionData> dataList = Singleton<UserData>.Instance.getWeeklyMissionData();
			for (int i = 0; i < dataList.Count; i++)
			{
				if (!dataList[i].isGetReward)
				{
					isWeeklyMission = false;
				}
			}
			
			if (isWeeklyMission)
			{
				type = GameData.MAIN_MISSION_TYPE.LEVEL;
			}
			else
			{
				type = GameData.MAIN_MISSION_TYPE.WEEKLY;
			}
		}
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().updateMissionPopup(type);
	}
	
	/// <summary>
	/// Does nothing without a network; otherwise it opens matchmaking when logged in, or starts a
	/// login that continues to PvP.
	/// </summary>
	public void onPlayRealTimeButtonTouch()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return;
		}
		
		if (GPGSManager.getInstance().isLoginGPGS)
		{
			matchPanel.SetActive(true);
			matchPanel.GetComponent<MatchPopup>().updateMatchPopup();
		}
		else
		{
			GPGSManager.getInstance().tryGameServiceLogin(GPGSManager.NEXT_EXCUTE.PVP);
		}
	}
	
	public void onShowGachaPopup()
	{
		AnalyticsEventManager.getInstance().sendTouchCount(GameData.ANALYTICS_TOUCH_TYPE.gacha);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.GetComponent<GachaPopupManager>().initGachaPopup();
	}
	
	public void onShowGachaPopupLock()
	{
		_activeLockPopup(PopupLockManager.POPUP_LOCK_TYPE.GACHA);
	}
	
	public void onAchievementButtonTouch()
	{
		GPGSManager.getInstance().showAchievementUI();
	}
	
	public void onSelectModeButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SELECT_MODE;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().SelectModeUI.GetComponent<SelectModeManager>().initSelectMode();
	}
	
	public void onSelectModeButtonLockTouch()
	{
		_activeLockPopup(PopupLockManager.POPUP_LOCK_TYPE.MODE);
	}
	
	/// <summary>
	/// Opens the lock popup for the given feature and records that it is showing in GameData.
	/// </summary>
	private void _activeLockPopup(PopupLockManager.POPUP_LOCK_TYPE type)
	{
		UIPopupLockPanel.SetActive(true);
		UIPopupLockPanel.GetComponent<PopupLockManager>().initPopup(type);
		Singleton<GameData>.Instance.isActiveLockPopup = true;
	}
	
	/// <summary>
	/// Passes the screenshot captured by ShareScreenshot to the popup, so the capture must finish
	/// first; closing the popup ends play and moves to the over screen.
	/// </summary>
	public void openSharePopup()
	{
		sharePopup.SetActive(true);
		sharePopup.GetComponent<SharePopupManager>().initSharePopup(_screenShot, Singleton<GameData>.Instance.StaircaseCount, _closeSharePopup);
	}
	
	private void _closeSharePopup()
	{
		Singleton<GameData>.Instance.GamePlay = false;
		
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_OVER;
	}
	
	/// <summary>
	/// Stops a second capture from starting while one is waiting for the end of the frame.
	/// </summary>
	private bool isProcessing = false;
	private Texture2D _screenShot;
	
	public void shareImage()
	{
		if (!isProcessing)
		{
			StartCoroutine(ShareScreenshot());
		}
	}
	
	/// <summary>
	/// The share UI is shown first, and the capture starts after a short delay so the frame being
	/// read already contains it.
	/// </summary>
	public void showSharePopup()
	{
		Singleton<GameData>.Instance.showShareUI();
		
		StartCoroutine(_sharePicture());
	}
	
	/// <summary>
	/// Waits at least 0.1 seconds, summed from deltaTime per fixed update, before starting the
	/// capture.
	/// </summary>
	private System.Collections.IEnumerator _sharePicture()
	{
		float nowTime = 0f;
		while (true)
		{
			if (nowTime >= 0.1f)
			{
				shareImage();
				break;
			}
			else
			{
				nowTime += Time.deltaTime;
			}
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// ReadPixels needs a fully rendered frame, hence the wait for the end of the frame. The height
	/// is scaled to equal the width, so a 1080 by 1920 screen gives a 1080 by 1080 capture read
	/// from y = 420, which centres it vertically.
	/// </summary>
	public IEnumerator ShareScreenshot()
	{
		// 팝업을 열면 GameMgr에 스크린샷 이미지를 전달해줌
		
		isProcessing = true;
		
		yield return new WaitForEndOfFrame();
		
		Debug.Log("SCREEN WIDTH = " + Screen.width + "   HEIGHE = " + Screen.height);
		
		float width = Screen.width;
		float height = Screen.height;
		
		height *= (width / height);
		
		int startPosY = (int)(Screen.height - height);
		
		Debug.Log("SCREEN SHOT START POSITION Y = " + startPosY + "   WIDTH = " + width + "   HEIGHE = " + height);
		
		Texture2D screenTexture = new Texture2D((int)width, (int)height, TextureFormat.RGB24, false);
		screenTexture.ReadPixels(new Rect(0, (int)(startPosY * 0.5f), width, height), 0, 0);
		screenTexture.Apply();
		
		
		_screenShot = screenTexture;
		Singleton<GameData>.Instance.showGameTopUI();
		isProcessing = false;
	}
}
