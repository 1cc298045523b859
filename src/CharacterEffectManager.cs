/*
 * Hides a tk2d effect by disabling its sprite component whenever the attached animation finishes;
 * Start hooks up the handler.
 */
using UnityEngine;

public class CharacterEffectManager : MonoBehaviour {
	
	tk2dSpriteAnimator anim;
	
	GameObject _myObject;
	
	void Start()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		anim.AnimationCompleted = AnimationCompleted;		
		_myObject = gameObject;		
	}

	private void AnimationCompleted(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) 
	{
		GetComponent<tk2dSprite>().enabled = false;
	}
}
