// Stand-in for the native Android plug-in (AndroidPluginManager, reached through GetInstance()).
// Billing answers unpaid: a purchase sends failedPurchaseItem to Setup. Only a test's own call may set answerPaid,
// and then the purchase sends completePurchaseItem with a receipt that still goes through the game's own check.
// Video and interstitial ads are always loaded and, when shown, send their completion message to Setup.
// Pages, share, e-mail, offerwalls and message boxes write one log line with what would be shown.
using UnityEngine;

public class AndroidPluginManager
{
	static AndroidPluginManager _instance = new AndroidPluginManager();

	// Nothing in the game sets this; a test may, to make the store answer paid.
	public bool answerPaid;

	public static AndroidPluginManager GetInstance() { return _instance; }

	static void Send(string method, string arg) { GameObject.Find("Setup").SendMessage(method, arg); }

	public void AndroidPluginBuyItem(GameData.INAPP_ID id)
	{
		Debug.Log("Android: store purchase of " + id + (answerPaid ? ": paid" : ": not paid"));
		if (answerPaid)
			Send("completePurchaseItem", "{\"itemIndex\":" + (int)id + ",\"receipt1\":\"local-purchase-" + (int)id + "\",\"receipt2\":\"local-signature\"}");
		else
			Send("failedPurchaseItem", ((int)id).ToString());
	}

	public void AndroidPluginRestore() { Debug.Log("Android: restore purchases (nothing bought)"); }

	// The plugin answers these by a message to Setup as well: an ad is always loaded here.
	public bool AndroidGetIsLoadedVideoAd() { Send("SetIsLoadedVideo", "true"); return true; }
	public bool AndroidIsLoadAdColony() { Send("IsLoadAdColony", "true"); return true; }

	public void AndroidShowVideoAd() { Debug.Log("Android: video ad shown, watched to the end"); Send("CompleteRewardVideo", "true"); }
	public void AndroidShowAdColony() { Debug.Log("Android: AdColony video shown, watched to the end"); Send("CompleteAdColony", "true"); }
	public void AndroidPluginShowInterstitial() { Debug.Log("Android: interstitial ad shown and closed"); Send("closeInterstitial", ""); }

	public void AndroidPluginShowTapjoyOfferwall() { Debug.Log("Android: Tapjoy offerwall shown"); }
	public void AndroidPluginShowValuePotionOfferwall() { Debug.Log("Android: ValuePotion offerwall shown"); }

	public void AndroidPluginShare(string message, int imageNumber) { Debug.Log("Android: share \"" + message + "\" with image " + imageNumber); }
	public void AndroidPluginFaceBook(string picUrlPath, string link, string ranking, string iTunesText, string faceBookText)
	{
		Debug.Log("Android: Facebook post \"" + faceBookText + "\" \"" + iTunesText + "\" ranking " + ranking + ", link " + link + ", picture " + picUrlPath);
	}
	public void AndroidPluginReview() { Debug.Log("Android: review page of this game"); }
	public void AndroidPluginMoveReviewPage(string packageName) { Debug.Log("Android: store page of " + packageName); }
	public void AndroidPluginMoveCollaborationPage() { Debug.Log("Android: collaboration page"); }
	public void AndroidSendEmail() { Debug.Log("Android: e-mail to support"); }
	public void AndroidUpdateProvidedPet() { Debug.Log("Android: update provided pet"); }

	public void AndroidMessageBox(GameData.MESSAGE_TYPE type) { Debug.Log("Android: message box " + type); }
	public void AndroidMessageBoxWithLanguage(LanguageMgr.LANGUAGE_TYPE lang, GameData.TRANSLATE_MESSAGE_TYPE type) { Debug.Log("Android: message box " + type + " (" + lang + ")"); }
}
