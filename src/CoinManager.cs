/*
 * Runs a pooled coin's animations. playAnimation marks the pool object in use and plays the given
 * clip. getAnimation plays the pickup sound and the getAniName clip, and releases the pool object
 * when that clip completes.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	tk2dSpriteAnimator anim;

	public AudioClip getSound;
	public string getAniName;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
	}
 
	public void playAnimation(string aniName)
	{
		gameObject.GetComponent<MemoryPoolObject>().setUse(true);
		anim.Play(aniName);
	}

	public void getAnimation()
	{
		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(getSound);
		anim.Play(getAniName);

		anim.AnimationCompleted = completeGetAnimation;
	}
	
	void completeGetAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		gameObject.GetComponent<MemoryPoolObject>().setUse(false);
	}

}
