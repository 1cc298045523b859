/*
 * Receives single-string callbacks about ads, offerwall point totals, purchases, language, network
 * state and time, and turns each into updates on the shared GameData, UserData and SaveData
 * singletons and the UI managers. Booleans arrive as text and are parsed with Convert.ToBoolean,
 * which throws on anything but "true" or "false" in any letter case. A purchase result goes
 * through _checkVerification, which sends the receipt to RequestServer and starts an 8-second
 * timeout. HandleOnHttpRequest, subscribed once, then cancels that timeout and grants the item.
 * Offerwall totals are cumulative, so only the gain over the stored total is credited.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine.Advertisements;

public class Setup : MonoBehaviour {

	/// <summary>
	/// Sprite holder for the main title; DeviceLanguages swaps its sprite to match the detected
	/// language.
	/// </summary>
	public GameObject Title;
	public GameObject removeButton;
	public GameObject overRemove;

    public GameObject SeldarioBunner;
    public GameObject Restore;

	/// <summary>
	/// Keeps HandleOnHttpRequest subscribed only once. A second subscription would run it twice per
	/// server response.
	/// </summary>
	bool _isRegisterVerificationHandler;
	/// <summary>
	/// The running timeout coroutine of the latest verification, or null when none is pending; both
	/// the timeout and the response handler clear it.
	/// </summary>
	Coroutine _verificationTimeout;

	void Start()
	{
        GameCenter.Auth();

        _isRegisterVerificationHandler = false;
	}

    void onResetchievements()
    {
        GameCenter.ResetAllAchievementsTest();
    }

    void GameCenterLogin(string msg)
    {
    }

    /// <summary>
    /// Raises ChangeUI together with the exit scene value; the argument is ignored.
    /// </summary>
    void showExitPopup(string obj)
    {
        Singleton<GameData>.Instance.ChangeUI = true;
        Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_EXIT;
    }

    /// <summary>
    /// isChanged is parsed as a boolean. With no daily missions yet, today's set is built. A true
    /// value stamps today as the daily completion date and saves. A false value rebuilds missions
    /// only once the stored date is past and the reward was taken.
    /// </summary>
    void SetDifferentTime(string isChanged)
    {
        int nowDay = Singleton<GameData>.Instance.getNowDay();
        if (Singleton<UserData>.Instance.dailyMissionDataList.Count == 0) {
            Singleton<GameData>.Instance.initDailyMission(nowDay);
        } else {
            if (Convert.ToBoolean(isChanged))
            {
                Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE, nowDay.ToString ());
                Singleton<SaveData>.Instance.updateSaveData ();
            }
            else
            {   
                // Example: stored date 10, today 11, reward collected → new missions; reward not
                // yet collected → the old missions stay.
                if (Singleton<UserData>.Instance.missionDailyCompleteDate < nowDay && Singleton<UserData>.Instance.isGetDailyMissionReward)
                {
                    Singleton<GameData>.Instance.initDailyMission(nowDay);
                }
            }
        }

        // Runs on every path, so missions are always active and rechecked after this callback.
        Singleton<GameData>.Instance.isActiveMission = true;
        Singleton<UserData>.Instance.checkIsCompleteMission ();
    }

    /// <summary>
    /// Does nothing, not even store the install flag, unless the exit-promotion icon flag is on.
    /// When the app is reported as not installed, the promotion panel appears at most once per week
    /// value and at most three times in total.
    /// </summary>
    void setIsInstallInfiniteTrain(string isInstall)
    {
        if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION])
            return;

        bool isInstalled = Convert.ToBoolean (isInstall);
        Singleton<GameData>.Instance.isInstallInfiniteTrain = isInstalled;

        if (!isInstalled) {
            int thisWeek = Singleton<GameData> .Instance.getNowWeeklyMissionDay ();
            // Example: stored week 20, this week 21, counter 2 → panel shown and counter becomes
            // 3, so later weeks show nothing.
            if (Singleton<UserData>.Instance.integerDictionary [GameData.INTEGER_ID.INFINITETRAIN_UPDATE_DATE] != thisWeek &&
                Singleton<UserData>.Instance.integerDictionary [GameData.INTEGER_ID.INFINITETRAIN_PROMOTION] < 3) {
                    Singleton<UserData>.Instance.integerDictionary [GameData.INTEGER_ID.INFINITETRAIN_UPDATE_DATE] = thisWeek;
                    Singleton<UserData> .Instance.integerDictionary [GameData.INTEGER_ID.INFINITETRAIN_PROMOTION]++;

                    // The whole integer dictionary is written back and saved before the panel is
                    // created.
                    Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.INTEGER, Singleton<SaveData> .Instance.getDictionaryToString (Singleton<UserData>.Instance.integerDictionary));
                    Singleton<SaveData>.Instance.updateSaveData ();

                    Debug.Log ("PROMOTION CREATE PROMOTION PANEL");
                    Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().createPromotionPanel ();
            }
        }
    }

	//디바이스 아이디 인텐트
	void SetDeviceID(string deviceID)
	{
		Singleton<UserData>.Instance.uuid = deviceID;
		if (Singleton<UserData> .Instance.isLoadTnk) {
			TnkAd.Plugin.Instance.setUserName (deviceID);
			TnkAd.Plugin.Instance.queryPublishState ("tnkhandler_incentive");
			TnkAd.Plugin.Instance.showVideoCloseButton (false);
			Debug.Log ("TNK REQUEST INCENTIVE");
		}
	}

	//광고콜로니 이벤트
	void IsLoadAdColony(string isLoad)
	{
		if (Singleton<GameData>.Instance.isShowAdColonyRechallenge) {
			if (Convert.ToBoolean (isLoad)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().showReviveVideo ();
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().hideReviveVideo ();
			}
		} else {
			if (Convert.ToBoolean (isLoad)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().showBonusVideo ();
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().hideBonusVideo ();
			}
		}
	}

	/// <summary>
	/// In rechallenge mode a finished video revives the character and a failed one falls through to
	/// the result popup. Otherwise the outcome goes to the bonus-video handler.
	/// </summary>
	void CompleteAdColony(string isSuccess)
	{
		Debug.Log ("ADCOLONY COMPLETE = " + isSuccess);
		if (Singleton<GameData>.Instance.isShowAdColonyRechallenge) {
			if (Convert.ToBoolean (isSuccess)) {
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().reviveCharacter ();
			} else {
				Singleton<GameData>.Instance.showResultPopup ();
			}
		} else {
			if (Convert.ToBoolean (isSuccess)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().completeShowBonusVideo (true);
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().completeShowBonusVideo (false);
			}
		}
	}

	//밸류포션
	void SetValuePotion(string pID)
	{
		if (!Singleton<GameData> .Instance.offerwallList.Contains (GameData.OFFERWALL_TYPE.VALUEPOTION)) {
			Singleton<GameData> .Instance.offerwallList.Add (GameData.OFFERWALL_TYPE.VALUEPOTION);
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().updateActiveOfferwall ();
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().updateCoinBg ();
			Singleton<GameData> .Instance.isLoadValuePotion = true;
		}
	}

	/// <summary>
	/// gemCount is the running total reported by the offerwall. Only the part above the stored
	/// valuepotionIncentive is credited, and that total is then stored. Example: stored 30, report
	/// 50 → 20 gems added and 50 stored; a later report of 50 or 40 adds nothing.
	/// </summary>
	void UpdateValuePotionGem(string gemCount)
	{
		int gem = System.Convert.ToInt32 (gemCount);
		Debug.Log ("VALUEPOTION UPDATE POINT = " + gem);
		if (gem > Singleton<UserData>.Instance.valuepotionIncentive) {
			int addGem = gem - Singleton<UserData> .Instance.valuepotionIncentive;
			Debug.Log ("VALUEPOTION UPDATE ADD COIN = " + addGem);
			Debug.Log ("VALUEPOTION UPDATE INCENTIVE COIN = " + Singleton<UserData> .Instance.valuepotionIncentive);

			Singleton<UserData>.Instance.gemCount += addGem;
			Singleton<UserData> .Instance.updateGemCount ();
			Singleton<UserData> .Instance.valuepotionIncentive = gem;
			Singleton<UserData> .Instance.updateValuePotionIncentive ();
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		}
	}

	//타프조이
	void UpdateTapjoyCoin(string coinCount)
	{
		int coin = System.Convert.ToInt32 (coinCount);
		Debug.Log ("TAPJOY UPDATE POINT = " + coin);
		if (coin > Singleton<UserData>.Instance.tapjoyIncentive) {
			int addCoin = coin - Singleton<UserData> .Instance.tapjoyIncentive;
			Debug.Log ("TAPJOY UPDATE ADD COIN = " + addCoin);
			Debug.Log ("TAPJOY UPDATE INCENTIVE COIN = " + Singleton<UserData> .Instance.tapjoyIncentive);
			
			Singleton<UserData>.Instance.coinCount += addCoin;
			Singleton<UserData> .Instance.updateCoinCount ();
			Singleton<UserData> .Instance.tapjoyIncentive = coin;
			Singleton<UserData> .Instance.updateTapjoyIncentive ();
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		}
	}

	/// <summary>
	/// Registers the offerwall type once, like SetValuePotion.
	/// </summary>
	void SetTapjoy(string pID)
	{
		if (!Singleton<GameData> .Instance.offerwallList.Contains (GameData.OFFERWALL_TYPE.TAPJOY)) {
			Singleton<GameData> .Instance.offerwallList.Add (GameData.OFFERWALL_TYPE.TAPJOY);
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().updateActiveOfferwall ();
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().updateCoinBg ();
			Singleton<GameData> .Instance.isLoadTapjoy = true;
		}
	}

	//유니티애즈 코드
	void SetUnityAdsID(string pID)
	{
		if (isNeedCoin()) {
			Debug.Log("SET UNITY ADS ID = " + pID);
			Advertisement.Initialize (pID);
		} else {
			Debug.Log("NO NEED COIN");
			Singleton<GameData> .Instance.unityAdsMax = 999;
		}
	}

	//사운드
	void StopSound(string name)
	{
		if (Singleton<GameData>.Instance.Music)
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().stopBGM();
	}

	void ResumeSound(string name)
	{
		if (Singleton<GameData>.Instance.Music)
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().playBGM();
	}

	/// <summary>
	/// Shows the localized failure message and closes the gem shop's waiting panel; pID is not
	/// read.
	/// </summary>
	void failedPurchaseItem(string pID)
	{
		AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.PURCHASE_FAILED);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().GemShopUI.GetComponent<GemShopManager> ().hideConnectPanel ();
	}

    void completeRestoreItem(string message)
    {
    }

	/// <summary>
	/// The connect popup opens in RESTORE mode before verification starts, so it stays up while the
	/// request is pending. Index 3, the server response or the timeout hides it.
	/// </summary>
	void resumePurchaseItem(string resultData)
	{
		Debug.Log ("PROMO CODE RESTORE PURCHASE = " + resultData);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().showConnectPopup(GameData.CONNECT_TYPE.RESTORE);
		Debug.Log ("PROMO CODE SHOW CONNECT POPUP");
		_checkVerification (resultData);
	}

	void completePurchaseItem(string resultData)
	{
		_checkVerification (resultData);
	}

	/// <summary>
	/// Expects JSON with itemIndex, receipt1 and receipt2; a missing key or a non-numeric index
	/// throws here. Index 3 is granted at once as ARCADE_TOWER with no server request. Any other
	/// index is sent to the server under an 8-second timeout.
	/// </summary>
	void _checkVerification(string resultData)
	{
		//register handler
		if (!_isRegisterVerificationHandler) {
			Singleton<RequestServer> .Instance.OnHttpRequestVerification += new RequestServer.HttpRequestDelegate(HandleOnHttpRequest);
			_isRegisterVerificationHandler = true;
		}

		Debug.Log ("PROMO CODE INAPP VERIFICATION");
		JsonData receiptData = JsonMapper.ToObject(resultData);
		Debug.Log ("PROMO CODE INAPP RESULT DATA = " + resultData);

		int itemIndex = System.Convert.ToInt32(receiptData ["itemIndex"].ToString ());
		string signData = receiptData ["receipt1"].ToString ();
		string signature = receiptData ["receipt2"].ToString ();

		Debug.Log ("PROMO CODE INAPP ITEMINDEX = " + itemIndex + "   SIGNDATA = " + signData + "   SIGNATURE = " + signature);
		if (itemIndex == 3) {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().GemShopUI.GetComponent<GemShopManager> ().hideConnectPanel ();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().connectPopup.GetComponent<ConnectPopupManager> ().hideConnectPopup ();
			_provideItem (GameData.INAPP_ID.ARCADE_TOWER);
		} else {
			int requestID = Singleton<RequestServer>.Instance.requestInappReceipt (itemIndex, signData, signature);
			// Only the latest timeout is held. Starting another verification replaces the
			// reference without stopping the earlier coroutine.
			_verificationTimeout = StartCoroutine (checkConnectTime (8.0f, requestID));
		}
	}

	/// <summary>
	/// Timeout path: hides both waiting panels and reports failure. It does not touch isProvideDic,
	/// and the handler stays subscribed, so a response arriving later still goes through
	/// HandleOnHttpRequest.
	/// </summary>
	void _stopVerification(int requestID)
	{
		Debug.Log ("PROMO CODE STOP VERIFICATION");
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().GemShopUI.GetComponent<GemShopManager> ().hideConnectPanel ();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().hideConnectPopup();

		_verificationTimeout = null;
		AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.PURCHASE_FAILED);
	}

	/// <summary>
	/// Adds Time.deltaTime after each fixed-update wait. Once the total reaches fTime (8 seconds
	/// from _checkVerification), it calls _stopVerification and ends.
	/// </summary>
	IEnumerator checkConnectTime(float fTime, int requestID)
	{
		float nowTime = 0.0f;

		while (true) {
			if (nowTime >= fTime) {
				_stopVerification (requestID);

				yield break;
			}

			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// INIT_MISSION resets missions and refreshes the daily tab, and ARCADE_TOWER unlocks the
	/// arcade map. Every other ID is recorded as purchased and adds the matching shop gem amount,
	/// which is 0 for IDs other than GEM_01 to GEM_03. The completion message follows in all cases.
	/// </summary>
	void _provideItem(GameData.INAPP_ID itemID)
	{
		if (itemID == GameData.INAPP_ID.INIT_MISSION) {
			Singleton<UserData> .Instance.initMission ();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().MissionUI.GetComponent<MissionManager> ().updateMissionPopup (GameData.MAIN_MISSION_TYPE.DAILY);
		} else if (itemID == GameData.INAPP_ID.ARCADE_TOWER) {
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().getArcadeMap ();
		} else {
			int gemCount = 0;
			if (itemID == GameData.INAPP_ID.GEM_01) {
				gemCount = Singleton<GameData>.Instance.SHOP_GEM_1;
			} else if (itemID == GameData.INAPP_ID.GEM_02) {
				gemCount = Singleton<GameData>.Instance.SHOP_GEM_2;
			} else if (itemID == GameData.INAPP_ID.GEM_03) {
				gemCount = Singleton<GameData>.Instance.SHOP_GEM_3;
			}

			// The ID goes into purchaseItemList, and the serialized list is handed to SaveData.
			Singleton<UserData>.Instance.purchaseItemList.Add (System.Convert.ToInt32(itemID));
			Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.PURCHASE_ITEM, Singleton<SaveData>.Instance.getDictionaryToString (Singleton<UserData>.Instance.purchaseItemList));
			Singleton<UserData> .Instance.gemCount += gemCount;
			Singleton<UserData> .Instance.updateGemCount ();
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().updateGem ();
			// The open gem shop's label is set directly so it shows the new total at once.
			Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().GemShopUI.GetComponent<GemShopManager> ().gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();

			Debug.Log ("INAPP ADD GEM");
		}

		AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.PURCHASE_COMPLETE);
	}

	/// <summary>
	/// isProvideDic entries prevent double grants. An entry of true returns; false is flipped to
	/// true and the item is granted. A request ID with no entry is granted without being recorded.
	/// </summary>
	void _provideItem(int requestID, GameData.INAPP_ID itemID)
	{
		if (Singleton<RequestServer>.Instance.isProvideDic.ContainsKey (requestID)) {
			if (Singleton<RequestServer>.Instance.isProvideDic [requestID])
				return;
			else
				Singleton<RequestServer> .Instance.isProvideDic [requestID] = true;
		}

		Debug.Log ("PROMO CODE INAPP PROVIDE ITEM = " + itemID);
		_provideItem (itemID);
	}

	/// <summary>
	/// The server response decides the result and the item: itemIndex is read from the response,
	/// not from the receipt sent. Empty text or any error other than -1 marks the request handled
	/// and reports failure.
	/// </summary>
	void HandleOnHttpRequest(int id, string resData)
	{
		// Both stop calls run. The Coroutine reference is what ends the coroutine started in
		// _checkVerification, and clearing it matches the idle state that _stopVerification
		// leaves.
		StopCoroutine ("checkConnectTime");
		if (_verificationTimeout != null) {
			StopCoroutine (_verificationTimeout);
			_verificationTimeout = null;
		}
		Debug.Log ("PROMO CODE INAPP RESPONSE DATA = " + resData);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().GemShopUI.GetComponent<GemShopManager> ().hideConnectPanel ();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().connectPopup.GetComponent<ConnectPopupManager> ().hideConnectPopup ();

		if(resData == string.Empty)
		{
			Singleton<RequestServer>.Instance.isProvideDic [id] = true;
			AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.PURCHASE_FAILED);
			return;
		}

		JsonData jsonData = JsonMapper.ToObject (resData);
		int error = System.Convert.ToInt32 (jsonData ["error"].ToString ());
		// -1 is the success code; every other value is a failure.
		if (error != -1) {
			Singleton<RequestServer>.Instance.isProvideDic [id] = true;
			AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.PURCHASE_FAILED);
			return;
		}

		int itemIndex = System.Convert.ToInt32 (jsonData["itemIndex"].ToString ());
		// The server's index is cast straight to INAPP_ID, so its numbering must match the enum.
		GameData.INAPP_ID itemID = (GameData.INAPP_ID)itemIndex;
		_provideItem (id, itemID);
	}

	//유니티애즈 메시지 수신
	bool isNeedCoin()
	{
		return true;
	}
	
	void closeInterstitial(string message)
	{
		Singleton<GameData> .Instance.completeCloseInterstitial ();
	}

	/// <summary>
	/// Puts nGameCount one below adsMaxCount (max 5 → 4) and moves startTime 15 later.
	/// </summary>
	void reloadInterstitial(string message)
	{
		Debug.Log ("RELOAD INTERSTITIAL");
		Singleton<GameData> .Instance.nGameCount = Singleton<GameData> .Instance.adsMaxCount - 1;
		Singleton<GameData> .Instance.startTime += 15f;
	}

	/// <summary>
	/// petID is ignored; only PET_RAIKY is unlocked, and only if it isn't already. The dictionary
	/// is saved, and the pet shop selection is refreshed if that scene is open.
	/// </summary>
	void UnlockPet(string petID)
	{
		if (!Singleton<GameData>.Instance.getIsUnlockPet (GameData.PET_ID.PET_RAIKY)) {
			Singleton<UserData>.Instance.petDictionary [GameData.PET_ID.PET_RAIKY] = "1/0";

			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petDictionary));
			Singleton<SaveData>.Instance.updateSaveData ();
			if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_PET_SHOP)
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().selectedPet(GameData.PET_ID.PET_RAIKY);
		}

	}

	/// <summary>
	/// Only the exact lowercase text "false" acts; any other value, including "true", leaves
	/// isConnectedNetwork unchanged. In realtime mode the match session is disconnected and the
	/// player is marked as having left.
	/// </summary>
	void networkConnect(string isConnect)
	{
		if (isConnect == "false") {
			Singleton<GameData>.Instance.isConnectedNetwork = false;

			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
			{
				GPGSManager.getInstance ().DisconnectPlayer ();
				GPGSManager.getInstance ().isLeftPlayer = true;
			}
			Debug.Log ("GPGS IS DISCONNECTED");
		}
	}

	void ChangeTime(string time)
	{
		Debug.Log ("CHANGE TIME = " + time);
	}

	/// <summary>
	/// loadVideoType must be set before the load result arrives, since it alone picks the popup.
	/// Revive and rechallenge share the revive popup. check_revive_popup chooses between the
	/// continue and result popups. Other values are ignored.
	/// </summary>
	void SetIsLoadedVideo(string isLoaded)
	{
		switch (Singleton<GameData>.Instance.loadVideoType) {
		case GameData.VIDEO_TYPE.result_popup:
			if (Convert.ToBoolean (isLoaded)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().showUnityAdsButton ();
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().hideUnityAdsButton ();
			}
			break;
			
		case GameData.VIDEO_TYPE.revive:
		case GameData.VIDEO_TYPE.rechallenge:
			if (Convert.ToBoolean (isLoaded)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().showReviveVideo ();
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().hideReviveVideo ();
			}
			break;
		case GameData.VIDEO_TYPE.bonus:
			if (Convert.ToBoolean (isLoaded)) {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().showBonusVideo ();
			} else {
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().OverUI.GetComponent<ResultPopupManager> ().hideBonusVideo ();
			}
			break;
		case GameData.VIDEO_TYPE.check_revive_popup:
			if (Convert.ToBoolean (isLoaded)) {
				Singleton<GameData>.Instance.showContinuePopup ();
			} else {
				Singleton<GameData>.Instance.showResultPopup ();
			}
			break;
		}
	}

	/// <summary>
	/// Always targets the revive popup, whatever loadVideoType holds.
	/// </summary>
	void SetIsLoadedReviveVideo(string isLoaded)
	{
		if (Convert.ToBoolean (isLoaded)) {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().showReviveVideo ();
		} else {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().revivePopupUI.GetComponent<RevivePopupManager> ().hideReviveVideo ();
		}
	}

	void CompleteRewardVideo(string isComplete)
	{
		Singleton<UserData>.Instance.completeVideoAds (Convert.ToBoolean (isComplete));
	}

	/// <summary>
	/// The language is applied first, so the exit text and title sprites match it. Next comes the
	/// attendance check, then interstitial flags are reset. The Korean-only placements are prepared
	/// last, and the language enum is saved as its integer.
	/// </summary>
	void DeviceLanguages(string language)
	{
		Debug.Log ("Language : " + language);
	 	Singleton<LanguageMgr>.Instance.AppLanguageType (language);
		Singleton<LanguageMgr>.Instance.LanguageText ();
		Singleton<GameData> .Instance.UIMgr.GetComponent<UISpriteMgr> ().ExitUI.GetComponent<ExitManager> ().exitText.GetComponent<UISprite> ().spriteName = Singleton<LanguageMgr>.Instance.LanguageExitText(Singleton<LanguageMgr>.Instance.LanguageType);
		Title.transform.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageMainTitleString(Singleton<LanguageMgr>.Instance.LanguageType);

		int nowDay = Singleton<GameData>.Instance.getNowDay ();
		// On a new day the attendance popup opens. Weekly missions are initialized here only when
		// the user has already attended today.
		if (nowDay != Singleton<UserData>.Instance.attendDate) {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().showAttendPopup ();
		} else {
			Singleton<GameData>.Instance.initWeeklyMission ();
		}

		Singleton<UserData>.Instance.isLoadInterstitial = false;
		Singleton<UserData>.Instance.isLoadInterstitialPopup = false;

		// Cleared first so any non-Korean language leaves it false; SetDeviceID reads it.
		Singleton<UserData>.Instance.isLoadTnk = false;
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
			TnkAd.Plugin.Instance.prepareInterstitialAd ("infinitestairs_start", "tnkhandler_start");
			TnkAd.Plugin.Instance.prepareInterstitialAd ("infinitestairs_interstitial", "tnkhandler_interstitial");
			TnkAd.Plugin.Instance.prepareInterstitialAd ("infinitestairs_close", "tnkhandler_close");
			Singleton<UserData>.Instance.isLoadTnk = true;
			Debug.Log ("TNK IS LOADED");
		}

		Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.LANGUAGE, Convert.ToInt32(Singleton<LanguageMgr>.Instance.LanguageType).ToString ());
		Singleton<SaveData>.Instance.updateSaveData ();
	}

	void SetCountryCode(string countryCode)
	{
		Singleton<UserData>.Instance.countryCode = countryCode;
		Debug.Log ("COUNTRY CODE = " + countryCode);
	}

	// Remove Advertising
	void isRemoveAdMop(string message)
	{
	}
	
	void isInAppRemoveAds(string message)
	{
	}

	/// <summary>
	/// Index 1 to 3 picks a base amount and a bonus percentage: base + base × bonus / 100, rounded
	/// to the nearest whole number. Example: base 1000, bonus 10 → 1100 coins. Any other index
	/// gives 0, and nothing is credited.
	/// </summary>
	void completeBuyCoin(string itemIndex)
	{
		int index = System.Convert.ToInt32(itemIndex);

		int buyItemCount = 0;
		if (index == 1) {
			buyItemCount = System.Convert.ToInt32 (Singleton<GameData> .Instance.ITEM_COIN_1 + Singleton<GameData> .Instance.ITEM_COIN_1 * (Singleton<GameData> .Instance.ITEM_COIN_BONUS_1 / 100f));
		} else if (index == 2) {
			buyItemCount = System.Convert.ToInt32 (Singleton<GameData> .Instance.ITEM_COIN_2 + Singleton<GameData> .Instance.ITEM_COIN_2 * (Singleton<GameData> .Instance.ITEM_COIN_BONUS_2 / 100f));
		} else if (index == 3) {
			buyItemCount = System.Convert.ToInt32 (Singleton<GameData> .Instance.ITEM_COIN_3 + Singleton<GameData> .Instance.ITEM_COIN_3 * (Singleton<GameData> .Instance.ITEM_COIN_BONUS_3 / 100f));
		}

		if (buyItemCount > 0) {
			Singleton<UserData>.Instance.coinCount += buyItemCount;
			Singleton<UserData>.Instance.updateCoinCount ();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().updateCoin ();
		}
	}
}
