/*
 * Shows a waiting popup whose label cycles through zero to three trailing dots every 0.2 seconds
 * while it is shown. showConnectPopup sets the base text, starts the timers and raises the shared
 * isActiveConnectPopup flag, which makes BackKeyMgr ignore the back key. hideConnectPopup clears
 * that flag. If the popup stays up for GPGSManager.MAX_DISCONNECT_TIME, it hides itself and shows
 * a native network error message.
 */
using UnityEngine;

public class ConnectPopupManager : MonoBehaviour {

	public UILabel connectLabel;

    private float _nowTime = 0f;
    private bool _isShowConnectPopup = false;

    //Connect Panel Text
    int _connectIndex = 0;
    float _connectTime = 0f;
    string _text;

    void Start() {
        _nowTime = 0f;
    }

    void Update() {
        if (_isShowConnectPopup) {
            // The timeout hides the popup and raises the error message once, because hiding clears
            // _isShowConnectPopup and Update then stops counting.
            if (_nowTime >= GPGSManager.MAX_DISCONNECT_TIME) {
                hideConnectPopup();
                this._showNetworkErrorPopup();
            }

            // The frame time is added after this check, so the text changes on the first frame
            // that reaches 0.2 seconds, and the counter restarts from zero.
            if (_connectTime >= 0.2f) {
                _updateConnectText();
                _connectTime = 0f;
            }

            _connectTime += Time.deltaTime;
            _nowTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// The index runs 0→1→2→3→0, so the first update after showing adds one dot. For example, with
    /// _text "connect", the label reads "connect.", then "connect..", "connect...", then "connect".
    /// </summary>
    void _updateConnectText() {
        if (_connectIndex < 3) {
            _connectIndex ++;
        }
        else {
            _connectIndex = 0;
        }

        string text = string.Empty;

        if (_connectIndex == 0) {
            text = _text;
        }
        else if (_connectIndex == 1) {
            text = _text + ".";
        }
        else if (_connectIndex == 2) {
            text = _text + "..";
        }
        else if (_connectIndex == 3) {
            text = _text + "...";
        }

        connectLabel.text = text;
    }

    public void showConnectPopup(GameData.CONNECT_TYPE type = GameData.CONNECT_TYPE.CONNECT) {
        // Only the timeout timer is reset here; the dot index and dot timer keep their values from
        // the last time the popup was shown.
        _nowTime = 0f;
        _isShowConnectPopup = true;

        // A type that is neither CONNECT nor RESTORE keeps the previous text.
        if (type == GameData.CONNECT_TYPE.CONNECT) {
            _text = "connect";
        }
        else if (type == GameData.CONNECT_TYPE.RESTORE) {
            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
                _text = "아이템 지급 중";
            }
            else {
                _text = "restoring";
            }
        }

        this.gameObject.SetActive(true);
        Singleton<GameData>.Instance.isActiveConnectPopup = true;
    }

    public void hideConnectPopup() {
        _nowTime = 0f;
        _isShowConnectPopup = false;
        this.gameObject.SetActive(false);
        Singleton<GameData>.Instance.isActiveConnectPopup = false;
    }

    #region ErrorCallback
    private void _showNetworkErrorPopup() {
        Debug.Log("PROMO CODE STOP CONNECT PANEL");
        AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.NETWORK_ERROR);
    }
	#endregion
}
