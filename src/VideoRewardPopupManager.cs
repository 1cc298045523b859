using UnityEngine;

/// <summary>
/// 동영상 광고 보상 팝업 (UISpriteMgr.RewardPopupBg). 보상(젬)은 UserData 가 주고, 이 팝업은 알리고 닫힙니다.
/// 떠 있는 동안 뒤로 가기는 이 팝업을 닫습니다 (GameData.isActiveVideoRewardPopup).
/// </summary>
public class VideoRewardPopupManager : MonoBehaviour {

	public void showPopup()
	{
		gameObject.SetActive(true);
		Singleton<GameData>.Instance.isActiveVideoRewardPopup = true;
	}

	public void onClose()
	{
		Singleton<GameData>.Instance.isActiveVideoRewardPopup = false;
		gameObject.SetActive(false);
	}
}
