using UnityEngine;

/// <summary>
/// 실시간 대전 첫 판넬 (GameMgr.matchPanel): 내 이름, 전적, 등급, 남은 티켓.
/// 빠른 매치 버튼은 티켓이 있을 때 매칭 팝업(PvpInfoPopup)을 엽니다. 등급 버튼은 tierPopup(MatchTierPopup).
/// </summary>
public class MatchPopup : MonoBehaviour {

	public UILabel nameLabel;
	public UILabel recordLabel;
	public UILabel ticketLabel;
	public UISprite tierIcon;

	public GameObject tierPopup;

	public bool isActiveMatchPanel;

	public void updateMatchPopup()
	{
		isActiveMatchPanel = true;
		tierPopup.SetActive(false);

		PvpPlayerInfo playerInfo = GPGSManager.getInstance().playerInfo;

		nameLabel.text = playerInfo.name;
		recordLabel.text = playerInfo.winCount + "W " + playerInfo.loseCount + "L";
		ticketLabel.text = Singleton<UserData>.Instance.pvpTicketCount.ToString();
		tierIcon.spriteName = GPGSManager.getInstance().getPvpLevelName(playerInfo.winCount);
	}

	public void onSelectQuickMatch()
	{
		// 티켓은 대전이 시작될 때 (GPGSManager.initGame) 하나 씁니다.
		if (Singleton<UserData>.Instance.pvpTicketCount <= 0) {
			return;
		}

		onExit();
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel.GetComponent<PvpInfoPopup>().startMatching();
	}

	public void onSelectTier()
	{
		tierPopup.SetActive(true);
		tierPopup.GetComponent<MatchTierPopup>().initMatchTier();
	}

	public void onExit()
	{
		isActiveMatchPanel = false;
		gameObject.SetActive(false);
	}
}
