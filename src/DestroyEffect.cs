/*
 * Deactivates its GameObject, without destroying it, when the attached tk2d animation finishes;
 * Start sets the callback.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour {

	tk2dSpriteAnimator anim;
	GameObject _myObject;

	void Start()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		anim.AnimationCompleted = AnimationCompleted;
		_myObject = gameObject;
	}

	private void AnimationCompleted(tk2dSpriteAnimator sprtie, tk2dSpriteAnimationClip clip) 
	{
		_myObject.SetActive(false);
	}
}
