/*
 * Fills a lock popup that shows progress toward an unlock: total score toward the mode or map
 * threshold, or owned characters toward the gacha threshold. initPopup first hides every icon and
 * caption and then enables the one set matching the type. onExitPopup hides the popup and clears
 * GameData.isActiveLockPopup.
 */
using UnityEngine;

public class PopupLockManager : MonoBehaviour {

	public UISprite popupLockIconMode;
	public UISprite popupLockIconMap;
	public UISprite popupLockIconGacha;
	public UISprite popupLockText;
	public UISprite popupLockTotalText;
	public UISprite popupLockCharacterText;
	public UILabel popupLockTotalLabel;
	public UISprite popupLockGauge;
	public UILabel popupLockGaugeLabel;

	public enum POPUP_LOCK_TYPE {
		MODE,
		MAP,
		GACHA,
	} 

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Fills the gauge with progress and labels the threshold; the label moves right for the gacha
	/// caption.
	/// </summary>
	public void initPopup (POPUP_LOCK_TYPE type)
	{
		int haveValue = 0;
		int maxValue = 0;
		

		
		popupLockIconMap.enabled = false;
		popupLockIconMode.enabled = false;
		popupLockIconGacha.enabled = false;
		

		popupLockTotalText.enabled = false;
		popupLockCharacterText.enabled = false;

		if(type == POPUP_LOCK_TYPE.MODE)
		{
			haveValue = Singleton<UserData>.Instance.TotalScore;
			maxValue = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MODE_UNLOCK_COUNT;

			popupLockIconMode.enabled = true;
			popupLockTotalText.enabled = true;
			popupLockTotalLabel.transform.localPosition = new Vector3(0,-45,0);
		}
		else if(type == POPUP_LOCK_TYPE.MAP)
		{
			haveValue = Singleton<UserData>.Instance.TotalScore;
			maxValue = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MAP_UNLOCK_COUNT;

			popupLockIconMap.enabled = true;
			popupLockTotalText.enabled = true;
			popupLockTotalLabel.transform.localPosition = new Vector3(0,-45,0);
		}
		else if(type == POPUP_LOCK_TYPE.GACHA)
		{
			haveValue = Singleton<UserData>.Instance.getHaveCharacterAmount();
			maxValue = Singleton<GameData>.Instance.GACHA_UNLOCK_CHARACTER;

			popupLockIconGacha.enabled = true;
			popupLockCharacterText.enabled = true;
			popupLockTotalLabel.transform.localPosition = new Vector3(70,-45,0);
		}

		// Float division, so a score of 30000 toward 50000 fills 0.6. A score of 60000 gives 1.2,
		// which is clamped to a full gauge, while the label still reads "60000/50000".
		float value = (float)haveValue / (float)maxValue;
		
		if(value >= 1)
		{
			value = 1;
		}
		
		popupLockGauge.fillAmount = value;
		popupLockTotalLabel.text = maxValue.ToString();
		
		string textStr = haveValue + "/" + maxValue.ToString();
		
		popupLockGaugeLabel.text = textStr;
		
		// The lock caption sprite is chosen by language code.
		string lockText = "ui_lock_text_" + Singleton<LanguageMgr>.Instance.getLanguageCode();
		
		popupLockText.spriteName = lockText;
	}

	public void onExitPopup ()
	{		
		this.gameObject.SetActive(false);
		Singleton<GameData>.Instance.isActiveLockPopup = false;
	}
}
