/*
 * Shows one coin of a five-letter bonus set and picks tk2d clip names from bonusType.
 * playAnimation activates the object and plays its turning clip. getAnimation plays the pickup
 * sound and clip and registers completeGetAnimation. When the clip ends, that handler hides the
 * object, clears isActiveItem and removes itself as the completion callback.
 */
using UnityEngine;

public class BonusManager : MonoBehaviour {

	public GameData.BONUS_TYPE bonusType;
	public AudioClip bonusSound;

	bool _isActiveItem;

	public bool isActiveItem
	{
		get { return _isActiveItem; } 
	}

	public void initBonusItem()
	{
		_isActiveItem = false;
		gameObject.SetActive(false);
	}

	public void playAnimation()
	{
		string aniName = string.Empty;

		// A bonusType outside these five cases leaves the clip name empty.
		switch(bonusType) {
		case GameData.BONUS_TYPE.B: aniName = "coin_b_turn"; break;
		case GameData.BONUS_TYPE.O: aniName = "coin_o_turn"; break;
		case GameData.BONUS_TYPE.N: aniName = "coin_n_turn"; break;
		case GameData.BONUS_TYPE.U: aniName = "coin_u_turn"; break;
		case GameData.BONUS_TYPE.S: aniName = "coin_s_turn"; break;
		}
		
		_isActiveItem = true;
		gameObject.SetActive(true);
		GetComponent<tk2dSpriteAnimator>().Play(aniName);
	}

	public void getAnimation()
	{
		string aniName = string.Empty;

		switch(bonusType) {
		case GameData.BONUS_TYPE.B: aniName = "coin_b_get"; break;
		case GameData.BONUS_TYPE.O: aniName = "coin_o_get"; break;
		case GameData.BONUS_TYPE.N: aniName = "coin_n_get"; break;
		case GameData.BONUS_TYPE.U: aniName = "coin_u_get"; break;
		case GameData.BONUS_TYPE.S: aniName = "coin_s_get"; break;
		}

		// isActiveItem stays true until the get clip has finished.
		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(bonusSound);
		
		gameObject.SetActive(true);
		GetComponent<tk2dSpriteAnimator>().Play(aniName);
		GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeGetAnimation;
	}
	
	void completeGetAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		_isActiveItem = false;
		gameObject.SetActive(false);
		GetComponent<tk2dSpriteAnimator>().AnimationCompleted = null;
	}
}
