/*
 * Runs a pickup sprite through hidden, spinning and collected states, and exposes isActiveItem so
 * callers can tell whether it can still be collected. setItem hides it, turnItem shows it and
 * spins it, getItem plays the collect clip, and the completion callback hides it again.
 */
using UnityEngine;

public class GoldPigItemManager : MonoBehaviour {

    public AudioClip    itemSound;
    private tk2dSpriteAnimator _anim;

    private bool        _isActiveItem;
    public bool isActiveItem
    {
        get { return _isActiveItem; }
    }

    void Awake()
    {
        _anim = GetComponent<tk2dSpriteAnimator>();

        // The handler is set once here, so it runs whenever any non-looping clip on this animator
        // finishes, not only the collect clip.
        _anim.AnimationCompleted = _completeGetItemAnimation;
    }

	void Start () {
	}

    public void setItem()
    {
        _isActiveItem = false;

        gameObject.SetActive(false);
    }

    public void turnItem()
    {
        _isActiveItem = true;

        gameObject.SetActive(true);
        _anim.Play("goldpig_turn");
    }

    public void getItem()
    {
        _anim.Play("goldpig_get");

        if (Singleton<GameData>.Instance.Sound)
        {
            GetComponent<AudioSource>().PlayOneShot(itemSound);
        }
    }

    void _completeGetItemAnimation(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
    {
        gameObject.SetActive(false);

        _isActiveItem = false;
    }
}
