/*
 * Asks whether to save, with the prompt text picked by language on Start. If the player is logged
 * in, Yes starts the save; otherwise it starts a login with SAVE as the next step. Both answers
 * then hide the popup.
 */
using AssemblyCSharp;
using UnityEngine;

public class SavePopupManager : MonoBehaviour {
    public GameObject saveLabel;

    private void Start() {
        if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
            saveLabel.GetComponent<UILabel>().text = "저장할까요?";
        } else {
            saveLabel.GetComponent<UILabel>().text = "Do you want to save?";
        }
    }

    public void onSelectYesButton() {
        if (GPGSManager.getInstance().isLoginGPGS) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().showConnectPopup(GameData.CONNECT_TYPE.CONNECT);
            // SAVE is recorded as the pending step before the save starts, so whatever GPGSManager
            // runs next knows what follows.
            GPGSManager.getInstance().nextExecute = new GPGSManager.NEXT_EXCUTE?(GPGSManager.NEXT_EXCUTE.SAVE);
            GPGSGameSave.getInstance().initSaveGame();
        } else {
            GPGSManager.getInstance().tryGameServiceLogin(new GPGSManager.NEXT_EXCUTE?(GPGSManager.NEXT_EXCUTE.SAVE));
        }
        // The popup closes at once without waiting for the save or login to finish.
        onSelectNoButton();
    }

    public void onSelectNoButton() {
        gameObject.SetActive(false);
    }
}
