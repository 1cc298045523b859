/*
 * Runs the mode-selection screen. The left and right buttons step GameData's SelectMode through
 * MODE_ID, wrapping past either end at BATTLE, and each step repaints the screen through
 * _selectedMode. _selectedMode first resets every panel to an unlocked default. It then shows the
 * mode's character icons and switches to a locked layout when the hard-mode unlock flag is unset
 * or too few characters are owned for dragon mode. Next it swaps background music and finally
 * fills the shop top panel with that mode's scores. Confirming copies the mode into UserData and
 * the save data and asks for a switch back to the start UI.
 */
using UnityEngine;

public class SelectModeManager : MonoBehaviour
{
		/// <summary>
		/// The label sits at y = -445 in the normal layout, and _selectedMode moves it up to -282
		/// whenever a locked layout is shown.
		/// </summary>
		public UILabel ModeNameLabel;

		public GameObject ModeSelect;
		public GameObject ModeSelectLock;
		public GameObject ModeSelectDown;
		public UISprite ModeSelectCondition;
		public UISprite ModeSelectUnlockText;
		public UILabel ModeSelectLabel;
		public GameObject ModeSelectColorPanel;
		public GameObject ModeHardPanel;
		public GameObject ModeDragonPanel;
		public UISprite ModeDragonGauge;
		public UILabel ModeDragonGaugeLabel;

		/// <summary>
		/// Up to three character icons, used by _updateSelectModeCharacter and placed 100 units
		/// apart in a column at x = 270 by _selectedMode.
		/// </summary>
		public GameObject modeCharacterIcon1;
		public GameObject modeCharacterIcon2;
		public GameObject modeCharacterIcon3;

		/// <summary>
		/// Best-score panel with a medal. _updateShopBestPanel shows it only while NORMAL mode is
		/// selected.
		/// </summary>
		public GameObject shopBestPanel;
		public UISprite shopBestMedal;
		public UILabel shopBestLabel;

		/// <summary>
		/// _updateShopScore leaves exactly one of ShopModeTop, ShopModeTopDragon, ShopModeTopStage
		/// and ShopModeTopMedal active, chosen by the selected mode.
		/// </summary>
		public GameObject ShopModeTop;
		public GameObject ShopModeTopDragon;
		public GameObject ShopModeTopStage;
		public GameObject ShopModeTopMedal;
		public UILabel modeBestLabel;
		public UILabel modeTotalLabel;
		public UISprite ModeThiefStageIcon;
		public UISprite ModeRelayLevelIcon;

		public GameObject gameHardPanel;
		public GameObject shopTitle;

		void Start ()
		{
		}

		/// <summary>
		/// Repaints for the stored mode, then refreshes the best panel for the selected character
		/// with isUnlock forced to true. The second call still runs when _selectedMode returns
		/// early because another UI scene is current.
		/// </summary>
		public void initSelectMode ()
		{
				Debug.Log ("SELECT MODE = " + Singleton<GameData>.Instance.SelectMode);
				_selectedMode (Singleton<GameData>.Instance.SelectMode);
				_updateShopBestPanel (true, Singleton<GameData>.Instance.SelectCharacter);
		}

		public void onSelectGemShop ()
		{
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().onGemBgButtonTouch ();
		}

		public void onSelectCoinShop ()
		{
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().onCoinBgButtonTouch ();
		}

