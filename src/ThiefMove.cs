using UnityEngine;
using System.Collections;

/// <summary>
/// 도둑 모드의 도둑. GameMgr가 자기 시계로 한 계단씩 올리고 위치를 옮기며, 여기서는 방향과 애니메이션을 맡는다.
/// 잡히면 판이 끝나고(성공) 잠시 뒤 결과창을 연다.
/// </summary>
public class ThiefMove : MonoBehaviour {

	tk2dSpriteAnimator anim;
	bool walking = false;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		anim.Play("thief_idle");
	}

	// 방향을 바꾸며 한 계단 오른다
	public void ThiefTurn(bool isTurn)
	{
		_moveThief(isTurn);
	}

	// 같은 방향으로 한 계단 오른다
	public void ThiefUp(bool isTurn)
	{
		_moveThief(isTurn);
	}

	public void ThiefCatch()
	{
		Singleton<GameData>.Instance.Failed = true;

		anim.Play("thief_catch");
		StartCoroutine(_completeCatch(1.6f));
	}

	void _moveThief(bool isTurn)
	{
		if (isTurn)
		{
			transform.localScale = new Vector3(transform.localScale.x * -1, 1f, 1f);
		}

		// 왼발 오른발을 번갈아 낸다
		walking = !walking;
		anim.Play(walking ? "thief_right" : "thief_left");
	}

	IEnumerator _completeCatch(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		Singleton<GameData>.Instance.showResultPopup();
	}
}
