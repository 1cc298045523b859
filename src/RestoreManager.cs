/*
 * Drives a restore/save screen by toggling GameObjects and choosing Korean or English sprites from
 * LanguageMgr's current language. showRestorePopup shows the background with a restore-complete
 * image. runRestoreText hides that background and plays a localized clip on restoreAnimation.
 * showClosePopup shows the saving image and hides both. The OK button quits the application.
 */
using UnityEngine;

public class RestoreManager : MonoBehaviour {

	public GameObject restoreAnimation;

	public GameObject restoreBg;
	public GameObject restoreText;

	public GameObject savingText;

	public void showClosePopup(){
		savingText.SetActive (true);
		// Any language other than Korean falls back to the English sprite.
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
			savingText.GetComponent<UISprite>().spriteName = "ui_saving_kr";
		} else {
			savingText.GetComponent<UISprite>().spriteName = "ui_saving_en";
		}
		restoreAnimation.SetActive (false);
		restoreBg.SetActive (false);
	}

	public void runRestoreText(){
		restoreBg.SetActive (false);

		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
			restoreAnimation.GetComponent<tk2dSpriteAnimator> ().Play ("restore_kr");
		} else {
			restoreAnimation.GetComponent<tk2dSpriteAnimator> ().Play ("restore_en");
		}
	}

	public void showRestorePopup(){
		restoreAnimation.SetActive (false);
		restoreBg.SetActive (true);
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
			restoreText.GetComponent<UISprite>().spriteName = "ui_restore_kr_complete";
		} else {
			restoreText.GetComponent<UISprite>().spriteName = "ui_restore_en_complete";
		}
	}

	public void onOkButton(){
		Application.Quit ();
	}
}
