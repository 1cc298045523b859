/*
 * Drives a computer-controlled rival that climbs the stage's staircase on a timer. setCharacterID
 * stores the timing values and animation names, then startRelayPlayer builds the effect objects
 * and starts the first idle clip. Each Update adds frame time to _nowTime, and once it reaches
 * _updateTime + _addSpeed, upEnemyCharacter moves the character onto the next block. The stair
 * count then rises, _checkTimeAttackFinish can end a battle at the target count, and
 * _checkPlayerDistance retunes the interval. The drop and finish coroutines share the fTime field
 * and end in _completeDropAction, which marks the character dropped and opens the result popup.
 */
using UnityEngine;
using System.Collections;

public class BattlePlayerMove : MonoBehaviour {

	public tk2dSpriteAnimator anim;
	public tk2dSpriteAnimator animEffectSpeed;			// 캐릭터 스피드에 따라 발생하는 이펙트
	Transform _playerTransform;
	float fGuage;									// PlayerGuage
	public bool walking; 							// 오른쪽으로 이동하는지
	/// <summary>
	/// Elapsed-time counter shared by playAnimationDelay and the drop and finish coroutines.
	/// playAnimationDelay leaves it at its last value, and the others reset it to 0 only when they
	/// finish, so a later coroutine starts from whatever value an earlier one left.
	/// </summary>
	float fTime;
	public GameObject TargetCam; 					// 이동시킬 대상 Object
	public AudioClip PointSound;
	public AudioClip DropSound;
	public AudioClip WaveSound;
	public AudioClip VoltSound;

	// moveEffect object
	public GameObject SpeedEffectPrefab;
	public GameObject MoveEffectPrefab;
	public GameObject TrunEffectPrefab;	
	public GameObject SpeedEffect;
	int _moveEffectIndex = 0;		// index to the last moveEffect
	int _turnEffectIndex = 0;		// index to the last turnEffect
	bool _isActiveEffect = true;				// whether using moveEffect or not
	bool _isUpdateFlipX = false;		// update stairs filpX
	/// <summary>
	/// Three effect objects in each array, created in startRelayPlayer without a parent and
	/// destroyed in OnDestroy.
	/// </summary>
	GameObject[] _moveEffectList;	// move Effect
	GameObject[] _turnEffectList;	// turn Effect

	public bool bFullGuage = false;
	public bool bDrop = false;
	
	// TimeAttack check
	int _decreaseUpdateCount = 0;
	float _decreaseUpdateTime = 0f;

	string _turnAniName = string.Empty;
	string _moveAniName = string.Empty;

	GameData.CHAR_ID _charID;
	int _skinIndex;

	// charater animation name for playing animation
	GameData.CharacterAniName _charAniName;					
	GameData.CharacterAniInfo _charInfo;

	/// <summary>
	/// Set through updateStairsCount or raised by _updateStairsProcess; the stepping in Update is
	/// driven by _nowStairsCount instead.
	/// </summary>
	int _updateStairsCount;			// update stairs 
	int _nowStairsCount;			// now stairs count	
	/// <summary>
	/// _updateTime is the base step interval; _checkPlayerDistance switches it among the mid, high
	/// and low values given to setCharacterID.
	/// </summary>
	float _updateTime;				// update time
	float _midUpdateTime;			// mid update time
	float _lowUpdateTime;			// low update time
	float _highUpdateTime;			// high updateTime

	/// <summary>
	/// While set, _updateTime stays at the high or low value; it clears only when the gap computed
	/// in _checkPlayerDistance is exactly 0.
	/// </summary>
	bool _updateLock;				// time lock for move
	bool _highUpdateLock;			// check highUpdateTime lock
	/// <summary>
	/// _addSpeed grows by _upSpeed on every 50th stair and is added to _updateTime, so a positive
	/// _upSpeed lengthens each step interval.
	/// </summary>
	float _upSpeed;					// addSpeed after 50 stairs
	float _addSpeed;				// add speed

