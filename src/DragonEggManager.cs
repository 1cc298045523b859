/*
 * Shows a collectible egg whose clip names are egg_ followed by a character's name and then _turn
 * or _get. setItemInfo refreshes those names and hides the egg. turnItem shows the egg and plays
 * the turning clip. getItem plays the pickup clip and sound, and the egg is hidden and marked
 * inactive when that clip completes.
 */
using UnityEngine;

public class DragonEggManager : MonoBehaviour {
	
	tk2dSpriteAnimator _anim;

	string _getAniName;
	string _turnAniName;

	public AudioClip itemSound;
	bool _isActiveItem;

	public bool isActiveItem
	{
		get { return _isActiveItem; }
	}
	
	void Awake()
	{
		_anim = GetComponent<tk2dSpriteAnimator>();
	}

	// Use this for initialization
	void Start () {
		
	}

	public void updateAnimationName(GameData.CHAR_ID charID)
	{
		GameData.CharacterAniInfo aniInfo = Singleton<GameData>.Instance.CharacterPath[charID];
		
		_turnAniName = "egg_" + aniInfo.name + "_turn";
		_getAniName = "egg_" + aniInfo.name + "_get";
	}

	public void setItemInfo(int dragonCharID)
	{
		// -1 keeps whichever names were set before.
		if(dragonCharID != -1)
		{
			updateAnimationName((GameData.CHAR_ID)dragonCharID);
		}

		_isActiveItem = false;
		gameObject.SetActive(false);
	}

	public void turnItem()
	{
		_isActiveItem = true;
		gameObject.SetActive(true);
		_anim.Play(_turnAniName);
	}

	public void getItem()
	{
		_anim.Play(_getAniName);

		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(itemSound);

		_anim.AnimationCompleted = _completeGetItemAnimation;
	}

	void _completeGetItemAnimation(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
	{
		gameObject.SetActive(false);
		_isActiveItem = false;
	}
}
