/*
 * Shows a screenshot and, on share, saves it as a PNG in persistent storage. On device it opens an
 * Android share chooser carrying the file and a text message, then logs a share event and closes.
 * Closing runs the callback passed in. initSharePopup must run before onShareButton, which encodes
 * the texture it stored.
 */
using UnityEngine;
using System.IO;
using System;

public class SharePopupManager : MonoBehaviour {

	public UITexture screenshot;
	
	string _message;
	string _title;
	Texture2D _texture;
	Action _showResult;
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Stores the title, share text, texture and close callback, and displays the texture; score is
	/// not read.
	/// </summary>
	public void initSharePopup(Texture2D texture, int score, Action showResult)
	{
		_title = Singleton<LanguageMgr>.Instance.getTitle ();
		_message = "https://play.google.com/store/apps/details?id=com.nflystudio.InfiniteStaircase";
		screenshot.mainTexture = texture;
		_texture = texture;
		_showResult = showResult;
	}

	public void onShareButton()
	{
		byte[] bytes = _texture.EncodeToPNG();
		// File names are timestamps to the second, so two shares within one second write the same
		// file.
		string path = Path.Combine (Application.persistentDataPath, DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(path, bytes);
		
		// Create Intent

		if (!Application.isEditor) {
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://"+path);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("setType","text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),_message);
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),"SUBJECT");
			
			AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, string.Empty);
			
			intentObject.Call<AndroidJavaObject>("setType","image/jpeg");
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			currentActivity.Call("startActivity", jChooser);
		}
		AnalyticsEventManager.getInstance ().sendShare (GameData.ANALYTICS_SHARE.share_bestscore);
		onClose ();
	}

	/// <summary>
	/// The callback runs before the popup is deactivated; a null callback is skipped.
	/// </summary>
	public void onClose()
	{
		if (_showResult != null) {
			_showResult ();
		}
		gameObject.SetActive (false);
	}
}