	float _nowTime;					// now time
	float _receiveUpdateTime;		// time delt to receive
	bool _isDrop;					// is drop
	bool _isPlayDropAction;			// set true to play drop Action
	bool _isPlayDrop;				// set true to play drop
	GPGSManager.CONTINUE_TYPE _continueType;				// continue Type of match (Normal Drop, continue, Raid)
	/// <summary>
	/// Counts timeout rounds in _updateStairsProcess; from 5 on, the continue type becomes
	/// DROP_TURN.
	/// </summary>
	int _failedCount;				// when to continue or DropTurn
	int _finishSoundSequence;		// finishSoundSequence

	public bool isDrop
	{
		get { return _isDrop; }
	}

	public int stairsCount
	{
		get { return _nowStairsCount; }
	}

	public GPGSManager.CONTINUE_TYPE continueType
	{
		get { return _continueType; }
		set { _continueType = value; }
	}

	#region Character Animation and Panel

		/// <summary>
		/// WaitTime is overwritten, so this always runs 1.8 seconds, adding to fTime once per
		/// fixed-update step. Meanwhile FaileAction slides the character down once an animation
		/// event has set bDrop, and _completeDropAction ends the round.
		/// </summary>
		IEnumerator IE_PlayerAni(float WaitTime)
		{
			WaitTime = 1.8f;
			while(true)
			{
				if(fTime >= WaitTime) 
				{
					_completeDropAction();
					fTime = 0;
					break;
				}

				FaileAction();				// Action when player is dead
					
				fTime += Time.deltaTime;
				yield return new WaitForFixedUpdate();
			}
		}


		/// <summary>
		/// Same drop sequence as IE_PlayerAni but 1.0 seconds long; playDropAni starts it.
		/// </summary>
		IEnumerator IE_PlayerAniDropGuage(float WaitTime)
		{
			WaitTime = 1.0f;
			while(true)
			{
				if(fTime >= WaitTime) 
				{
					_completeDropAction();
					fTime = 0;
					break;
				}
				
				FaileAction();				// Action when player is dead		
				fTime += Time.deltaTime;
				yield return new WaitForFixedUpdate();
			}
		}

		/// <summary>
		/// Waits 1.6 seconds after a battle finish without moving the character, then completes the
		/// drop so the result popup appears.
		/// </summary>
		IEnumerator IE_PlayerTimeFinish(float WaitTime)
		{
			WaitTime = 1.6f;
			while(true)
			{
				if(fTime >= WaitTime) 
				{
					_completeDropAction();
					fTime = 0;
					break;
				}
				
				fTime += Time.deltaTime;
				yield return new WaitForFixedUpdate();
			}
		}

		/// <summary>
		/// Only waits WaitTime seconds, counted in a local timer rather than fTime, and does
		/// nothing else.
		/// </summary>
		IEnumerator WaveFailedAction(float WaitTime)
		{	
			float nowTime = 0f;
		
			while(true)
			{
				if(nowTime >= WaitTime) break;
				nowTime += Time.deltaTime;
				yield return new WaitForFixedUpdate();
			}
		}
	
	#endregion

	/// <summary>
	/// Marks play as stopped and moves the request state to SHOW_RESULT_TEXT only when it is
	/// PLAY_GAME; any other state is left as it is.
	/// </summary>
	void _showResultPanel ()
	{
		Singleton<GameData>.Instance.GamePlay = false;

		if(GPGSManager.getInstance().requestState == GPGSManager.REQUEST_STATE.PLAY_GAME) {
			GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.SHOW_RESULT_TEXT;
		}
	}

