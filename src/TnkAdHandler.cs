using UnityEngine;

/// <summary>
/// TNK 광고 SDK 의 응답을 받는 핸들러. 씬에 이름으로 놓입니다 (tnkhandler_start, tnkhandler_interstitial,
/// tnkhandler_close, tnkhandler_incentive). SDK 는 핸들러 오브젝트의 이름으로 메시지를 보냅니다.
/// </summary>
public class TnkAdHandler : MonoBehaviour {

	// 오퍼월 (incentive) 의 게시 상태 응답: TNK 오퍼월을 젬 상점에 올립니다 (Setup.SetTapjoy 처럼).
	void onPublishState(string state)
	{
		Singleton<UserData>.Instance.isLoadIncentive = true;
		if (!Singleton<GameData>.Instance.offerwallList.Contains(GameData.OFFERWALL_TYPE.TNK)) {
			Singleton<GameData>.Instance.offerwallList.Add(GameData.OFFERWALL_TYPE.TNK);
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateActiveOfferwall();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoinBg();
		}
	}

	// 전면 광고가 준비됨: 팝업 광고 (UISpriteMgr) 와 종료 광고 (BackKeyMgr, ExitManager) 가 읽는 값을 켭니다.
	void onLoad()
	{
		if (gameObject.name == "tnkhandler_interstitial") {
			Singleton<UserData>.Instance.isLoadInterstitialPopup = true;
		}
		else if (gameObject.name == "tnkhandler_close") {
			Singleton<UserData>.Instance.isLoadInterstitial = true;
		}
	}
}
