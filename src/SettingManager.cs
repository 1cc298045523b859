/*
 * Settings screen. It shows the music, sound, vibration and swap flags from GameData and UserData
 * as pairs of on/off button objects, flips a flag when touched and writes the new value to
 * SaveData as "True"/"False". updateSetting, run from Start, refreshes all four pairs and the
 * status "new" badge. Other buttons hand off to GPGSManager for cloud load, achievements and
 * leaderboards, to AndroidPluginManager for restore and email, and to popups. Exit flushes the
 * save data and asks for the start UI.
 */
using UnityEngine;
using LitJson;

public class SettingManager : MonoBehaviour
{
		public GameObject ButtonMusicOn;
		public GameObject ButtonMusicOff;
		public GameObject ButtonSoundOn;
		public GameObject ButtonSoundOff;
		public GameObject ButtonVibratorOn;
		public GameObject ButtonVibratorOff;

		/// <summary>
		/// Unlike the on/off pairs, ButtonSwap1 is shown while bSwap is false and ButtonSwap2 while
		/// it is true.
		/// </summary>
		public GameObject ButtonSwap1;
		public GameObject ButtonSwap2;

		public GameObject settingBg;
		public GameObject settingBgIOS;

		public GameObject saveButton;
		public GameObject loadButton;
		public GameObject rankingButton;
		public GameObject achievementButton;
		public GameObject couponButton;
		public GameObject helpButton;

		public GameObject restoreButton;
		public GameObject removeAdsButton;

		public GameObject statusPopup;

		public GameObject statusButtonNew;

		void Start ()
		{
				// Init UI

				updateSetting ();
		}