	/// <summary>
	/// Common end of the drop and finish coroutines: sets the flag exposed through isDrop and asks
	/// GameData to show the result popup.
	/// </summary>
	void _completeDropAction ()
	{
		Debug.Log("GPGS COMPLETE DROP ENEMY");
		_isDrop = true;
		Singleton<GameData>.Instance.showResultPopup();
	}
	
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Called at the end of setCharacterID. Resets gauge and drop flags and attaches the speed
	/// effect 0.1 below the character with its renderer hidden. Wires the tk2d callbacks, creates
	/// three move and three turn effects, then starts playAnimationDelay to play the idle clip.
	/// </summary>
	void startRelayPlayer()
	{
		bFullGuage = false;
		fGuage = 0;
		bDrop = false;
		
		walking = false;
		anim = GetComponent<tk2dSpriteAnimator>();
		_playerTransform = transform;

		// move Effect Initialize
		SpeedEffect = (GameObject)Instantiate(SpeedEffectPrefab);
		SpeedEffect.transform.parent = _playerTransform;
		SpeedEffect.transform.localPosition = new Vector3(0f, -0.1f, 0f);
		SpeedEffect.transform.GetComponent<Renderer>().enabled = false;

		animEffectSpeed = SpeedEffect.GetComponent<tk2dSpriteAnimator>();
		
		// When the speed effect's clip finishes, AnimationCompleted stops it and hides its
		// renderer again.
		animEffectSpeed.AnimationCompleted = AnimationCompleted;
		anim.AnimationEventTriggered = AniEventTrigger;			// 이벤트로 해당프레임 도달시 함수를 호출할 수 있다.
		
		// initialize
		_turnEffectIndex = 0;
		_moveEffectIndex = 0;
		_decreaseUpdateCount = 0;
		_finishSoundSequence = 0;
		
		_moveEffectList = new GameObject[3];
		_turnEffectList = new GameObject[3];
		
		_isActiveEffect = true;
		for(int i = 0; i < 3; i++)
		{
			_moveEffectList[i] = (GameObject)Instantiate(MoveEffectPrefab);
			_turnEffectList[i] = (GameObject)Instantiate(TrunEffectPrefab);
		}
		
		StartCoroutine("playAnimationDelay");
	}

	/// <summary>
	/// Each time _receiveUpdateTime reaches GPGSManager's messageUpdateTime, one round is counted.
	/// Rounds 1 to 4 add Random.Range(2, 5), that is 2 to 4, to _updateStairsCount, and from round
	/// 5 on the continue type is set to DROP_TURN. The timer restarts at 0 before this frame's
	/// delta is added.
	/// </summary>
	void _updateStairsProcess ()
	{
		if(_receiveUpdateTime >= GPGSManager.getInstance().messageUpdateTime) 
		{
			_failedCount ++;

			if(_failedCount >= 5) 
			{
				_continueType = GPGSManager.CONTINUE_TYPE.DROP_TURN;
			}
			else 
			{
				_updateStairsCount += Random.Range(2, 5);
			}
			_receiveUpdateTime = 0f;
			Debug.Log("UPDATE STAIRS COUNT = " + _updateStairsCount);
		}
		_receiveUpdateTime += Time.deltaTime;
	}

	// Update is called once per frame
	void Update () {

		// Update stops entirely once Failed is set (including by _checkTimeAttackFinish), before
		// GameMgr starts the game, and after playDropAni has begun.
		if(Singleton<GameData>.Instance.Failed) return;

		if(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isGameStart == false) return;

		// drop action
		if(_isPlayDropAction == true) return;
		
		// move
		if(_nowTime >= _updateTime + _addSpeed) 
		{
			// Example: _updateTime 0.3 and _addSpeed 0.05 give one step about every 0.35 seconds.
			// _nowTime restarts at 0, so extra time from a long frame is dropped, and the count
			// rises only after upEnemyCharacter has read the current index.
			upEnemyCharacter(false);
			_nowStairsCount ++;
			
			_nowTime = 0f;

			// 타임 어택모드 적용
			_checkTimeAttackFinish();
		} 

		_nowTime += Time.deltaTime;
	}

