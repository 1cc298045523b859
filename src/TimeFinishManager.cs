using UnityEngine;

/// <summary>
/// 타임 어택/스테이지 모드의 결승선. 마지막 계단에 놓이고, 끝나면 완주 애니메이션과 사운드를 낸다.
/// </summary>
public class TimeFinishManager : MonoBehaviour {

	tk2dSpriteAnimator anim;
	public AudioClip finishSound;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
	}

	public void playFinishAni()
	{
		if (Singleton<GameData>.Instance.Sound)
		{
			GetComponent<AudioSource>().PlayOneShot(finishSound);
		}

		anim.Play("effect_timefinish");
	}
}
