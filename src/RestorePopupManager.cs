/*
 * Asks whether to restore saved data. Yes hides the popup and loads data through GPGSGameSave. No
 * stores the current GPGS user ID and writes SaveData.
 */
using UnityEngine;

public class RestorePopupManager : MonoBehaviour {

	public UILabel restoreLabel;
	public UILabel restoreImportantLabel;

	private float _nowTime = 0f;

	private bool _isInputButton = false;

	// Use this for initialization
	void Start () {
		restoreLabel.text = Singleton<LanguageMgr> .Instance.getRestorePopup() ;
		restoreImportantLabel.text = Singleton<LanguageMgr> .Instance.getRestoreImportantText() ;
	}

	public void onSelectYesButton(){
		
		this.gameObject.SetActive (false);

		GPGSGameSave.getInstance ().loadGameData ();
	}

	public void onSelectNoButton(){
		// The ID is set before updateSaveData so the write includes it.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.GPGS_USER_ID,  GPGSManager.getInstance().playerInfo.userID);
		Singleton<SaveData>.Instance.updateSaveData();

		this.gameObject.SetActive (false);
	}
}
