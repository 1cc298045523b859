/*
 * Handles the plain exit popup. Start fills the localized title and description and shows the exit
 * panel. Yes quits the app. No prepares an interstitial ad if none is loaded and requests a switch
 * back to the start UI. Save opens the save popup only when the network is reachable.
 */
using UnityEngine;

public class ExitManager : MonoBehaviour
{
	public GameObject exitPanel;
	public GameObject exitText;
	public GameObject exitBg;
	
	public GameObject saveButton;
	
	public UILabel titleLabel;
	public UILabel descriptionLabel;

	// Use this for initialization
	void Start ()
	{
		titleLabel.text = Singleton<LanguageMgr>.Instance.getExitTitleText();
		descriptionLabel.text = Singleton<LanguageMgr>.Instance.getExitDescriptionText();
		
		exitPanel.SetActive(true);
		exitText.SetActive(false);
	}
	
	public void showExitPopup(){
	}
	
	public void onSelectYesButton(){
		Application.Quit();
	}
	
	public void onSelectNoButton(){
		if(!Singleton<UserData>.Instance.isLoadInterstitial){
			TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_close", "tnkhandler_close");
		}

		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}
	
	public void onSelectSaveButton(){
		// With no connection the tap does nothing.
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			return;
		}
		
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().savePopup.SetActive(true);
		
	}
}