		/// <summary>
		/// Records the current mode in UserData and saves it. ChangeUI plus UIScene = UI_START asks
		/// the UI manager to return to the start screen.
		/// </summary>
		public void onModeSelectButtonTouch ()
		{
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

				Singleton<UserData>.Instance.selectedModeID = Singleton<GameData>.Instance.SelectMode;
				// The enum is stored as the text of its integer value, for example "3", not as its
				// name.
				Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.SELECTED_MODE, System.Convert.ToInt32 (Singleton<GameData>.Instance.SelectMode).ToString ());
				Singleton<SaveData>.Instance.updateSaveData ();
		}

		/// <summary>
		/// Steps one mode back. Decrementing the first mode gives a negative value, e.g. 0 becomes
		/// -1, which wraps to BATTLE, the last mode.
		/// </summary>
		public void onSelectModeLeftButtonTouch ()
		{
				GameData.MODE_ID currentMode = Singleton<GameData>.Instance.SelectMode;
				GameData.MODE_ID maxMode = GameData.MODE_ID.BATTLE;

				currentMode--;

				if ((int)currentMode < 0) {
						currentMode = maxMode;
				}

				Singleton<GameData>.Instance.SelectMode = currentMode;
				_selectedMode (currentMode);
		}

		/// <summary>
		/// Steps one mode forward. Any value past BATTLE wraps to NORMAL.
		/// </summary>
		public void onSelectModeRightButtonTouch ()
		{
				GameData.MODE_ID currentMode = Singleton<GameData>.Instance.SelectMode;
				GameData.MODE_ID maxMode = GameData.MODE_ID.BATTLE;

				currentMode++;

				if (currentMode > maxMode) {
						currentMode = GameData.MODE_ID.NORMAL;
				}

				Singleton<GameData>.Instance.SelectMode = currentMode;
				_selectedMode (currentMode);
		}

		private void _selectedMode (GameData.MODE_ID modeID)
		{
				// Repaints only while the select-mode scene is current. The callers have already
				// written SelectMode by then, so the change still sticks even when nothing is
				// redrawn.
				if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SELECT_MODE) {
						return;
				}

				// Every panel is reset to the unlocked default first, so a lock panel, gauge or
				// hard panel left by the previous mode does not stay on screen.
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().effectWave.SetActive (false);
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().effectHardMode.SetActive (false);
				ModeSelect.SetActive (true);
				ModeSelectLock.SetActive (false);
				ModeSelectDown.SetActive (false);
				ModeSelectColorPanel.SetActive (false);
				gameHardPanel.SetActive (false);
				ModeHardPanel.SetActive (false);
				ModeDragonPanel.SetActive (false);
				ModeNameLabel.transform.localPosition = new Vector3 (0, -445, 0);
				ModeSelectUnlockText.spriteName = Singleton<LanguageMgr>.Instance.LanguageLock ();

				// Icon visibility and sprites are set here. The positions below are then applied
				// to all three icons, whether shown or not.
				_updateSelectModeCharacter (modeID);

				modeCharacterIcon1.transform.localPosition = new Vector3 (270, -400, 0);
				modeCharacterIcon2.transform.localPosition = new Vector3 (270, -300, 0);
				modeCharacterIcon3.transform.localPosition = new Vector3 (270, -200, 0);

				// The hard panel is shown for HARD whether or not it is unlocked. For BATTLE,
				// updateGameManager runs here and again at the end of this method, so it runs
				// twice.
				if (modeID == GameData.MODE_ID.HARD) {
						gameHardPanel.SetActive (true);

				} else if (modeID == GameData.MODE_ID.BATTLE) {
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().updateGameManager ();

				}

				// Locked HARD layout: the select button is replaced by the lock and down objects,
				// and the label shows the unlock count from GameData.
				if (modeID == GameData.MODE_ID.HARD && !Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.UNLOCK_MODE_HARD]) {
						ModeSelect.SetActive (false);
						ModeSelectLock.SetActive (true);
						ModeSelectDown.SetActive (true);
						ModeSelectColorPanel.SetActive (true);
						ModeHardPanel.SetActive (true);
						ModeNameLabel.transform.localPosition = new Vector3 (0, -282, 0);

						ModeSelectLabel.text = Singleton<GameData>.Instance.MODE_HARD_UNLOCK_COUNT.ToString ();

				} else if (modeID == GameData.MODE_ID.DRAGON && Singleton<UserData>.Instance.getHaveCharacterAmount () < Singleton<GameData>.Instance.DRAGON_UNLOCK_CHARACTER) {
						ModeSelect.SetActive (false);
						ModeSelectLock.SetActive (true);
						ModeSelectDown.SetActive (true);
						ModeDragonPanel.SetActive (true);
						ModeSelectColorPanel.SetActive (true);
						ModeNameLabel.transform.localPosition = new Vector3 (0, -282, 0);

						// Dragon unlock gauge. For example, 3 owned out of 10 needed shows "3/10"
						// with fillAmount 0.3. This branch runs only when owned < needed, so the
						// fill stays below 1.
						int unlockTotalAmount = Singleton<GameData>.Instance.DRAGON_UNLOCK_CHARACTER;
						int haveAmount = Singleton<UserData>.Instance.getHaveCharacterAmount ();
						string dragonGaugeStr = haveAmount.ToString () + "/" + unlockTotalAmount.ToString ();
						ModeDragonGaugeLabel.text = dragonGaugeStr;
						ModeDragonGauge.fillAmount = ((float)haveAmount / (float)unlockTotalAmount);
				}

				// Music is left alone on MAP_CHINA. Otherwise playBGM is called only when the
				// current bgmType differs from the type the mode needs: HARD for hard mode, MAIN
				// for every other mode.
				if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_CHINA) {
						if (modeID == GameData.MODE_ID.HARD) {
								if (Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.HARD) {
										Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().playBGM ();
								}

						} else {
								if (Singleton<GameData>.Instance.bgmType != GameData.BGM_TYPE.MAIN) {
										Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().playBGM ();
								}
						}
				}
		
				// Mode Type Flag
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr> ().updateModeFlag (modeID);

				// Update Mode Title
				ModeNameLabel.text = Singleton<LanguageMgr>.Instance.getModeName (modeID);

				// Update Map
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().updateGameManager ();

				// Update Best Score
				_updateShopScore (ShopModeTop, modeBestLabel, modeTotalLabel);
		}
		
		/// <summary>
		/// Hides all three icons and resets the select button sprite, then shows one to three icons
		/// for modes with featured characters. Each icon gets its normal sprite or its "off" sprite
		/// depending on getIsUnlockCharacter. Modes not listed in the switch leave every icon
		/// hidden.
		/// </summary>
		private void _updateSelectModeCharacter (GameData.MODE_ID modeID)
		{
				modeCharacterIcon1.SetActive (false);
				modeCharacterIcon2.SetActive (false);
				modeCharacterIcon3.SetActive (false);
		
				// Reset on every call, so the button always starts from the default sprite
				// whatever mode was shown before.
				ModeSelect.GetComponent<UISprite> ().spriteName = "ui_button_select";
				switch (modeID) {
				case GameData.MODE_ID.TIME_ATTACK:
						modeCharacterIcon1.SetActive (true);
						modeCharacterIcon2.SetActive (true);
						modeCharacterIcon3.SetActive (true);

						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_FOOTBALL)) {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_americanfootball";
			
						} else {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_off_americanfootball";
						}
			
						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_MUAYTHAI)) {
								modeCharacterIcon2.GetComponent<UISprite> ().spriteName = "ui_icon_muaythai";
			
						} else {
								modeCharacterIcon2.GetComponent<UISprite> ().spriteName = "ui_icon_off_muaythai";
						}
			
						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_RHYTHMIC)) {
								modeCharacterIcon3.GetComponent<UISprite> ().spriteName = "ui_icon_rhythmicgymnast";
			
						} else {
								modeCharacterIcon3.GetComponent<UISprite> ().spriteName = "ui_icon_off_rhythmicgymnast";
						}
			
						break;
		
				case GameData.MODE_ID.WAVE:
						modeCharacterIcon1.SetActive (true);
						modeCharacterIcon2.SetActive (true);

						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_SURFER)) {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_surfer";
			
						} else {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_off_surfer";
						}
			
						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_VOLLEYBALL)) {
								modeCharacterIcon2.GetComponent<UISprite> ().spriteName = "ui_icon_volleyball";
			
						} else {
								modeCharacterIcon2.GetComponent<UISprite> ().spriteName = "ui_icon_off_volleyball";
						}
			
						break;
					
				case GameData.MODE_ID.THIEF:
						modeCharacterIcon1.SetActive (true);
			
						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_SECRETAGENT)) {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_secretagent";
			
						} else {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_off_secretagent";
						}
			
						break;
		
				case GameData.MODE_ID.MEGAVOLT:
						modeCharacterIcon1.SetActive (true);
			
						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_FRANKENSTEIN)) {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_frankenstein";
			
						} else {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_off_frankenstein";
						}

						break;

				case GameData.MODE_ID.HARD:
						modeCharacterIcon1.SetActive (true);

						if (Singleton<GameData>.Instance.getIsUnlockCharacter (GameData.CHAR_ID.CHAR_OFFICER)) {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_officer";

						} else {
								modeCharacterIcon1.GetComponent<UISprite> ().spriteName = "ui_icon_off_officer";
						}
						
						break;

				default:
						break;
				}
		}

		/// <summary>
		/// Only NORMAL mode shows this panel, and any other mode hides it and returns. When it is
		/// shown, the label gets the character's best score from charBestDictionary, and
		/// getMedalType and getMedalIconName turn that score into the medal sprite.
		/// </summary>
		private void _updateShopBestPanel (bool isUnlock, GameData.CHAR_ID charID)
		{
				if (Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.NORMAL) {
						shopBestPanel.SetActive (false);
						return;
				}

				if (isUnlock) {
						shopBestPanel.SetActive (true);
						int bestScore = Singleton<UserData>.Instance.charBestDictionary [charID];
						shopBestLabel.text = bestScore.ToString ();

						// A best of 0 shows the number but no medal icon.
						if (bestScore == 0) {
								shopBestMedal.enabled = false;
				
						} else {
								shopBestMedal.enabled = true;
				
								GameData.MEDAL_TYPE medal;
								medal = Singleton<GameData>.Instance.getMedalType (bestScore);
								string iconName = Singleton<GameData>.Instance.getMedalIconName (medal);

								shopBestMedal.spriteName = iconName;
						}
				} else {
						shopBestPanel.SetActive (false);
				}
		}

		/// <summary>
		/// Picks the top background sprite and the best/total label source for the selected mode,
		/// then chooses a layout. DRAGON and BATTLE set neither sprite nor labels, since their own
		/// UI managers take over. The final else covers NORMAL and any mode not named. That branch
		/// is the only one that sets isUseMedalIcon, which selects the medal layout.
		/// </summary>
		private void _updateShopScore (GameObject topBg, UILabel bestLabel, UILabel totalLabel)
		{
				bool isUseMedalIcon = false;
				// The stage and relay icons and the dragon and stage tops start hidden. Only the
				// matching branch turns its own back on.
				ModeThiefStageIcon.enabled = false;
				ModeRelayLevelIcon.enabled = false;
				ShopModeTopDragon.SetActive (false);
				ShopModeTopStage.SetActive (false);

				if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_timemode";
						_updateTimeModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE) {
						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_wavemode";
						_updateWaveModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF) {
						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_thiefmode";
						ModeThiefStageIcon.enabled = true;
						_updateThiefModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT) {
						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_megavoltmode";
						_updateMegavoltModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD) {
						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_hardmode";
						_updateHardModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY) {

						ModeRelayLevelIcon.enabled = true;
						// relayBest is turned into a zero-based level, e.g. 3 becomes 2, while 0
						// stays 0. The level picks the character and skin whose icon is shown.
						int relayLevel = Singleton<UserData>.Instance.relayBest;
						if (relayLevel > 0) {
								relayLevel--;
						}
						
						GameData.RelayCharacterInfo relayInfo = Singleton<GameData>.Instance.getRelayCharacterInfo (relayLevel);
						GameData.CHAR_ID charID = relayInfo.charID;
						int skinIndex = relayInfo.skinIndex;
						string charIconName = Singleton<GameData>.Instance.CharacterPath [charID].skinList [skinIndex].aniName.iconName;
						ModeRelayLevelIcon.spriteName = charIconName;

						topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_relay";
						_updateRelayModeScore (bestLabel, totalLabel);

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON) {

				} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE) {

				} else {
						topBg.GetComponent<UISprite> ().spriteName = "ui_stop_top_normal";
						_updateNormalModeScore (bestLabel, totalLabel);
						isUseMedalIcon = true;
				}

				// Re-enabled on every call, because the DRAGON and BATTLE branches below disable
				// both labels.
				bestLabel.enabled = true;
				totalLabel.enabled = true;

				// Medal layout: the title is at y = 450 and the labels at 263 and 190. The plain
				// layout in the final else uses 430, 231 and 159.
				if (isUseMedalIcon) {
						ShopModeTop.SetActive (false);
						ShopModeTopMedal.SetActive (true);
						shopBestPanel.SetActive (true);

						shopTitle.transform.localPosition = new Vector3 (0, 450, 0);
						bestLabel.transform.localPosition = new Vector3 (-18, 263, 0);
						totalLabel.transform.localPosition = new Vector3 (-18, 190, 0);

				} else {
						ShopModeTop.SetActive (false);
						ShopModeTopMedal.SetActive (false);

						if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON) {
								ShopModeTopDragon.SetActive (true);
								// The dragon panel is refreshed for the dragon character stored in
								// UserData.
								ShopModeTopDragon.GetComponent<DragonModeUIManager> ().updateDragonModeUI (Singleton<UserData>.Instance.dragonCharacterID);
								shopBestPanel.SetActive (false);

								bestLabel.enabled = false;
								totalLabel.enabled = false;

						} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE) {
								ShopModeTopStage.SetActive (true);
								// Stage mode fills its own panel through StageModeUIManager, so
								// the best and total labels are hidden.
								ShopModeTopStage.GetComponent<StageModeUIManager> ().initStageMode ();
								shopBestPanel.SetActive (false);

								bestLabel.enabled = false;
								totalLabel.enabled = false;

						} else {
								ShopModeTop.SetActive (true);
								ShopModeTopMedal.SetActive (false);
								ShopModeTopDragon.SetActive (false);
								shopBestPanel.SetActive (false);

								shopTitle.transform.localPosition = new Vector3 (0, 430, 0);
								bestLabel.transform.localPosition = new Vector3 (-18, 231, 0);
								totalLabel.transform.localPosition = new Vector3 (-18, 159, 0);
						}
				}
		}
		
		/// <summary>
		/// Each of these helpers writes the mode's own best value to bestLabel and the shared
		/// TotalScore to totalLabel.
		/// </summary>
		private void _updateMegavoltModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.VoltScore.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}

		private void _updateHardModeScore(UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.HardScore.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}

		private void _updateRelayModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.relayBest.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}
		
		private void _updatePlanetModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.planetBest.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}
		
		private void _updateNormalModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}
		
		private void _updateWaveModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.WaveScore.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}

		private void _updateThiefModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				bestLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString ();
				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}
		
		/// <summary>
		/// TimeScore is split into a two-digit fraction (score % 100), then seconds (the remaining
		/// value % 60) and minutes (what is left). For example, 12345 gives fraction 45, then 123 →
		/// 3 s and 2 min, shown as "2:03.45". Minutes are neither padded nor capped. A score of 0
		/// shows "-:--.--".
		/// </summary>
		private void _updateTimeModeScore (UILabel bestLabel, UILabel totalLabel)
		{
				int score = Singleton<UserData>.Instance.TimeScore;
				int ms;
				int s;
				int m;
				string sStr;
				string msStr;

				if (score == 0) {
						bestLabel.text = "-:--.--";
			
				} else {
						ms = score % (100);
			
						score = score / 100;
						s = score % (60);
			
						score = score / 60;
						m = score;
			
						sStr = s.ToString ();
						// Seconds and the fraction are zero-padded to two digits, so 3 becomes
						// "03".
						if (s < 10) {
								sStr = "0" + s;
						}

						msStr = ms.ToString ();
						if (ms < 10) {
								msStr = "0" + msStr;
						}
			
						string str;
						str = m.ToString () + ":" + sStr + "." + msStr;
						bestLabel.text = str;
				}

				totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
		}
}
