/*
 * Keeps the pause menu's music, sound and vibration buttons in step with the flags on GameData:
 * each toggle flips its flag, swaps the visible on/off button and stores the new value with
 * SaveData.setData as a bool string. Music also starts or stops the BGM at once. Resume sets the
 * time scale back to 1 and asks for the in-game UI. Home hands off to GameMgr in REALTIME mode and
 * otherwise resets the game and asks for the start UI.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour {

	public GameObject ButtonMusicOn;
	public GameObject ButtonMusicOff;
	public GameObject ButtonSoundOn;
	public GameObject ButtonSoundOff;
	public GameObject ButtonVibratorOn;
	public GameObject ButtonVibratorOff;

	// Use this for initialization
	void Start () {

		// Syncs the buttons once on start; updatePause is public, so callers can sync them again
		// after the flags change elsewhere.
		updatePause ();
	}

	public void updatePause() {

		_updatePauseMusic ();
		_updatePauseSound ();
		_updatePauseVibrator ();
	}

	/// <summary>
	/// Exactly one of the on/off pair is active at a time, matching the flag.
	/// </summary>
	void _updatePauseMusic() {

		if (Singleton<GameData>.Instance.Music) {
			ButtonMusicOn.SetActive(true);
			ButtonMusicOff.SetActive(false);
		} else {
			ButtonMusicOn.SetActive(false);
			ButtonMusicOff.SetActive(true);
		}
	}

	void _updatePauseSound() {
		
		if (Singleton<GameData>.Instance.Sound) {
			ButtonSoundOn.SetActive(true);
			ButtonSoundOff.SetActive(false);
		} else {
			ButtonSoundOn.SetActive(false);
			ButtonSoundOff.SetActive(true);
		}
	}

	void _updatePauseVibrator() {
		
		if (Singleton<GameData>.Instance.Vibration) {
			ButtonVibratorOn.SetActive(true);
			ButtonVibratorOff.SetActive(false);
		} else {
			ButtonVibratorOn.SetActive(false);
			ButtonVibratorOff.SetActive(true);
		}
	}
	
	/// <summary>
	/// The gameObj argument is not read; the flag is flipped and then the button, the save value
	/// and the BGM follow the new value in that order.
	/// </summary>
	public void onMusicButtonTouch(GameObject gameObj) {
		
		if (Singleton<GameData>.Instance.Music) {
			Singleton<GameData>.Instance.Music = false;
		}else {
			Singleton<GameData>.Instance.Music = true;
		}
		
		_updatePauseMusic ();
		
		// Music.ToString() stores "True" or "False".
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_BGM, Singleton<GameData>.Instance.Music.ToString());
		
		if (Singleton<GameData>.Instance.Music) {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().playBGM();
		}else {
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().stopBGM();
		}
	}
	
	public void onSoundButtonTouch(GameObject gameObj) {
		
		if (Singleton<GameData>.Instance.Sound) {
			Singleton<GameData>.Instance.Sound = false;
		}else {
			Singleton<GameData>.Instance.Sound = true;
		}
		
		_updatePauseSound ();
		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_EFFECT, Singleton<GameData>.Instance.Sound.ToString());
	}
	
	public void onVibrationButtonTouch(GameObject gameObj) {

		if (Singleton<GameData>.Instance.Vibration) {
			Singleton<GameData>.Instance.Vibration = false;
		}else {
			Singleton<GameData>.Instance.Vibration = true;
		}
		
		_updatePauseVibrator ();

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_VIBRATOR, Singleton<GameData>.Instance.Vibration.ToString());
	}
	
	public void onResumeButtonTouch() {
		
		// Restores the time scale. ChangeUI together with UIScene requests the switch to the
		// in-game UI.
		Time.timeScale = 1;

		Singleton<GameData>.Instance.Pause = false;
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_GAMEING;
	}

	public void onHomeButtonTouch() {

		// REALTIME mode leaves all the work to GameMgr.onHomeButtonTouch. Other modes restore the
		// time scale, reset the game, clear Pause and GamePlay and request the start UI.
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME)
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onHomeButtonTouch();
		}
		else
		{
			Time.timeScale = 1;

			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onResetButtonTouch();
			Singleton<GameData>.Instance.Pause = false;
			Singleton<GameData>.Instance.GamePlay = false;

			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
		}
	}
}
