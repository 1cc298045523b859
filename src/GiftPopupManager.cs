using UnityEngine;

/// <summary>
/// 선물 팝업: 선물 보석을 한 번만 줍니다 (ICON_ID.GIFT_GEM 이 받음 표시). 이미 받았으면 바로 닫힙니다.
/// </summary>
public class GiftPopupManager : MonoBehaviour {

	public UILabel giftLabel;

	private readonly int GIFT_GEM_COUNT = 30;

	public void showGiftPopup()
	{
		if(Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.GIFT_GEM])
		{
			Destroy(gameObject);
			return;
		}

		Singleton<GameData>.Instance.isActiveGiftPopup = true;
		Singleton<UserData>.Instance.gemCount += GIFT_GEM_COUNT;
		Singleton<UserData>.Instance.updateGemCount();
		Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.GIFT_GEM, true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		giftLabel.text = GIFT_GEM_COUNT.ToString();
	}

	public void onSelectClose()
	{
		Singleton<GameData>.Instance.isActiveGiftPopup = false;
		Destroy(gameObject);
	}
}
