using UnityEngine;
using System.Collections;

/// <summary>
/// 실시간 대전의 상대 캐릭터. 상대가 보내 온 계단 수(updateStairsCount)까지 MOVE_TIME 마다 한 칸씩 같은
/// 계단을 따라 올라가고, 떨어졌다고(continueType) 알려 오면 그 계단에서 떨어집니다.
/// 결과는 PlayerMove 와 같은 규칙입니다: 먼저 떨어진 쪽보다 높이 올라가면 이기고, 둘 다 떨어지면 끝납니다.
/// </summary>
public class PlayerEnemyMove : MonoBehaviour {

	public tk2dSpriteAnimator anim;
	public GameObject SpeedEffect;
	public GameData.CharacterAniName charAniName;

	const float MOVE_TIME = 0.05f;

	Transform _playerTransform;
	bool walking;
	bool bDrop;
	float fTime;
	float _nowTime;
	bool _isUpdateFlipX;

	int _nowStairsCount;			// 화면의 상대 계단 수
	int _updateStairsCount;			// 상대가 알려 온 계단 수
	GPGSManager.CONTINUE_TYPE _continueType;
	bool _isPlayDropAction;
	bool _isDrop;

	public bool isDrop
	{
		get { return _isDrop; }
	}

	public int stairsCount
	{
		get { return _nowStairsCount; }
	}

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		anim.AnimationEventTriggered = AniEventTrigger;
		_playerTransform = transform;
	}

	public void setCharacterID(GameData.CHAR_ID charID, int skinIndex)
	{
		if (skinIndex == 0)
			charAniName = Singleton<GameData>.Instance.CharacterPath[charID].aniName;
		else
			charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName;

		playStandardAnimation();
	}

	public void playStandardAnimation()
	{
		anim.Play(charAniName.aniIdle);
	}

	public void updateStairsCount(GPGSManager.CONTINUE_TYPE conType, int count)
	{
		_continueType = conType;
		_updateStairsCount = count;
	}

	void Update()
	{
		if (_isPlayDropAction) return;

		if (_nowStairsCount < _updateStairsCount) {
			if (_nowTime >= MOVE_TIME) {
				_upEnemyCharacter();
				_nowStairsCount++;
				_nowTime = 0f;
				_checkPlayerDrop();
			}
			_nowTime += Time.deltaTime;
		}
		else if (_continueType != GPGSManager.CONTINUE_TYPE.NONE) {
			_playDropAction();
		}
	}

	void _upEnemyCharacter()
	{
		StageMgr stage = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>();

		// 다음 칸이 아직 없으면 제자리에서 셉니다.
		if (stage.listStageBlock.Count <= _nowStairsCount + 1) return;

		if (!_isUpdateFlipX) {
			_playerTransform.localScale = stage.listStageBlock[_nowStairsCount].isLeft ? new Vector3(1f, 1f, 1f) : new Vector3(-1f, 1f, 1f);
			_isUpdateFlipX = true;
		}

		if (stage.listStageBlock[_nowStairsCount].turn) {
			_playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1f, 1f);
		}

		Vector2 staireSize = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StaircaseSize;
		if (stage.listStageBlock[_nowStairsCount + 1].objBlock != null)
			_playerTransform.position = stage.listStageBlock[_nowStairsCount + 1].objBlock.transform.position - new Vector3(0, staireSize.y / 2, 0);

		walking = !walking;
		anim.Play(walking ? charAniName.aniRight : charAniName.aniLeft);
	}

	/// <summary>
	/// 내가 먼저 떨어졌는데 상대가 내 계단을 넘어서면 상대가 이깁니다.
	/// </summary>
	void _checkPlayerDrop()
	{
		if (Singleton<GameData>.Instance.GamePlay == true
			&& Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isDrop == true
			&& _nowStairsCount > Singleton<GameData>.Instance.StaircaseCount) {
			_showResultPanel();
		}
	}

	void _playDropAction()
	{
		_isPlayDropAction = true;

		if (_continueType == GPGSManager.CONTINUE_TYPE.DROP_HP) {
			anim.Play(charAniName.sprDrop);
			StartCoroutine(IE_PlayerAni(1.0f));
		}
		else {
			_playerTransform.localScale = new Vector3(_playerTransform.localScale.x * -1, 1f, 1f);
			anim.Play(charAniName.aniDrop);
			StartCoroutine(IE_PlayerAni(1.8f));
		}

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RealTimeModeEnemyDrop.SetActive(true);
	}

	IEnumerator IE_PlayerAni(float WaitTime)
	{
		while (fTime < WaitTime) {
			// 애니메이션 이벤트(2)가 bDrop 을 세운 뒤로 아래로 떨어집니다.
			if (bDrop)
				_playerTransform.Translate(new Vector3(0f, -30f * Time.deltaTime, 0f));
			fTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
		fTime = 0f;
		_completeDropAction();
	}

	/// <summary>
	/// 내가 이미 떨어졌거나 상대가 나보다 낮으면 결과로 갑니다. 아니면 내가 더 올라가거나 떨어질 때까지 기다립니다.
	/// </summary>
	void _completeDropAction()
	{
		_isDrop = true;

		if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isDrop == true
			|| _nowStairsCount < Singleton<GameData>.Instance.StaircaseCount) {
			_showResultPanel();
		}
	}

	void _showResultPanel()
	{
		Singleton<GameData>.Instance.GamePlay = false;

		if (GPGSManager.getInstance().requestState == GPGSManager.REQUEST_STATE.PLAY_GAME) {
			GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.SHOW_RESULT_TEXT;
		}
	}

	private void AniEventTrigger(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2, int arg3)
	{
		if (arg2.frames[arg3].eventInt == 2)
			bDrop = true;
	}
}
