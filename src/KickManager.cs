/*
 * Plays the kick clip named in the inspector, with sound when sound is enabled, and hides its own
 * object once the clip finishes.
 */
using UnityEngine;

public class KickManager : MonoBehaviour {

    tk2dSpriteAnimator          anim;
    public AudioClip            kickSound;
    public string                       kickAniName;

	void Awake () {
        anim = GetComponent<tk2dSpriteAnimator>();
	}

    public void playAnimation()
    {
        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(kickSound);
        }

        anim.Play(kickAniName);

        anim.AnimationCompleted = completeGetAnimation;
    }

    void completeGetAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
    	gameObject.SetActive(false);
    	// Clearing the handler stops later clips on this animator from hiding the object until
    	// playAnimation sets it again.
    	anim.AnimationCompleted = null;
    }
}
