using UnityEngine;

/// <summary>
/// 게임 중 코인 표시(GameUICoinBg). 코인을 먹을 때마다 UserData의 코인 수로 라벨을 갱신한다.
/// </summary>
public class UICoin : MonoBehaviour {

	public void updateUI()
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GameUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
	}
}
