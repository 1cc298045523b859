/*
 * Plays a one-off dust effect: playAnimation plays dustSound when sound is on, shows the object
 * and runs dustAniName. The completion handler then hides the object and removes itself.
 */
using UnityEngine;

public class DustManager : MonoBehaviour {

	tk2dSpriteAnimator anim;

	public AudioClip dustSound;
	public string dustAniName;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
	}

	public void initAnimation()
	{
		gameObject.SetActive(false);
	}

	public void playAnimation()
	{
		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(dustSound);

		gameObject.SetActive(true);
		anim.Play(dustAniName);

		anim.AnimationCompleted = completeGetAnimation;
	}
	
	void completeGetAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		gameObject.SetActive(false);
		anim.AnimationCompleted = null;
	}
}
