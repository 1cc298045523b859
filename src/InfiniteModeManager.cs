using UnityEngine;

/// <summary>
/// 노말(무한) 모드 패널: 게임 화면에 최고 기록을 보여준다.
/// </summary>
public class InfiniteModeManager : MonoBehaviour {

	public UILabel bestLabel;

	public void updateInfiniteMode()
	{
		bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
	}
}
