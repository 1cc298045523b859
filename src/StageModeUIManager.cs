using UnityEngine;

/// <summary>
/// 스테이지(배틀) 모드 패널. 지금 스테이지(BattleScore + 1)와 목표 계단 수를 보여주고,
/// 배틀 스테이지에서는 플레이어와 상대의 아이콘을 목표까지의 진행 막대 위에서 움직인다.
/// </summary>
public class StageModeUIManager : MonoBehaviour {

	public GameObject battlePanel;
	public GameObject playerIcon;
	public GameObject enemyIcon;
	public GameObject stageInfoBg;			// 첫 터치 전까지 보이는 스테이지 안내

	public UILabel stageLabel;
	public UILabel conditionLabel;

	public void initStageMode()
	{
		GameData.StageModeInfo info = Singleton<GameData>.Instance.getStageMode(Singleton<UserData>.Instance.BattleScore);

		stageLabel.text = (Singleton<UserData>.Instance.BattleScore + 1).ToString();
		conditionLabel.text = info.condition1.ToString();

		stageInfoBg.SetActive(true);
	}

	public void initBattleIcon()
	{
		updateBattleIcon(0, 0);
	}

	/// <summary>
	/// 0 계단은 x = -175, 목표 계단(stageCondition)은 x = 170 (345 폭의 막대).
	/// </summary>
	public void updateBattleIcon(int playerStairs, int enemyStairs)
	{
		playerIcon.transform.localPosition = new Vector3(_getIconPositionX(playerStairs), playerIcon.transform.localPosition.y, 0f);
		enemyIcon.transform.localPosition = new Vector3(_getIconPositionX(enemyStairs), enemyIcon.transform.localPosition.y, 0f);
	}

	float _getIconPositionX(int stairs)
	{
		float moveWidth = ((float)stairs / (float)Singleton<GameData>.Instance.stageCondition) * 345f;

		return moveWidth - 175f;
	}
}
