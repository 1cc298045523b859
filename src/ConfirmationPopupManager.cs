/*
 * Picks the popup text sprite by appending the current language code to a fixed prefix.
 */
using UnityEngine;

public class ConfirmationPopupManager : MonoBehaviour {

    public UISprite popupText;

	void Start () {
        string languageCode = Singleton<LanguageMgr>.Instance.getLanguageCode();
        string spriteName = "ui_popup_buy_" + languageCode;
        this.popupText.spriteName = spriteName;
	}
}
