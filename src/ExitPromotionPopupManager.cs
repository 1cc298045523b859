/*
 * Shows an exit popup with a cross-promotion banner. initExitPopup sets a global active flag,
 * loops the banner animation and picks one of two layouts from a saved icon flag. It then starts a
 * coroutine that marks the popup fully open after about half a second. onSelectNoButton ignores
 * taps until then, prepares an interstitial if needed and asks UISpriteMgr to close the popup.
 * Download logs analytics and calls the Android plugin's review-page method, and Save needs a
 * connection.
 */
using UnityEngine;
using System.Collections;

public class ExitPromotionPopupManager : MonoBehaviour
{
	public GameObject promotionAnimation;
	public UISprite promotionTitle;
	
	public GameObject bg;
	public GameObject smallBg;
	
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	
	public GameObject promotionPanel;
	public GameObject savePanel;
	public GameObject yesNoPanel;

	/// <summary>
	/// Set only by the opening coroutine and reset on each init; it gates the No button.
	/// </summary>
	private bool _isCompleteOpen;

	// Use this for initialization
	void Start ()
	{
		titleLabel.text = Singleton<LanguageMgr>.Instance.getExitTitleText();
		descriptionLabel.text = Singleton<LanguageMgr>.Instance.getExitDescriptionText();
	}
	
	public void initExitPopup(){
		Singleton<GameData>.Instance.isActiveExitPromotionPopup = true;
		
		_isCompleteOpen = false;

		bool isOpen = false;

		// When the IS_SHOW_EXIT_PROMOTION icon flag is false, the popup uses the compact layout
		// with smallBg and no save panel. Otherwise it uses the full background with the save
		// panel.
		if(Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION] == false){
			isOpen = true;
		}
		
		promotionAnimation.GetComponent<AnimationManager>().setAnimation(AnimationManager.SPRITE_TYPE.NGUI, "ui_exit_train", 8, 0.2f, false);
		promotionAnimation.GetComponent<AnimationManager>().playAnimationLoop("ui_exit_train");
		
		bg.SetActive(false);
		smallBg.SetActive(false);
		
		if(isOpen){
			smallBg.SetActive(true);
			
			savePanel.SetActive(false);
			
			yesNoPanel.transform.localPosition = new Vector3(0f, 120f, 0f);
			promotionPanel.transform.localPosition = new Vector3(0f, 10f, 0f);
			titleLabel.transform.localPosition = new Vector3(0f, 405f, 0f);
			
		}else{
			bg.SetActive(true);
			
			savePanel.SetActive(true);
			
			promotionPanel.transform.localPosition = new Vector3(0f, 200f, 0f);
			yesNoPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
			titleLabel.transform.localPosition = new Vector3(0f, -100f, 0f);
		}


		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
			promotionTitle.spriteName = "ui_exit_train_title_kr";
		}else{
			promotionTitle.spriteName = "ui_exit_train_title_en";
		}
		
		titleLabel.text = Singleton<LanguageMgr>.Instance.getExitTitleText();
		
		// Started by name, so the string must match the coroutine method's name.
		StartCoroutine("openExitPromotionPopup");
	}
	
	/// <summary>
	/// Adds Time.deltaTime after each WaitForFixedUpdate until at least 0.5 s has built up, then
	/// marks the popup open and ends.
	/// </summary>
	private IEnumerator openExitPromotionPopup(){
		float nowTime = 0f;
		
		while(true){
			if(nowTime >= 0.5f){
				_completeOpenExitPromotionPopup();
				
				break;
			}
			
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}
	
	private void _completeOpenExitPromotionPopup(){
		_isCompleteOpen = true;
	}
	
	public void onSelectDownloadButton(){
		AnalyticsEventManager.getInstance().sendPromotion(GameData.ANALYTICS_PROMOTION.exit_download);
		
		AndroidPluginManager.GetInstance().AndroidPluginMoveReviewPage("com.pelrobex.InfiniteTrain");
	}
	
	public void onSelectYesButton(){
		Application.Quit();
	}
	
	public void onSelectNoButton(){
		// Taps during the opening delay are ignored.
		if(!_isCompleteOpen) return;
		
		if(!Singleton<UserData>.Instance.isLoadInterstitial){
			TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_close", "tnkhandler_close");
		}
		
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().closeExitPromotionPopup();
	}
	
	public void onSelectSaveButton(){
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			return;
		}
		
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().savePopup.SetActive(true);
		
	}
}
