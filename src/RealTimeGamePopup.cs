using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 실시간 대전 중의 글자 판넬 (GameMgr.readyPanel). 시작 때 READY → GO 를 보여주고 콜백을 부르며,
/// 승부가 나면 FINISH 를 RESULT_SHOW_TIME 동안 보여준 뒤 결과 화면(SHOW_RESULT_PANEL)으로 넘깁니다.
/// </summary>
public class RealTimeGamePopup : MonoBehaviour {

	public UILabel gameLabel;

	const float READY_TIME = 1f;
	const float GO_TIME = 0.5f;
	const float RESULT_SHOW_TIME = 2f;

	public void playReadyAnimation(Action onComplete)
	{
		StartCoroutine(_playReadyAnimation(onComplete));
	}

	IEnumerator _playReadyAnimation(Action onComplete)
	{
		gameLabel.text = "READY";
		yield return new WaitForSeconds(READY_TIME);

		gameLabel.text = "GO";
		yield return new WaitForSeconds(GO_TIME);

		onComplete();
	}

	public void showGamePopup()
	{
		gameLabel.text = "FINISH";
		StartCoroutine(_showResultPanel());
	}

	IEnumerator _showResultPanel()
	{
		yield return new WaitForSeconds(RESULT_SHOW_TIME);

		if (GPGSManager.getInstance().requestState == GPGSManager.REQUEST_STATE.COMPLETE_SHOW_RESULT_TEXT) {
			GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.SHOW_RESULT_PANEL;
		}
	}

	public void stopGamePopup()
	{
		gameObject.SetActive(false);
	}
}
