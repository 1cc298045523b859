using UnityEngine;

/// <summary>
/// 계단 위의 주간 미션 아이템: turnItem 으로 나타나고, 먹으면 get 애니메이션이 끝날 때 사라집니다.
/// </summary>
public class WeeklyItemManager : MonoBehaviour {

	public AudioClip itemSound;
	private tk2dSpriteAnimator _anim;

	private string _turnAniName;
	private string _getAniName;
	private bool _isActiveItem;

	public bool isActiveItem
	{
		get { return _isActiveItem; }
	}

	void Awake()
	{
		_anim = GetComponent<tk2dSpriteAnimator>();
	}

	/// <summary>
	/// 이번 주 아이템의 애니메이션 이름을 정하고 숨긴 채로 둡니다.
	/// </summary>
	public void setItemInfo(GameData.WEEKLY_REWARD_CHARACTER_TYPE type)
	{
		string itemName = Singleton<GameData>.Instance.getWeeklyItemName(type);
		_turnAniName = "weekly_" + itemName + "_turn";
		_getAniName = "weekly_" + itemName + "_get";

		_isActiveItem = false;
		gameObject.SetActive(false);
	}

	public void turnItem()
	{
		_isActiveItem = true;
		gameObject.SetActive(true);
		// turn 이 끝나도 사라지지 않게, 완료 콜백은 먹을 때만 겁니다.
		_anim.AnimationCompleted = null;
		_anim.Play(_turnAniName);
	}

	public void getItem()
	{
		_anim.AnimationCompleted = _completeGetItemAnimation;
		_anim.Play(_getAniName);

		if(Singleton<GameData>.Instance.Sound)
			GetComponent<AudioSource>().PlayOneShot(itemSound);
	}

	void _completeGetItemAnimation(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
	{
		gameObject.SetActive(false);
		_isActiveItem = false;
	}
}
