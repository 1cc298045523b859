// Stand-in for the Tnk Factory ad SDK (TnkAd.Plugin): logs each call. The handler objects are named by string; the
// publish-state query and a prepared interstitial are answered at once by a message to the named handler.
using UnityEngine;

namespace TnkAd
{
	public class Plugin
	{
		static Plugin _instance = new Plugin();
		public static Plugin Instance { get { return _instance; } }

		public void setUserName(string userName) { Debug.Log("TnkAd: user " + userName); }
		public void queryPublishState(string handlerName)
		{
			Debug.Log("TnkAd: query publish state for " + handlerName);
			GameObject.Find(handlerName).SendMessage("onPublishState", "published");
		}
		public void showVideoCloseButton(bool show) { Debug.Log("TnkAd: video close button " + show); }
		public void prepareInterstitialAd(string logicName, string handlerName)
		{
			Debug.Log("TnkAd: prepare interstitial " + logicName + " for " + handlerName);
			GameObject.Find(handlerName).SendMessage("onLoad");
		}
		public void showInterstitialAd(string logicName) { Debug.Log("TnkAd: interstitial ad shown: " + logicName); }
		public void popupAdList(string title, string handlerName) { Debug.Log("TnkAd: ad list \"" + title + "\" for " + handlerName); }
	}
}
