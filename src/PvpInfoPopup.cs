using UnityEngine;
using System.Collections;

/// <summary>
/// 실시간 대전 매칭 팝업 (GameMgr.matchGamePanel). startMatching 으로 빠른 매치를 걸고, 상대가 정해지면
/// (completeEnemyMatching) 상대를 MATCH_SHOW_TIME 동안 보여준 뒤 대전을 시작(INIT_GAME)합니다.
/// </summary>
public class PvpInfoPopup : MonoBehaviour {

	public UILabel stateLabel;
	public UILabel enemyNameLabel;
	public UILabel enemyRecordLabel;
	public UISprite enemyTierIcon;

	public bool isActivePvpPanel;

	const float MATCH_SHOW_TIME = 2f;

	public void startMatching()
	{
		gameObject.SetActive(true);
		isActivePvpPanel = true;

		stateLabel.text = "matching";
		enemyNameLabel.text = string.Empty;
		enemyRecordLabel.text = string.Empty;

		GPGSManager.getInstance().startQuickMatch();
	}

	public void completeEnemyMatching(PvpPlayerInfo enemy)
	{
		stateLabel.text = "VS";
		enemyNameLabel.text = enemy.name;
		enemyRecordLabel.text = enemy.winCount + "W " + enemy.loseCount + "L";
		enemyTierIcon.spriteName = GPGSManager.getInstance().getPvpLevelName(enemy.winCount);

		StartCoroutine(_startGame());
	}

	IEnumerator _startGame()
	{
		yield return new WaitForSeconds(MATCH_SHOW_TIME);

		if (GPGSManager.getInstance().requestState == GPGSManager.REQUEST_STATE.COMPLETE_SHOW_MATCH_PANEL) {
			GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.INIT_GAME;
		}
	}

	public void stopMatching()
	{
		isActivePvpPanel = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 매칭 취소: 방을 나오면 (GPGSDisconnect) 팝업도 닫힙니다.
	/// </summary>
	public void onExitMatching()
	{
		GPGSManager.getInstance().GPGSDisconnect();
	}
}
