/*
 * Controls the player on the stairs. Each input goes through CharacterUp (step forward) or
 * CharacterTurn (turn and step). A correct input moves the character, plays a pooled effect and
 * switches walk clips. A wrong one sets the shared Failed flag and starts a drop coroutine, which
 * slides the character down and then settles the realtime result or opens the revive popup. After
 * every input, mode-specific end checks run for time attack, battle and realtime. Frame events on
 * the character clip trigger the death sounds and the share prompt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMove : MonoBehaviour {

    public tk2dSpriteAnimator       anim;
	public tk2dSpriteAnimator       animEffectSpeed;
    Transform       _playerTransform;

    /// <summary>
    /// Last gauge value passed to GetGuage. In NORMAL mode, a value of at least 0.85 turns on the
    /// strong step effect.
    /// </summary>
    float fGuage;
    /// <summary>
    /// Flipped on each successful step so the left and right walk clips take turns.
    /// </summary>
    public bool walking;
    /// <summary>
    /// Elapsed-time counter shared by the three drop coroutines. Each resets it to 0 when its wait
    /// ends.
    /// </summary>
    float fTime;
    public GameObject TargetCam;

    public AudioClip                                        PointSound;
    public AudioClip                                        DropSound;
    public AudioClip                                        WaveSound;
    public AudioClip                                        VoltSound;
    public AudioClip                                        CoinSound;
    public AudioClip                                        BigCoinSound;
    public AudioClip                                        BonusSound;
    public AudioClip                                        StairsSound;

    public GameObject                                       SpeedEffectPrefab;
    public GameObject                                       MoveEffectPrefab;
    public GameObject                                       TrunEffectPrefab;
    public GameObject                                       SpeedEffect;

    /// <summary>
    /// Round-robin indices 0..2 into the three-slot effect pools below.
    /// </summary>
    int                                                     _moveEffectIndex;
    int                                                     _turnEffectIndex;

    /// <summary>
    /// When false, steps still move the character but spawn no effect.
    /// </summary>
    private bool _isActiveEffect;
    /// <summary>
    /// Set by any wrong input. Once set, the wave death frame event plays the drop sound instead of
    /// the wave sequence.
    /// </summary>
    private bool _isFailedMissTurn;

    private GPGSManager.CONTINUE_TYPE _continueType;

    /// <summary>
    /// Whether the wave danger warning is showing. checkWave uses it so the warning has separate
    /// show and hide thresholds.
    /// </summary>
    bool                _isOnDanger;

    /// <summary>
    /// Flips on every successful turn, so it tracks which way the character faces relative to the
    /// start.
    /// </summary>
    bool                        _isTurnCharacter;
    public bool getIsTurnCharacter() { return _isTurnCharacter; }

    bool                        _isTurnFailed;
    public bool getIsTurnFailed() { return _isTurnFailed; }

    bool                        _isUpFailed;
    public bool getIsUpFailed() { return _isUpFailed; }

    GameData.CharacterAniInfo _charInfo;
    GameData.CHAR_ID _charID;
    GameData.CharacterAniName _charAniName;
    public GameData.CharacterAniName charAniName { get { return _charAniName; } }

    /// <summary>
    /// One-shot request: the next CharacterMove plays _transformAnimationName instead of a walk
    /// clip, then clears this flag.
    /// </summary>
    bool _isTransformAnimation;
    /// <summary>
    /// Set when this player's realtime result is decided, either by dropping or by winning.
    /// </summary>
    bool _isDrop;
    public bool isDrop { get { return _isDrop; } }

    public GPGSManager.CONTINUE_TYPE continueType { get { return _continueType; } }

    public bool isTransformAnimation
    {
        get { return _isTransformAnimation; }
        set { _isTransformAnimation = value; }
    }

    string                      _transformAnimationName = string.Empty;
    public string transformAnimationName
    {
        get { return _transformAnimationName;}
        set { _transformAnimationName = value;  }
    }

    /// <summary>
    /// Caches the components of one pooled effect instance, so steps do not have to look them up
    /// each time.
    /// </summary>
    public struct EffectInfo
    {
        public GameObject obj;
        public tk2dSpriteAnimator anim;
        public tk2dSprite sprite;
        public Transform transform;
    }

    EffectInfo[] _moveEffectList;
    EffectInfo[] _turnEffectList;

    /// <summary>
    /// True while the strong effect is shown. Any step that does not qualify for it clears the
    /// flag.
    /// </summary>
    public bool bFullGuage;
    /// <summary>
    /// Set by the wave death frame event. FaileAction slides the character only while this is true.
    /// </summary>
    public bool bDrop;

    /// <summary>
    /// Drop sequence for a wrong input. Each fixed step it slides the character down and adds frame
    /// time, and once fTime reaches the wait it runs _completeDropAction.
    /// </summary>
    IEnumerator IE_PlayerAni(float WaitTime)
    {
        // The parameter is overwritten here, so the wait is always 1.8 s whatever the caller
        // passes.
        WaitTime = 1.8f;
        while (true)
        {
            if (fTime >= WaitTime)
            {
                _completeDropAction();

                fTime = 0;

                break;
            }

            FaileAction();
            fTime += Time.deltaTime;
            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator IE_PlayerAniDropGuage(float WaitTime)
    {
        // The wait is fixed at 1 s for gauge and wave drops, whatever the caller passes.
        WaitTime = 1f;
        while (true)
        {
            if (fTime >= WaitTime)
            {
                _completeDropAction();

                fTime = 0;

                break;
            }

            FaileAction();
            fTime += Time.deltaTime;
            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator IE_PlayerTimeFinish(float WaitTime)
    {
        // The wait is fixed at 1.6 s. This version does not slide the character, because it is
        // used when time runs out rather than for a fall.
        WaitTime = 1.6f;
        while (true)
        {
            if (fTime >= WaitTime)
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
    /// Has its own local timer instead of fTime. It raises the wave UI effect 25 units every fixed
    /// step until WaitTime has passed.
    /// </summary>
    IEnumerator WaveFailedAction(float WaitTime)
    {
        float nowTime = 0;

        while (true)
        {
            if (nowTime >= WaitTime)
            {
                break;
            }

            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.
                transform.localPosition = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().effectWave.
                transform.localPosition + new Vector3(0, 25, 0);

            nowTime += Time.deltaTime;
            yield return new WaitForFixedUpdate();
        }
    }

    void _hideUpTurnButton()
    {
        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().hideUpTurnButton();
    }

    public void setNowCharacter(GameData.CHAR_ID charID)
    {
        _charID = charID;
        // Looks up the character entry by ID. It throws if CharacterPath has no entry for charID.
        _charInfo = Singleton<GameData>.Instance.CharacterPath[charID];
    }
    
    /// <summary>
    /// Changes the request state only from PLAY_GAME to SHOW_RESULT_TEXT. Any other state is left
    /// as it is.
    /// </summary>
    void _showResultPanel()
    {
        if (GPGSManager.getInstance().requestState == GPGSManager.REQUEST_STATE.PLAY_GAME)
        {
            GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.SHOW_RESULT_TEXT;
        }

        Debug.Log("PLAYER DROP !");
    }

    /// <summary>
    /// Runs at the end of every drop wait. In realtime mode it marks this player as dropped, may
    /// end the match and greys out the player icon. In every other mode it opens the revive popup.
    /// </summary>
    void _completeDropAction()
    {
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
        {
            _isDrop = true;

            int enemyStair = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().stairsCount;

            // The match ends if the enemy has also dropped or is on a higher stair. Example:
            // dropping at 40 while the enemy is still climbing at 55 ends it, since 40 < 55.
            // Dropping at 40 while the enemy is at 30 and still climbing leaves GamePlay
            // unchanged.
            if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().
                PlayerEnemy.GetComponent<PlayerEnemyMove>().isDrop == true
                || Singleton<GameData>.Instance.StaircaseCount < enemyStair)
            {
                // 결과창 출력
                Singleton<GameData>.Instance.GamePlay = false;
                _showResultPanel();
            }


            string playerIcon = _charAniName.iconNameOff;

            // A randomly chosen character shows the random-character icon, not the icon of the
            // character it resolved to.
            if (Singleton<GameData>.Instance.isSelectRandomCharacter)
            {
                playerIcon = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].aniName.iconNameOff;
            }

            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModePlayerIcon.spriteName = playerIcon;
        }

        else
        {
            Singleton<GameData>.Instance.showRevivePopup();
        }
    }

    // Use this for initialization
    void Start() {
        // Start resets per-run state, positions the camera, builds the speed effect and the effect
        // pools, and plays the idle clip from _charAniName. setAniName must therefore have run
        // before Start.
        Debug.Log("Character Start!!");

        bFullGuage = false;
        fGuage = 0;
        bDrop = false;
        walking = false;
        anim = GetComponent<tk2dSpriteAnimator>();
        _playerTransform = transform;

        Singleton<GameData>.Instance.isMiss = false;

        TargetCam = GameObject.Find("tk2dCamera");
        // Puts the camera 2.5 units above the player at z -10 for the start. CharacterMove later
        // uses 3.1.
        TargetCam.transform.position = _playerTransform.position + new Vector3(0, 2.5f, -10);

        SpeedEffect = Instantiate(SpeedEffectPrefab) as GameObject;
        SpeedEffect.transform.parent = _playerTransform;
        SpeedEffect.transform.localPosition = new Vector3(0, -0.1f, 0);
        // The speed effect is parented to the player and starts hidden. A strong step shows it,
        // and AnimationCompleted hides it again.
        SpeedEffect.transform.GetComponent<Renderer>().enabled = false;
        animEffectSpeed = SpeedEffect.GetComponent<tk2dSpriteAnimator>();
        animEffectSpeed.AnimationCompleted = AnimationCompleted;

        // Frame events in the character clips go to AniEventTrigger, which is how the death sounds
        // and drop state get started.
        anim.AnimationEventTriggered = AniEventTrigger;

        _isFailedMissTurn = false;

        _turnEffectIndex = 0;
        _moveEffectIndex = 0;

        _moveEffectList = new EffectInfo[3];
        _turnEffectList = new EffectInfo[3];

        _isActiveEffect = true;

        _isTurnCharacter = false;

        _isTurnFailed = false;
        _isUpFailed = false;

        _isOnDanger = false;

        // With three instances per pool, up to three effects can overlap before a slot is reused.
        for (int i = 0; i < 3; ++i)
        {
            GameObject a = Instantiate(MoveEffectPrefab) as GameObject;
            EffectInfo info = new EffectInfo();

            info.obj = a;
            info.anim = a.GetComponent<tk2dSpriteAnimator>();
            info.sprite = a.GetComponent<tk2dSprite>();
            info.transform = info.anim.transform;

            _moveEffectList[i] = info;
                         
            GameObject b = Instantiate(TrunEffectPrefab) as GameObject;
            EffectInfo info2 = new EffectInfo();

            info2.obj = b;
            info2.anim = b.GetComponent<tk2dSpriteAnimator>();
            info2.sprite = b.GetComponent<tk2dSprite>();
            info2.transform = info2.anim.transform;

            _turnEffectList[i] = info2;
        }

        _runStandardAnimation();
    }

    public void setAniName(GameData.CharacterAniName aniName)
    {
        _charAniName = aniName;
    }

    public void setMoveEffectName(string name)
    {
        _charAniName.moveEffectName = name;
    }

    public void setTurnEffectName(string name)
    {
        _charAniName.turnEffectName = name;
    }

    public GameData.CharacterAniName getAniName()
    {
        return _charAniName;
    }

    void _runStandardAnimation()
    {
        anim.Play(_charAniName.aniIdle);
    }
    /// <summary>
    /// The pooled effects were instantiated without a parent, so they are not destroyed with the
    /// player and have to be destroyed here.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < 3; ++i)
        {
            Destroy(_moveEffectList[i].obj);
            Destroy(_turnEffectList[i].obj);
        }
    }

    public void setActiveEffect(bool isActive)
    {
        _isActiveEffect = isActive;
    }

    void _startMissPlay()
    {
        Singleton<GameData>.Instance.isMiss = true;
    }

    void _stopMissPlay()
    {
        Singleton<GameData>.Instance.isMiss = false;
    }

    /// <summary>
    /// Slides the character down 30 units per second of frame time, but only after bDrop has been
    /// set.
    /// </summary>
    void FaileAction()
    {
        if (bDrop)
        {
            _playerTransform.Translate(new Vector3(0, -30 * Time.deltaTime, 0));
        }
    }

    /// <summary>
    /// Clears only the failure-kind flags for a revive. _isFailedMissTurn stays set.
    /// </summary>
    public void initReviveData()
    {
        _isTurnFailed = false;
        _isUpFailed = false;
    }

    /// <summary>
    /// Shared tail of a successful step: returns if the run has failed, checks the kick marker in
    /// NORMAL mode, lets the camera follow, then plays the transform clip or the next walk clip.
    /// </summary>
    void CharacterMove(bool isEffect)
    {
        if (Singleton<GameData>.Instance.Failed)
        {
            return;
        }

        // 킥모양이 바뀌는지 체크
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
        {
            _checkKickBest();
        }

        // The camera follows the player at a fixed offset of 3.1 units up and -10 in z.
        TargetCam.transform.position = _playerTransform.position + new Vector3(0, 3.1f, -10);

        if (_isTransformAnimation)
        {
            anim.Play(_transformAnimationName);

            _isTransformAnimation = false;
        }
        else if (walking)
        {
            walking = false;
            anim.Play(_charAniName.aniLeft);
        }
        else
        {
            walking = true;
            anim.Play(_charAniName.aniRight);
        }
    }

    /// <summary>
    /// Callback for the speed effect: when its clip ends, it stops the clip and hides the renderer
    /// until the next strong step.
    /// </summary>
    void AnimationCompleted(tk2dSpriteAnimator sprtie, tk2dSpriteAnimationClip clip)
    {
        animEffectSpeed.Stop();
        SpeedEffect.transform.GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Offers the share popup only outside the bonus map, in NORMAL mode, after at least 10 plays.
    /// It fires for an overall best above 100, or for a new best above 300 for the current
    /// character.
    /// </summary>
    void _checkShareImage()
    {
        if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS &&
            Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL &&
            Singleton<UserData>.Instance.PlayCount >= 10)
        {
            bool showpop = false;
            // Example: score 150 with best 120 shows the popup. Score 250 with best 300 and a
            // character best of 200 does not, because 250 is not above 300.
            int score = Singleton<GameData>.Instance.StaircaseCount;

            // 100계단 넘어서 베스트
            if (score > 100 && score > Singleton<UserData>.Instance.BestScore)
            {
                showpop = true;
            }
            // 랭킹 상관없이 300 넘어야됨 (역대 베스트 캐릭터의 신기록
            else if (Singleton<UserData>.Instance.charBestDictionary.ContainsKey(Singleton<GameData>.Instance.SelectCharacter) &&
                score > 300 && score > Singleton<UserData>.Instance.charBestDictionary[Singleton<GameData>.Instance.SelectCharacter])
            {
                showpop = true;
            }

            if (showpop)
            {
                Singleton<GameData>.Instance.isShareScreenShot = showpop;

                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().showSharePopup();
            }
        }
    }

    /// <summary>
    /// Frame event 1 plays the AudioSource's own clip and, in NORMAL or REALTIME mode, drops the
    /// best marker; both happen only when sound is on. It then checks the share popup. Frame event
    /// 2 starts the fall.
    /// </summary>
    void AniEventTrigger(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2, int arg3)
    {
        // 캐릭터 사망 - 언더
        if (arg2.frames[arg3].eventInt == 1)
        {
            if (Singleton<GameData>.Instance.Sound)
            {
                GetComponent<AudioSource>().Play();

                if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL ||
                    Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
                    Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().dropBestObject();
            }

            _checkShareImage();
        }


        // 캐릭터 사망 - 웨이브
        if (arg2.frames[arg3].eventInt == 2)
        {
            // Frame event 2 is ignored while isMiss is set. Otherwise the fall starts. A wave
            // failure in WAVE mode gets the wave sound and the rising-wave animation, and every
            // other case gets the drop sound.
            if (!Singleton<GameData>.Instance.isMiss)
            {
                bDrop = true;

                if (!_isFailedMissTurn &&
                    Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
                {
                    if (Singleton<GameData>.Instance.Sound)
                    {
                        GetComponent<AudioSource>().PlayOneShot(WaveSound);
                    }

                    StartCoroutine(WaveFailedAction(2));
                }
                else
                {
                    if (Singleton<GameData>.Instance.Sound)
                    {
                        GetComponent<AudioSource>().PlayOneShot(DropSound);
                    }
                }
            }
        }
    }

    public void PlayStairsSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(StairsSound);
        }
    }

    public void PlayVoltSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(VoltSound);
        }
    }

    public void playCoinSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(CoinSound);
        }
    }

    public void playBigCoinSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(BigCoinSound);
        }
    }

    public void playBonusSound()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(BonusSound);
        }
    }

    //웨이브 맵 실패
    public void checkWave(float wavePosY)
    {
        // Above -50 the wave has caught the player. The run fails, the buttons hide and the 1 s
        // drop sequence starts.
        if (wavePosY > -50)
        {
            Singleton<GameData>.Instance.Failed = true;

            _hideUpTurnButton();

            anim.Play(_charAniName.sprDrop);
            StartCoroutine(IE_PlayerAniDropGuage(2));
        }

        // Hysteresis: the warning turns on above -250 and off below -350, and anything in between
        // keeps its current state. Example: with the warning on, -300 leaves it on and -360 turns
        // it off.
        if (_isOnDanger)
        {
            if (wavePosY < -350)
            {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().WaveModeDanger.SetActive(false);
                _isOnDanger = false;
            }
        }
        else
        {
            if (wavePosY > -250)
            {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().WaveModeDanger.SetActive(true);
                _isOnDanger = true;
            }
        }
    }

    //타임 어택, 배틀 실패
    public void GetGuage(float guage)
    {
        // Stores the gauge for later steps. A value of 0 or below ends the run with an HP drop,
        // and in realtime mode also shows the drop marker.
        fGuage = guage;

        if (fGuage <= 0)
        {
            playDropHpAction();

            if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
            {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModePlayerDrop.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Marks the continue type as DROP_HP so a revive can tell this failure apart from a wrong
    /// input.
    /// </summary>
    public void playDropHpAction()
    {
        Singleton<GameData>.Instance.Failed = true;

        _continueType = GPGSManager.CONTINUE_TYPE.DROP_HP;

        _hideUpTurnButton();

        anim.Play(_charAniName.sprDrop);
        StartCoroutine(IE_PlayerAniDropGuage(2));
    }

    /// <summary>
    /// Strong turn effect: shows the speed effect from frame 0 and plays the character-specific
    /// turn effect on the pooled slot.
    /// </summary>
    void runCharacterTurnEffect(tk2dSpriteAnimator turnEffect)
    {
        bFullGuage = true;

        SpeedEffect.transform.GetComponent<Renderer>().enabled = true;
        SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);

        turnEffect.Play(_charAniName.turnEffectName);
    }

    public void runCharacterUpEffect(tk2dSpriteAnimator moveEffect)
    {
        bFullGuage = true;

        SpeedEffect.transform.GetComponent<Renderer>().enabled = true;
        SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);

        moveEffect.Play(_charAniName.moveEffectName);
    }

    /// <summary>
    /// Here isTurn true means the input matched a turn stair. The character moves to vPos and flips
    /// to face the other way. False means a wrong input, which ends the run.
    /// </summary>
    public void CharacterTurn(Vector3 vPos, bool isTurn)
    {
        if (Singleton<GameData>.Instance.Failed)
        {
            return;
        }

        if (isTurn)
        {
            bool effectPlay = false;

            _playerTransform.position = vPos;
            _playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1, 1);

            _isTurnCharacter = !_isTurnCharacter;

            if (_isActiveEffect)
            {
                // 이펙트 출력

                EffectInfo info = _turnEffectList[_turnEffectIndex];
                tk2dSpriteAnimator tEffectAnim = info.anim;
                info.obj.SetActive(true);

                tEffectAnim.Stop();

                // The pool index cycles 0, 1, 2, 0, so the oldest of the three effects is reused.
                if (_turnEffectIndex < 2)
                {
                    _turnEffectIndex += 1;
                }
                else
                {
                    _turnEffectIndex = 0;
                }

                // NORMAL mode decides the strong effect from the gauge. Other modes use
                // characterEffectDelay: 0.17 or less qualifies, and the delay is then reset to 0
                // after every step.
                if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
                {
                    if (fGuage >= 0.85)
                    {
                        effectPlay = true;
                    }
                    else
                    {
                        bFullGuage = false;
                    }
                }
                else
                {
                    if (Singleton<GameData>.Instance.characterEffectDelay <= 0.17f)
                    {
                        effectPlay = true;

                    }
                    else
                    {
                        bFullGuage = false;
                    }
                    Singleton<GameData>.Instance.characterEffectDelay = 0;
                }

                if (effectPlay)
                {
                    runCharacterTurnEffect(tEffectAnim);
                }
                else
                {
                    tEffectAnim.Play("effect_turn");
                }

                // The x offset is multiplied by lossyScale.x, so the effect appears 1.1 units to
                // the side the character faces.
                info.transform.position = _playerTransform.position + new Vector3(1.1f * _playerTransform.lossyScale.x, 0.9f, 0);
                info.transform.localScale = _playerTransform.localScale;
                // The turn effect is mirrored against the player's new facing. The move effect
                // keeps the player's scale unchanged.
                info.transform.localScale = new Vector3(info.transform.localScale.x * -1, 1, 1);
            }

            CharacterMove(effectPlay);
        }
        else
        {
            if (Singleton<GameData>.Instance.Vibration)
            {
                Handheld.Vibrate();
            }

            // Wrong input: records the failure kind for revive and the wave event, and sets
            // Failed, which blocks further steps.
            _isFailedMissTurn = true;
            _isTurnFailed = true;

			_continueType = GPGSManager.CONTINUE_TYPE.DROP_TURN;

            // The character still flips on a wrong turn input, so it falls facing the side it
            // turned to.
            _playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1, 1);

            Singleton<GameData>.Instance.Failed = true;

            // The stair counter drops by one and timeModeCount rises by one.
            Singleton<GameData>.Instance.StaircaseCount -= 1;
            Singleton<GameData>.Instance.timeModeCount += 1;

            _hideUpTurnButton();

            anim.Play(_charAniName.aniDrop);
                StartCoroutine(IE_PlayerAni(2));

            if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
            {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModePlayerDrop.SetActive(true);
            }

            // Stops the background scrolling while the character falls.
            GameObject.Find("Background").GetComponent<ScrollingMap>().speed = 0;
        }

        // Runs after failures as well. The Failed guard keeps time attack and battle from ending
        // twice, but the realtime branch still checks for a win.
        _checkTimeAttackFinish();
    }

    /// <summary>
    /// Mirror of CharacterTurn for a forward step. Here isTurn true means a turn was pressed where
    /// a forward step was needed, which is a failure.
    /// </summary>
    public void CharacterUp(Vector3 vPos, bool isTurn)
    {
        if (Singleton<GameData>.Instance.Failed)
        {
            return;
        }

        if (!isTurn)
        {
            bool effectPlay = false;

            _playerTransform.position = vPos;

            if (_isActiveEffect)
            {
                // 이펙트 출력
                EffectInfo info = _moveEffectList[_moveEffectIndex];
                tk2dSpriteAnimator mEffectAnim = info.anim;
                info.obj.SetActive(true);

                mEffectAnim.Stop();
              
                if (_moveEffectIndex < 2)
                {
                    _moveEffectIndex += 1;
                }
                else
                {
                    _moveEffectIndex = 0;
                }

                if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
                {
                    if (fGuage >= 0.85)
                    {
                        effectPlay = true;
                    }
                    else
                    {
                        bFullGuage = false;
                    }
                }
                else
                {
                    if (Singleton<GameData>.Instance.characterEffectDelay <= 0.17f)
                    {
                        effectPlay = true;

                    }
                    else
                    {
                        bFullGuage = false;
                    }
                    Singleton<GameData>.Instance.characterEffectDelay = 0;
                }

                if (effectPlay)
                {
                    runCharacterUpEffect(mEffectAnim);
                }
                else
                {
                    mEffectAnim.Play("effect_move");
                }

                // The move effect sits 1.7 units ahead, scaled by facing, and 0.4 units up.
                info.transform.position = _playerTransform.position + new Vector3(1.7f * _playerTransform.lossyScale.x, 0.4f, 0);
                info.transform.localScale = _playerTransform.localScale;
            }

            CharacterMove(effectPlay);
        }
        else
        {
            if (Singleton<GameData>.Instance.Vibration)
            {
                Handheld.Vibrate();
            }

            _isFailedMissTurn = true;
            _isUpFailed = true;

			_continueType = GPGSManager.CONTINUE_TYPE.DROP_TURN;

            Singleton<GameData>.Instance.Failed = true;

            Singleton<GameData>.Instance.StaircaseCount -= 1;
            Singleton<GameData>.Instance.timeModeCount += 1;

            _hideUpTurnButton();

            anim.Play(_charAniName.aniDrop);
                StartCoroutine(IE_PlayerAni(2));

            if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
            {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModePlayerDrop.SetActive(true);
            }

            GameObject.Find("Background").GetComponent<ScrollingMap>().speed = 0;
        }

        _checkTimeAttackFinish();
    }

    /// <summary>
    /// Only when the stair count equals the stored best exactly does it kick the best marker. A
    /// negative x scale means the character faces left.
    /// </summary>
    void _checkKickBest()
    {
        if (Singleton<GameData>.Instance.StaircaseCount == Singleton<UserData>.Instance.BestScore)
        {
            bool isLeft = false;

            if (_playerTransform.localScale.x < 0)
            {
                isLeft = true;
            }

            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().kickBestObject(true, isLeft);
        }
    }

    /// <summary>
    /// When timeModeCount reaches 0 in TIME_ATTACK or BATTLE, it ends the run by setting Failed as
    /// a stop flag, plays the finish animation and runs the 1.6 s finish wait. In REALTIME it
    /// checks for a win.
    /// </summary>
    void _checkTimeAttackFinish()
    {
        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK &&
            !Singleton<GameData>.Instance.Failed &&
            Singleton<GameData>.Instance.timeModeCount == 0)
        {
            Singleton<GameData>.Instance.Failed = true;

            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateTimeMode();

            Singleton<GameData>.Instance.timeFinishObject.GetComponent<TimeFinishManager>().playFinishAni();

            _hideUpTurnButton();

            StartCoroutine(IE_PlayerTimeFinish(2));

        }

        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE
            && !Singleton<GameData>.Instance.Failed
            && Singleton<GameData>.Instance.timeModeCount == 0)
        {
            // A battle that reaches zero counts as a cleared stage. The time display is updated
            // only for TIME stage types.
            Singleton<GameData>.Instance.Failed = true;

            if (Singleton<GameData>.Instance.stageModeType == GameData.MODE_STAGE_TYPE.TIME)
            {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateTimeMode();
            }

            Singleton<GameData>.Instance.isClearStage = true;

            Singleton<GameData>.Instance.timeFinishObject.GetComponent<TimeFinishManager>().playFinishAni();

            _hideUpTurnButton();

            StartCoroutine(IE_PlayerTimeFinish(2));
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
        {
            // A realtime win needs the match still running, the enemy dropped, and this player
            // strictly higher. Example: with the enemy down at 30, reaching 31 wins and reaching
            // 30 does not.
            int enemyStair = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().stairsCount;

            // 적이 떨어졌고, 내가 더 높은 계단으로 넘어섰다면 결과창 출력
            if (Singleton<GameData>.Instance.GamePlay == true
                && Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().isDrop == true
                && Singleton<GameData>.Instance.StaircaseCount > enemyStair)
            {
                // 결과창 출력

                Singleton<GameData>.Instance.GamePlay = false;

                // Play data is sent here, before the result state is set.
                GPGSManager.getInstance().sendPlayData();

                _isDrop = true;
                _showResultPanel();
            }
        }

    }
}
