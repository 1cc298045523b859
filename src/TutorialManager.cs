using UnityEngine;

/// <summary>
/// 처음 플레이할 때 버튼 위에 보여주는 튜토리얼 오버레이. 첫 터치로 GameMgr의 튜토리얼이 닫히면 함께 사라진다.
/// 보이는 동안 isActiveTutorialPopup이 백키와 일시정지를 막는다.
/// </summary>
public class TutorialManager : MonoBehaviour {

	tk2dSpriteAnimator anim;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
	}

	public void playTutorialAnimation()
	{
		Singleton<GameData>.Instance.isActiveTutorialPopup = true;

		anim.Play("tutorial_touch");
	}

	void Update()
	{
		if (Singleton<GameData>.Instance.isActiveTutorialPopup && !Singleton<GameData>.Instance.GameManager.isActiveTutorial)
		{
			Singleton<GameData>.Instance.isActiveTutorialPopup = false;
			Destroy(gameObject);
		}
	}
}
