using UnityEngine;

/// <summary>
/// 친구 초대 팝업: 초대 화면에는 내 초대 코드(기기 ID 앞 8자리)를, 코드 입력 화면에는 이미 입력한 코드
/// (INVITE_CODE, 없으면 "-1")를 보여줍니다.
/// </summary>
public class InviteManager : MonoBehaviour {

	public GameObject invitePanel;
	public GameObject insertCodePanel;
	public UILabel myCodeLabel;
	public UILabel insertCodeLabel;

	public void openInvite()
	{
		invitePanel.SetActive(true);
		insertCodePanel.SetActive(false);
		string uuid = Singleton<UserData>.Instance.uuid ?? string.Empty;
		myCodeLabel.text = uuid.Substring(0, System.Math.Min(8, uuid.Length)).ToUpper();
	}

	public void openInsertCode()
	{
		invitePanel.SetActive(false);
		insertCodePanel.SetActive(true);
		insertCodeLabel.text = (Singleton<UserData>.Instance.inviteCode == "-1") ? string.Empty : Singleton<UserData>.Instance.inviteCode;
	}

	public void onExitInvite()
	{
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isOpenInvitePopup = false;
		gameObject.SetActive(false);
	}
}