	/// <summary>
	/// Must run before the character can move. Stores the three step intervals (mid is the starting
	/// one) and the per-50-stairs increment, and resets the count and lock. Takes animation names
	/// from the base character when skinIndex is 0, otherwise from that skin, then runs
	/// startRelayPlayer.
	/// </summary>
	public void setCharacterID(GameData.CHAR_ID charID, int skinIndex, float updateTime, float highUpdateTime, float lowUpdateTime, float upSpeed)
	{
		_charID = charID;
		_skinIndex = skinIndex;
		_updateTime = updateTime;
		_midUpdateTime = updateTime;
		_highUpdateTime = highUpdateTime;
		_lowUpdateTime = lowUpdateTime;
		_upSpeed = upSpeed;
		_addSpeed = 0f;
		// 타임 어택모드를 위해
		_updateLock = false;
		_nowStairsCount = 0;
		
		_charInfo = Singleton<GameData>.Instance.CharacterPath[_charID];
		
		// character animation name get
		if(_skinIndex == 0)
			_charAniName = Singleton<GameData>.Instance.CharacterPath[charID].aniName;
		else
			_charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[_skinIndex].aniName;
		
		startRelayPlayer();
	}

	// play animation
	public void playStandardAnimation()
	{
		anim.Play(_charAniName.aniIdle);
	}

	/// <summary>
	/// Delays the first idle clip until fTime reaches 0.02 seconds, checking once per fixed-update
	/// step.
	/// </summary>
	IEnumerator playAnimationDelay()
	{
		while(true)
		{
			if(fTime >= 0.02f) 
			{
				_playAnimation();
				break;
			}
			
			fTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	void _playAnimation()
	{
		// standard Animation
		anim.Play(_charAniName.aniIdle);
	}


	/// <summary>
	/// Only stores the received continue type and stair count; Update's stepping does not read
	/// either.
	/// </summary>
	public void updateStairsCount(GPGSManager.CONTINUE_TYPE conType, int count)
	{
		_continueType = conType;
		_updateStairsCount = count;
	}

	/// <summary>
	/// Steps the character from block _nowStairsCount toward block _nowStairsCount + 1 of
	/// StageMgr's list. Nothing moves once that next index would be past the end; with 100 blocks,
	/// the last move starts from index 98. The flip flag is also cleared at that point.
	/// </summary>
	public void upEnemyCharacter(bool isDrop = false)
	{
		if(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.
		   GetComponent<StageMgr>().listStageBlock.Count <= _nowStairsCount + 1)
		{
			_isUpdateFlipX = false;
			return;
		}
		
		// upadte next character FlipX		
		if(_isUpdateFlipX == false) 
		{
			// Facing is taken from the block's isLeft only on the first step or after reaching the
			// end; later steps mirror it in CharacterTurn. Right stairs use x scale -1.
			bool isLeftStairs = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().
				stageObj.GetComponent<StageMgr>().listStageBlock[_nowStairsCount].isLeft;

			if(isLeftStairs == false) 						// right
			{
				_playerTransform.localScale = new Vector3(-1f, 1f, 1f);
			}
			else 												// left
			{
				_playerTransform.localScale = new Vector3(1f, 1f, 1f);
			}
			_isUpdateFlipX = true;
		}
		
		bool isTurn = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().
			stageObj.GetComponent<StageMgr>().listStageBlock[_nowStairsCount].turn;
		
		Vector2 staireSize = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StaircaseSize;
		
		// The target is the next block's position lowered by half a stair height. It stays null
		// when the current block has no objBlock, and the character then keeps its position.
		Vector3? position = null;
		if(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().listStageBlock[_nowStairsCount].objBlock != null)			
			position = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().listStageBlock[_nowStairsCount + 1].objBlock.transform.position - new Vector3(0, staireSize.y / 2, 0);

		// isTurn is passed on unchanged, so from here CharacterTurn and CharacterUp only run their
		// stepping branch.
		if(isTurn == true) 
		{
			CharacterTurn(position, isTurn);
		}
		else 
		{
			CharacterUp(position, isTurn);
		}
		
	}

	/// <summary>
	/// Destroys the six effect objects made in startRelayPlayer; they have no parent, so they would
	/// not go away with this object.
	/// </summary>
	void OnDestroy()
	{
		for(int i = 0; i < 3; i++)
		{
			Destroy(_moveEffectList[i]);
			Destroy(_turnEffectList[i]);
		}
	}


#region use Effect

	public void setActiveEffect(bool isActive)
	{
		_isActiveEffect = isActive;
	}
#endregion

	void _startMissPlay ()
	{
	}

	void _stopMissPlay ()
	{
	}

	/// <summary>
	/// Runs each fixed-update step inside the drop coroutines; after an animation event sets bDrop,
	/// it moves the character down 30 units per second.
	/// </summary>
	void FaileAction()
	{
		if(bDrop)
			_playerTransform.Translate(new Vector3(0f, -30f*Time.deltaTime, 0f));
	}

	// character Move
	void CharacterMove(bool isEffect)
	{
		// Alternates the left and right step clips through walking; the first step plays the right
		// clip because walking starts false.
		if(walking) {
			walking = false;
			
			anim.Play(_charAniName.aniLeft);
		}
		else {	
			walking = true;
			anim.Play(_charAniName.aniRight);
		}
	}

	// callback method when character stop moveAnimation
	private void AnimationCompleted(tk2dSpriteAnimator sprtie, tk2dSpriteAnimationClip clip) 
	{
		animEffectSpeed.Stop();
		SpeedEffect.transform.GetComponent<Renderer>().enabled = false;
	}

	private void AnimationMoveCompleted(tk2dSpriteAnimator sprtie, tk2dSpriteAnimationClip clip) 
	{
	}
	
	// animasion event trigger function
	private void AniEventTrigger(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2, int arg3)
	{
		// Frame events in the character's clips: eventInt 1 plays the AudioSource's own clip when
		// sound is on, and eventInt 2 sets bDrop so FaileAction starts moving the character down.
		if(arg2.frames[arg3].eventInt == 1)				// point sound
			if(Singleton<GameData>.Instance.Sound)
				GetComponent<AudioSource>().Play();

		if(arg2.frames[arg3].eventInt == 2)				// in wave
		{
			bDrop = true;
		}
	}
	

	// play Volt Beat sound
	public void PlayVoltSound()
	{
		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(VoltSound);
	}
	
	// play dropAni
	public void playDropAni()
	{
		// The flag makes this run only once and also halts Update, so the character stops climbing
		// while it drops.
		if(_isPlayDropAction == true) return;
		_isPlayDropAction = true;

		// play animation
		anim.Play(_charAniName.sprDrop);
		StartCoroutine(IE_PlayerAniDropGuage(2f));
	}

	// 방향전환 캐릭터 이펙트
	void runCharacterTurnEffect(GameObject turnEffect)
	{
		// active turnEffect
		bFullGuage = true;

		// Both effect helpers set bFullGuage, show the speed effect and restart it from frame 0,
		// then play the character's effect clip on the object passed in.
		SpeedEffect.transform.GetComponent<Renderer>().enabled = true;
		SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);

		// Move Effect
		turnEffect.GetComponent<tk2dSpriteAnimator>().Play(_charAniName.turnEffectName);
	}
	
	// call character Up effect
	public void runCharacterUpEffect(GameObject moveEffect)
	{
		// active turnEffect
		bFullGuage = true;

		SpeedEffect.transform.GetComponent<Renderer>().enabled = true;
		SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);
		
		// Move Effect
		moveEffect.GetComponent<tk2dSpriteAnimator>().Play(_charAniName.moveEffectName);
	}