		public void updateSetting ()
		{
				// The badge is shown only after the score-upload flag is set and while the status
				// flag is still false. onStatusTouch sets that flag, so after that the badge stays
				// hidden.
				if (Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.IS_UPLOAD_SCORE] && !Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.IS_NEW_STATUS]) {
						statusButtonNew.SetActive (true);
				} else {
						statusButtonNew.SetActive (false);
				}

				_updateSettingMusic ();
				_updateSettingSound ();
				_updateSettingVibrator ();
				_updateSettingSwap ();
		}

		private void _updateSettingMusic ()
		{
				if (Singleton<GameData>.Instance.Music) {
						ButtonMusicOn.SetActive (true);
						ButtonMusicOff.SetActive (false);
			
				} else {
						ButtonMusicOn.SetActive (false);
						ButtonMusicOff.SetActive (true);
				}
		}

		private void _updateSettingSound ()
		{
				if (Singleton<GameData>.Instance.Sound) {
						ButtonSoundOn.SetActive (true);
						ButtonSoundOff.SetActive (false);
			
				} else {
						ButtonSoundOn.SetActive (false);
						ButtonSoundOff.SetActive (true);
				}
		}

		private void _updateSettingVibrator ()
		{
				if (Singleton<GameData>.Instance.Vibration) {
						ButtonVibratorOn.SetActive (true);
						ButtonVibratorOff.SetActive (false);
			
				} else {
						ButtonVibratorOn.SetActive (false);
						ButtonVibratorOff.SetActive (true);
				}
		}

		private void _updateSettingSwap ()
		{
				if (Singleton<UserData>.Instance.bSwap) {
						ButtonSwap1.SetActive (false);
						ButtonSwap2.SetActive (true);
			
				} else {
						ButtonSwap1.SetActive (true);
						ButtonSwap2.SetActive (false);
				}
		}

		/// <summary>
		/// Flips Music, redraws the buttons and records the value with setData. updateSaveData is
		/// not called here; onExitButtonTouch calls it. Audio then follows the new value: playBGM
		/// when on, stopBGM when off.
		/// </summary>
		public void onMusicButtonTouch (GameObject gameObj)
		{
				if (Singleton<GameData>.Instance.Music == true) {
						Singleton<GameData>.Instance.Music = false;
						
				} else {
						Singleton<GameData>.Instance.Music = true;
						
				}

				_updateSettingMusic ();
				Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.IS_ON_BGM, Singleton<GameData>.Instance.Music.ToString ());

				if (Singleton<GameData>.Instance.Music == true) {
						Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().playBGM ();
						
				} else {
						Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().stopBGM ();
				}
		}

		/// <summary>
		/// Flips bSwap in UserData and records it. No audio or other state is touched.
		/// </summary>
		public void onSwapButtonTouch (GameObject gameObj)
		{
				if (Singleton<UserData>.Instance.bSwap == true) {
						Singleton<UserData>.Instance.bSwap = false;
						
				} else {
						Singleton<UserData>.Instance.bSwap = true;
						
				}
		
				_updateSettingSwap ();
				Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.IS_ON_SWAP, Singleton<UserData>.Instance.bSwap.ToString ());
		}

		public void onSoundButtonTouch (GameObject gameObj)
		{
				
				if (Singleton<GameData>.Instance.Sound == true) {
						Singleton<GameData>.Instance.Sound = false;
						
				} else {
						Singleton<GameData>.Instance.Sound = true;
						
				}
		
				_updateSettingSound ();
				Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.IS_ON_EFFECT, Singleton<GameData>.Instance.Sound.ToString ());
		}

		public void onVibrationButtonTouch (GameObject gameObj)
		{
				
				if (Singleton<GameData>.Instance.Vibration == true) {
						Singleton<GameData>.Instance.Vibration = false;
						
				} else {
						Singleton<GameData>.Instance.Vibration = true;
						
				}
		
				_updateSettingVibrator ();
				Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.IS_ON_VIBRATOR, Singleton<GameData>.Instance.Vibration.ToString ());
		}

		/// <summary>
		/// Does nothing without network. When signed in to Play Games with a non-empty user ID, it
		/// shows the connect popup and sets nextExecute to LOAD before initSaveGame starts. When
		/// not signed in, it starts a login with LOAD as the pending action. Signed in with an
		/// empty ID does nothing.
		/// </summary>
		public void onLoadButtonTouch (GameObject gameObj)
		{
				if (Application.internetReachability == NetworkReachability.NotReachable) {
						return;
				}

				if (GPGSManager.getInstance ().isLoginGPGS) {
						if (GPGSManager.getInstance ().playerInfo.userID != string.Empty) {
								Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().connectPopup.GetComponent<ConnectPopupManager> ().showConnectPopup (GameData.CONNECT_TYPE.CONNECT);
								GPGSManager.getInstance ().nextExecute = GPGSManager.NEXT_EXCUTE.LOAD;
				
								GPGSGameSave.getInstance ().initSaveGame ();
						}
			
				} else {				
						GPGSManager.getInstance ().tryGameServiceLogin (GPGSManager.NEXT_EXCUTE.LOAD);
				}
				
		}

		/// <summary>
		/// Only opens the save popup, and only when the device has network.
		/// </summary>
		public void onSaveButtonTouch (GameObject gameObj)
		{
				if (Application.internetReachability == NetworkReachability.NotReachable) {
						return;
				}

				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().savePopup.SetActive (true);
		}
	
		public void onRemoveAdsButtonTouch (GameObject gameObj)
		{
		}

		public void onRestoreButtonTouch (GameObject gameObj)
		{
				Debug.Log ("onRestoreButtonTouch");

				AndroidPluginManager.GetInstance ().AndroidPluginRestore ();
		}

		/// <summary>
		/// Save data is flushed before the scene change is requested.
		/// </summary>
		public void onExitButtonTouch (GameObject gameObj)
		{
				Singleton<SaveData>.Instance.updateSaveData ();

				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
		}

		public void onSendEmailTouch (GameObject gameObj)
		{
				AndroidPluginManager.GetInstance ().AndroidSendEmail ();
		}

		public void onAchievementTouch (GameObject gameObj)
		{
				GPGSManager.getInstance ().showAchievementUI ();
		}

		public void onRankingTouch (GameObject gameObj)
		{
				GPGSManager.getInstance ().showLeaderboardUI ();
		}

		/// <summary>
		/// Marks the status as seen and hides all three "new" badges that point to it, then opens
		/// and initialises the status popup.
		/// </summary>
		public void onStatusTouch ()
		{
				Singleton<UserData>.Instance.updateIconNew (GameData.ICON_ID.IS_NEW_STATUS, true);
				statusButtonNew.SetActive (false);
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().settingNew.SetActive (false);
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().overSettingNew.SetActive (false);

				statusPopup.SetActive (true);
				statusPopup.GetComponent<StatusPopupManager> ().initStatusPopup ();
		}
}
