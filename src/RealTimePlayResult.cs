using UnityEngine;

/// <summary>
/// 실시간 대전 결과 화면 (UISpriteMgr.RealTimeResultUI). 더 높이 올라간 쪽이 이기고, 같거나 내가 나갔으면
/// (isLeftPlayer) 집니다. 승패는 한 판에 한 번 (isUpdateResultPanel) WIN_COUNT/LOSE_COUNT 에 더하고, 방을 나옵니다.
/// </summary>
public class RealTimePlayResult : MonoBehaviour {

	public UILabel resultLabel;
	public UILabel playerLabel;
	public UILabel enemyLabel;
	public UILabel recordLabel;

	public void updateResult()
	{
		GPGSManager gpgs = GPGSManager.getInstance();
		int playerStairs = Singleton<GameData>.Instance.StaircaseCount;
		int enemyStairs = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy.GetComponent<PlayerEnemyMove>().stairsCount;
		bool isWin = !gpgs.isLeftPlayer && playerStairs > enemyStairs;

		if (!gpgs.isUpdateResultPanel) {
			gpgs.isUpdateResultPanel = true;

			if (isWin) {
				gpgs.playerInfo.winCount++;
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WIN_COUNT, gpgs.playerInfo.winCount.ToString());
				// PVP_WIN 미션 (UserData.updateMissionCount)
				Singleton<GameData>.Instance.isWinPvp = true;
			}
			else {
				gpgs.playerInfo.loseCount++;
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LOSE_COUNT, gpgs.playerInfo.loseCount.ToString());
			}
			Singleton<SaveData>.Instance.updateSaveData();

			gpgs.GPGSDisconnect();
		}

		resultLabel.text = isWin ? "WIN" : "LOSE";
		playerLabel.text = gpgs.playerInfo.name + " " + playerStairs;
		enemyLabel.text = gpgs.enemyInfo.name + " " + enemyStairs;
		recordLabel.text = gpgs.playerInfo.winCount + "W " + gpgs.playerInfo.loseCount + "L";
	}

	/// <summary>
	/// 처음 화면으로: 대전 전의 모드로 돌아가고 상대 캐릭터를 치웁니다.
	/// </summary>
	public void onSelectHomeButton()
	{
		Singleton<GameData>.Instance.SelectMode = Singleton<GameData>.Instance.SelectPreviousMode;
		Destroy(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().PlayerEnemy);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onHomeButtonTouch();
	}
}
