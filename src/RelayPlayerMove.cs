using UnityEngine;
using System.Collections;

/// <summary>
/// 릴레이 모드의 상대 주자. 플레이어가 출발하면 자기 시계로 _updateTime마다 한 계단씩 오르고, 10계단마다
/// _decreaseUpdateTime만큼 빨라진다. 만들어진 계단 끝에 닿아도 계단 수는 계속 센다.
/// 플레이어가 같은 계단에 닿으면 GameMgr.updateRelayMode가 playDropAni로 떨어뜨린다.
/// </summary>
public class RelayPlayerMove : MonoBehaviour {

	tk2dSpriteAnimator anim;
	public int stairsCount;					// 지금 서 있는 계단

	GameData.CharacterAniName _charAniName;
	float _updateTime;						// 한 계단 오르는 시간
	float _decreaseUpdateTime;				// 10계단마다 줄어드는 시간
	float _nowTime;
	int _moveCount;
	bool _walking;
	bool _isPlayDropAction;

	public void setCharacterID(GameData.CHAR_ID charID, int skinIndex, float updateTime, float decreaseUpdateTime, int stairsCount)
	{
		anim = GetComponent<tk2dSpriteAnimator>();

		_updateTime = updateTime;
		_decreaseUpdateTime = decreaseUpdateTime;
		this.stairsCount = stairsCount;
		_nowTime = 0f;
		_moveCount = 0;
		_walking = false;
		_isPlayDropAction = false;

		_charAniName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName;

		// 서 있는 계단의 방향을 본다 (오른쪽 계단이면 뒤집는다)
		StageMgr stageMgr = Singleton<GameData>.Instance.GameManager.stageObj.GetComponent<StageMgr>();
		if (stageMgr.listStageBlock.Count > stairsCount && stageMgr.listStageBlock[stairsCount].isLeft == false)
		{
			transform.localScale = new Vector3(-1f, 1f, 1f);
		}

		anim.Play(_charAniName.aniIdle);
	}

	void Update()
	{
		if (Singleton<GameData>.Instance.Failed) return;

		// 플레이어가 출발해야 같이 출발한다
		if (Singleton<GameData>.Instance.GameManager.isGameStart == false) return;

		if (_isPlayDropAction) return;

		if (_nowTime >= _updateTime)
		{
			_upCharacter();
			_nowTime = 0f;
		}

		_nowTime += Time.deltaTime;
	}

	void _upCharacter()
	{
		StageMgr stageMgr = Singleton<GameData>.Instance.GameManager.stageObj.GetComponent<StageMgr>();

		// 계단이 있으면 그 위로 옮긴다 (GameMgr.createRelayPlayer와 같은 자리)
		if (stageMgr.listStageBlock.Count > stairsCount + 1)
		{
			if (stageMgr.listStageBlock[stairsCount].turn)
			{
				transform.localScale = new Vector3(transform.localScale.x * -1, 1f, 1f);
			}

			Vector2 staircaseSize = Singleton<GameData>.Instance.GameManager.StaircaseSize;
			transform.position = stageMgr.listStageBlock[stairsCount + 1].objBlock.transform.position - new Vector3(-0.34f, (staircaseSize.y / 2.0f) - 0.6f, 0.0f);
		}

		stairsCount++;

		_walking = !_walking;
		anim.Play(_walking ? _charAniName.aniRight : _charAniName.aniLeft);

		_moveCount++;
		if (_moveCount % 10 == 0)
		{
			_updateTime -= _decreaseUpdateTime;
		}

		// 거리 아이콘과 RELAY_MAX_COUNT 만큼 앞섰는지 확인
		Singleton<GameData>.Instance.GameManager.updateRelayMode();
	}

	// 플레이어에게 따라잡혀 떨어진다
	public void playDropAni()
	{
		if (_isPlayDropAction) return;
		_isPlayDropAction = true;

		anim.Play(_charAniName.sprDrop);
		StartCoroutine(_dropAction(1.0f));
	}

	IEnumerator _dropAction(float waitTime)
	{
		float nowTime = 0f;

		while (nowTime < waitTime)
		{
			transform.Translate(new Vector3(0f, -30f * Time.deltaTime, 0f));
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}

		Destroy(gameObject);
	}
}