	public void CharacterTurn(Vector3? vPos, bool isTurn)
	{	
		if(isTurn)									// 실제 눈에 보이는 계단은 실제 눈에 보이는 계단과 내가 가는 방향이 바뀐다.
		{
			bool isEffect = false;
			
			if(vPos != null)
				_playerTransform.position = (Vector3)vPos; 		//캐릭터 위치	
			
			// Multiplying the x scale by -1 mirrors the character from whichever way it faced
			// before.
			_playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1f, 1f);		// 방향전환후 캐릭터 방향
			CharacterMove(isEffect);
		}	
		else
		{
			// Drop branch: mirrors the character, plays the drop clip and starts IE_PlayerAni,
			// which ends in the result popup. In REALTIME mode the enemy-drop indicator is shown
			// too.
			_playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1f, 1f);
			anim.Play(_charAniName.aniDrop);	
			StartCoroutine(IE_PlayerAni(2.0f));

			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModeEnemyDrop.SetActive(true);
		}
	}
	
	public void CharacterUp(Vector3? vPos, bool isTurn)
	{
		// 한단 올림
		if(isTurn == false)												// 실제 눈에 보이는 계단은 실제 눈에 보이는 계단과 내가 가는 방향이 나뉜다.
		{
			bool isEffect = false;
			
			if(vPos != null)
				_playerTransform.position = (Vector3)vPos;
			
			CharacterMove(isEffect);
		}
		else
		{
			// Same drop sequence as in CharacterTurn, but without mirroring.
			anim.Play(_charAniName.aniDrop);	
			StartCoroutine(IE_PlayerAni(2.0f));
			
			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModeEnemyDrop.SetActive(true);
		}
	}
	
	/// <summary>
	/// The gap is GameData's StaircaseCount minus this character's count. While unlocked, a gap of
	/// 10 or more picks _highUpdateTime and locks, -10 or less picks _lowUpdateTime and locks, and
	/// anything between uses _midUpdateTime. Example: 30 against 18 gives 12, so the high value
	/// holds until the gap is exactly 0.
	/// </summary>
	void _checkPlayerDistance() {
		
		int stairsCount = Singleton<GameData>.Instance.StaircaseCount - _nowStairsCount;
		
		// adadpt character update time
		if(_nowStairsCount != 0 && _nowStairsCount % 50 == 0)  {
			_addSpeed += _upSpeed;
			Debug.Log("UP SPEED = " + _addSpeed);
		}
		
		if(stairsCount == 0) {
			_updateLock = false;
		}
		
		// if overtake character
		if(_updateLock == false) {
			if(stairsCount >= 10) 
			{
				_updateTime = _highUpdateTime;
				_updateLock = true;
			}
			else if(stairsCount <= -10) {
				_updateTime = _lowUpdateTime;
				_updateLock = true;
			}
			else {
				_updateTime = _midUpdateTime;
			}
		}
	}

	/// <summary>
	/// In BATTLE mode, reaching stageCondition ends the round. Failed is set, which also halts
	/// Update, and the battle-player-win flag is raised. The finish animation plays through
	/// TimeFinishManager, or _playFinishSound runs when there is none. The up and turn buttons are
	/// hidden, and IE_PlayerTimeFinish leads to the result popup. The distance check runs in every
	/// case.
	/// </summary>
	void _checkTimeAttackFinish() {

		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE &&
		   Singleton<GameData>.Instance.Failed == false &&
		   _nowStairsCount == Singleton<GameData>.Instance.stageCondition) 
		{
			Singleton<GameData>.Instance.Failed = true;
			Singleton<GameData>.Instance.isBattlePlayerWin = true;			

			// start Time finish Ani
			if(Singleton<GameData>.Instance.timeFinishObject != null)
				Singleton<GameData>.Instance.timeFinishObject.GetComponent<TimeFinishManager>().playFinishAni();
			else
				StartCoroutine("_playFinishSound");

			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().hideUpTurnButton();

			// Failed Animation
			StartCoroutine(IE_PlayerTimeFinish(2.0f));
		}			

		_checkPlayerDistance();
}

	/// <summary>
	/// Plays PointSound at 0.4 and at 1.2 seconds, stepping _finishSoundSequence from 0 to 1 to 2.
	/// The loop keeps running afterwards without sounding again.
	/// </summary>
	IEnumerator _playFinishSound() {

		float nowTime = 0f;

		while(true) {

			if(nowTime >= 1.2f && _finishSoundSequence == 1) 
			{
				if(Singleton<GameData>.Instance.Sound)
					GetComponent<AudioSource>().PlayOneShot(PointSound);
				_finishSoundSequence ++;
			}
			else if(nowTime >= 0.4f && _finishSoundSequence == 0) 
			{
				if(Singleton<GameData>.Instance.Sound)
					GetComponent<AudioSource>().PlayOneShot(PointSound);
				_finishSoundSequence ++;
			}

			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

}
