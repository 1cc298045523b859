/*
 * Builds the end-of-run result popup and records the run's results into the shared GameData,
 * UserData and SaveData singletons. showResultPopup is the entry point: it resets this popup's
 * flags, copies the staircase count into Score, updates bests, totals, missions and counters, then
 * calls _updateAccordingToMode to lay out the mode-specific screen. That method calls
 * _showPostToWall whenever a new best or clear is reached, which stores the best and may open a
 * review or share prompt. _showBottomPanel then runs last to set up the bonus-letter panel, the
 * video-ad check and the per-map stair totals. The public show/hide methods switch the ad,
 * bonus-video and bonus-stage controls from outside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResultPopupManager : MonoBehaviour {
	/// <summary>
	/// Holds the scene objects for one slot of the relay result strip; slot i of relayIconList
	/// shows level nowLevel - 2 + i.
	/// </summary>
	[Serializable]
	public class RelayIconObject {
		public GameObject icon, failed, clear, off, unknown, reward, level;
	}
	public GameObject bottomPanel, nowScorePanel, medalPanel;
	public UISprite scoreSprite, bestSprite;
	public GameObject bestSpriteOn;
	public UISprite rewardSprite;
	public UISprite bonusSprite, bonusStageSprite;
	public UILabel ScoreLabel;
	public GameObject thiefOverPanel;
	public UISprite thiefModeOverClear, thiefModeOverFailed, thiefModeOverLose;
	public UILabel thiefModeOverStageLabel, thiefModeOverRewardLabel;
	public GameObject relayOverPanel;
	public GameObject ReviewPopup, ReviewPanel, ReviewPopupButton, ReviewPopupText, OverModeButton, OverModeButtonLock, OverMapButton, OverMapButtonLock, OverBg, OverUI;
	public UILabel BestScoreLabel;
	public GameObject timeModeFailed;
	public GameObject BonusOverBg;
	public UILabel BonusOverCoinLabel;
	public GameObject BonusOverCoinText, BonusOverVideoButton, GameOverSound, TimeFinishSound, newScore, rewardPanel, unityAdsPanel, bonusPanel, bonusOn, bonusOff, bonusB, bonusO, bonusN, bonusU, bonusS;
	public GameObject bonusStageButton, bonusStageButtonOff;
	public List<RelayIconObject> relayIconList = new List<RelayIconObject>();
	public GameObject characterIcon, characterMedal;
	public UILabel characterScoreLabel;
	public GameObject dragonModePanel;
	public UISprite dragonModeIcon;
	public GameObject waitPopup;

	/// <summary>
	/// Per-popup flags; _initResultPopup clears them at the start of every showResultPopup, so they
	/// describe only the current result.
	/// </summary>
	private bool _isShowBottom, _isShowNowScore, _isShowMedal;
	private float _nowTime;
	private readonly float BOTTOM_PANEL_SHOW_TIME = 0.2f;
	/// <summary>
	/// Set by _showPostToWall when this run produced a new best or clear; _showNowScorePanel reads
	/// it to decide on the best-score effect.
	/// </summary>
	private bool _isBestScore;

	/// <summary>
	/// Reports true only after _showBottomPanel has run for the current popup.
	/// </summary>
	public bool isShowButtom {get{ return _isShowBottom;}}
	// Use this for initialization
	void Start () {

	}


	/// <summary>
	/// Resets the bottom controls and flags. hideUnityAdsButton turns bonusPanel on and refreshes
	/// the bonus letters, and _hideBonusStageButton then shows the locked bonus-stage button, so
	/// every popup starts from the same bottom state.
	/// </summary>
	private void _initResultPopup()
	{
		hideUnityAdsButton();
		_hideBonusStageButton();
		_isShowBottom = false;
		_isShowNowScore = false;
		_isShowMedal = false;
		_nowTime = 0.0f;
		_isBestScore = false;
	}

	/// <summary>
	/// Runs at most once per popup; the _isShowNowScore guard makes repeated calls do nothing until
	/// _initResultPopup clears it.
	/// </summary>
	private void _showNowScorePanel()
	{
		if (_isShowNowScore) return;

		if (_isBestScore)
			_showBestScoreEffect();

		nowScorePanel.SetActive(true);
		_isShowNowScore = true;
	}

	private void _showBestScoreEffect()
	{
	}

	#region Show BottomPanel functions
	/// <summary>
	/// Sets up the bonus, video and map-counter part of the result and marks the bottom panel as
	/// shown.
	/// </summary>
	private void _showBottomPanel()
	{

		_updateBonusPanel();

		_isShowBottom = true;
	}


	/// <summary>
	/// On the bonus map nothing here runs, so bonusPanel stays hidden (showResultPopup turns it
	/// off) and no map stairs are added. On other maps, the bonus-stage button is offered when all
	/// bonus letters are collected; otherwise a video-ad check is started instead, so the two are
	/// never offered together by this path.
	/// </summary>
	private void _updateBonusPanel()
	{
		if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
		{

			_updateResultUI();
			_hideBonusStageButton();

			if (_isActiveBonusStage())
			{
				_showBonusStageButton();
			}
			else
			{
				_checkVideoAds();
			}

			// Runs after the bonus and ad decisions and adds the current Score to this map's stair
			// counter.
			_updateMapStairsCount();
		}

	}

	/// <summary>
	/// Moves the coin label and text 23 units left to make room for the video button, then shows
	/// the button; hideBonusVideo reverses both moves.
	/// </summary>
	public void showBonusVideo()
	{
		BonusOverCoinLabel.transform.localPosition = new Vector3(-23, -10, 0);
		BonusOverCoinText.transform.localPosition = new Vector3(-23, 2, 0);
		BonusOverVideoButton.SetActive(true);
	}

	public void hideBonusVideo()
	{
		BonusOverCoinLabel.transform.localPosition = new Vector3(0, -10, 0);
		BonusOverCoinText.transform.localPosition = new Vector3(0, 2, 0);
		BonusOverVideoButton.SetActive(false);
	}

	/// <summary>
	/// On success the label shows twice bonusInfo.coinCount and the user is credited coinCount once
	/// more; for example 15 coins shows 30 and adds 15. The video button is hidden in both outcomes
	/// so it cannot be used again on this popup.
	/// </summary>
	public void completeShowBonusVideo(bool isSuccess)
	{
		if (isSuccess == true)
		{
			BonusOverCoinLabel.text = (Singleton<GameData>.Instance.bonusInfo.coinCount * 2).ToString();
			Singleton<UserData>.Instance.coinCount += Singleton<GameData>.Instance.bonusInfo.coinCount;
			// Saves the new coin count and then refreshes the coin display so both agree.
			Singleton<UserData>.Instance.updateCoinCount();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		}
		hideBonusVideo();
	}
	#endregion

	/// <summary>
	/// Lays out the result screen for the selected map and mode, plays the end sound when music is
	/// on, and reports scores. It starts by restoring the shared sprites and labels to visible and
	/// hiding the medal and reward parts, because each mode branch only changes what it needs.
	/// </summary>
	private void _updateAccordingToMode()
	{
		scoreSprite.enabled = true;
		bestSprite.enabled = true;
		ScoreLabel.enabled = true;
		medalPanel.SetActive(false);
		rewardSprite.enabled = false;

		// The bonus map takes precedence over every mode: it shows the bonus background and coin
		// count instead of any score layout.
		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS)
		{
			OverBg.SetActive(false);
			BonusOverBg.SetActive(true);

			if (Singleton<GameData>.Instance.Music)
			{
				GameOverSound.GetComponent<AudioSource>().Play();
			}

			BonusOverCoinLabel.text = Singleton<GameData>.Instance.bonusInfo.coinCount.ToString();
			hideBonusVideo();
			Singleton<GameData>.Instance.isShowAdColonyRechallenge = false;
			// Marks the next video-load answer as belonging to the bonus result.
			Singleton<GameData>.Instance.loadVideoType = GameData.VIDEO_TYPE.bonus;

			// With mediation the plugin is only asked whether a video is loaded; otherwise the
			// button shows straight away when Unity Ads reports it is ready.
			if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION)
			{
				AndroidPluginManager.GetInstance().AndroidGetIsLoadedVideoAd();
			}
			else
			{
				if (Singleton<UserData>.Instance.getIsReadyUnityAds() == true)
				{
					showBonusVideo();
				}
				else
				{
					hideBonusVideo();
				}
			}

		}
		else
		{
			OverBg.GetComponent<UISprite>().spriteName = "ui_result_bg";
			dragonModePanel.SetActive(false);
			// Resets the score label position, which the DRAGON branch moves.
			ScoreLabel.transform.localPosition = new Vector3(1.0f, -65.0f, 0.0f);
			BestScoreLabel.enabled = true;
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
			{

				scoreSprite.spriteName = "ui_gameover_time";
				bestSprite.spriteName = "ui_gameover_besttime";
				bestSprite.transform.localPosition = new Vector3(25, 56, 0);
				BestScoreLabel.transform.localPosition = new Vector3(145, -22, 0);

				// Time attack keeps its best as an int where smaller is better, and 0 means no
				// best stored yet.
				int nBestScore = Singleton<UserData>.Instance.TimeScore;
				// The time is scaled by 100 and truncated to an int, so it keeps two decimal
				// places.
				int nScore = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100);

				// A remaining timeModeCount above zero is treated as a failed run: the failed
				// banner replaces the score label and the best is not updated or reported.
				if (Singleton<GameData>.Instance.timeModeCount > 0)
				{
					if (Singleton<GameData>.Instance.Music)
					{
						GameOverSound.GetComponent<AudioSource>().Play();
					}
					ScoreLabel.enabled = false;
					timeModeFailed.SetActive(true);
				}
				else
				{
					if (Singleton<GameData>.Instance.Music)
					{
						TimeFinishSound.GetComponent<AudioSource>().Play();
					}

					// The scaled time is split as nScore % 100 for the last two digits, (nScore /
					// 100) % 60 for the middle part and nScore / 100 / 60 for the first part. For
					// example, 7534 gives 34, 15 and 1, so the label reads "1:15.34". A value of
					// 605 gives 5, 6 and 0, which pads to "0:06.05".
					int tempSec = nScore % 100;
					int tempMin = nScore / 100 % 60;
					int tempHour = (nScore / 100) / 60;
					string tempSecStr;

					if (tempMin < 10)
					{
						tempSecStr = "0" + tempMin;

					}
					else
					{
						tempSecStr = tempMin.ToString();
					}

					string strScore = tempHour + ":" + tempSecStr + "." + tempSec.ToString("00");
					ScoreLabel.text = strScore;

					// A lower time beats the stored one; a stored 0 is always replaced. The best
					// is written here, before _showPostToWall, because that method only changes
					// sprites for this mode.
					if (nBestScore == 0 || nScore < nBestScore)
					{
						Singleton<UserData>.Instance.TimeScore = nScore;
						Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TIME_SCORE, nScore.ToString());
						nBestScore = Singleton<UserData>.Instance.TimeScore;
						_showPostToWall();
					}
					GameCenter.ReportScore(nScore);
				}

				// The best is formatted the same way as the current time. On a failed run it shows
				// the stored best unchanged.
				int tempBestSec = nBestScore % 100;
				int tempBestMin = nBestScore / 100 % 60;
				int tempBestHour = (nBestScore / 100) / 60;
				string tempBestSecStr;

				if (tempBestMin < 10)
				{
					tempBestSecStr = "0" + tempBestMin;

				}
				else
				{
					tempBestSecStr = tempBestMin.ToString();
				}

				string strBestScore = tempBestHour + ":" + tempBestSecStr + "." + tempBestSec.ToString("00");
				BestScoreLabel.text = strBestScore;
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
			{
				scoreSprite.spriteName = "ui_gameover_wavescore";
				bestSprite.spriteName = "ui_gameover_wavebest";
				bestSprite.transform.localPosition = new Vector3(90, 56, 0);
				BestScoreLabel.transform.localPosition = new Vector3(175, -22, 0);
				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}
				// _showPostToWall stores the new wave best, so it must run before BestScoreLabel
				// is filled, or the label would show the old value.
				if (Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.WaveScore)
				{
					_showPostToWall();
				}
				ScoreLabel.text = Singleton<GameData>.Instance.Score.ToString();
				BestScoreLabel.text = Singleton<UserData>.Instance.WaveScore.ToString();
				GameCenter.ReportScore(Singleton<GameData>.Instance.Score);


			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
			{
				relayOverPanel.SetActive(true);
				bestSprite.spriteName = "ui_gameover_relay";
				bestSprite.transform.localPosition = new Vector3(90, 56, 0);
				BestScoreLabel.transform.localPosition = new Vector3(150, -22, 0);
				scoreSprite.enabled = false;
				ScoreLabel.enabled = false;

				// bestLevel is the larger of this run's level and the stored relay best, so levels
				// reached this run count as known even before relayBest is updated below.
				int nowLevel = Singleton<GameData>.Instance.relayModeCount;
				int bestLevel = Singleton<UserData>.Instance.relayBest;
				if (nowLevel > bestLevel)
					bestLevel = nowLevel;
				// Each slot shows level nowLevel - 2 + i. With nowLevel 5 the five slots show
				// levels 3 to 7 (labels 4 to 8); slots whose level would be negative are hidden.
				int maxCount = 2;
				for (int i = 0;i < relayIconList.Count;i++)
				{
					int tempIndex = nowLevel - maxCount + i;
					if (tempIndex < 0)
					{
						relayIconList[i].icon.SetActive(false);
					}
					else
					{
						GameData.RelayCharacterInfo info = Singleton<GameData>.Instance.getRelayCharacterInfo(tempIndex);
						relayIconList[i].unknown.SetActive(false);
						relayIconList[i].reward.SetActive(false);
						relayIconList[i].icon.SetActive(true);
						relayIconList[i].reward.SetActive(false);
						relayIconList[i].icon.GetComponent<UISprite>().enabled = true;
						string iconName = string.Empty;
						// 보상획득 우측상단
						if ((info.charID == GameData.CHAR_ID.CHAR_MARATHONRUNNER && !Singleton<GameData>.Instance.getIsUnlockCharacter(GameData.CHAR_ID.CHAR_MARATHONRUNNER)) ||
						    (info.charID == GameData.CHAR_ID.CHAR_ASSASSIN && !Singleton<GameData>.Instance.getIsUnlockCharacter(GameData.CHAR_ID.CHAR_ASSASSIN)))
						{
							relayIconList[i].reward.SetActive(true);
						}

						// Levels up to bestLevel show the character icon. Slots 3 and 4, the two
						// after the current level, use the off-state icon; unreached levels hide
						// the sprite and show the unknown marker.
						if (tempIndex <= bestLevel)
						{
							iconName = Singleton<GameData>.Instance.CharacterPath[info.charID].skinList[info.skinIndex].aniName.iconName;
							if (i == (maxCount+1) || i == (maxCount+2))
							{
								iconName = Singleton<GameData>.Instance.CharacterPath[info.charID].skinList[info.skinIndex].aniName.iconNameOff;
							}
							relayIconList[i].icon.GetComponent<UISprite>().spriteName = iconName;
						}
						else
						{
							relayIconList[i].icon.GetComponent<UISprite>().enabled = false;
							relayIconList[i].unknown.SetActive(true);
						}

						relayIconList[i].level.GetComponent<UILabel>().text = (tempIndex+1).ToString();
					}
				}

				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}
				// Compares against the stored relayBest, not bestLevel, so only a real improvement
				// triggers the new-best path that saves relayModeCount.
				if (Singleton<GameData>.Instance.relayModeCount > Singleton<UserData>.Instance.relayBest)
				{
					_showPostToWall();
				}
				ScoreLabel.text = Singleton<GameData>.Instance.relayModeCount.ToString();
				BestScoreLabel.text = Singleton<UserData>.Instance.relayBest.ToString();
				GameCenter.ReportScore(Singleton<GameData>.Instance.relayModeCount);

			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
			{
				// The thief and battle modes share thiefOverPanel and hide the normal score and
				// best parts; each branch then enables only one of the clear, failed or lose
				// sprites.
				rewardSprite.enabled = true;
				scoreSprite.enabled = false;
				bestSprite.enabled = false;
				ScoreLabel.enabled = false;
				BestScoreLabel.enabled = false;
				thiefOverPanel.SetActive(true);
				thiefModeOverClear.enabled = false;
				thiefModeOverFailed.enabled = false;
				thiefModeOverLose.enabled = false;
				thiefModeOverRewardLabel.enabled = true;

				// The stage label shows ThiefScore before a catch raises it.
				thiefModeOverStageLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString();

				if (Singleton<GameData>.Instance.isCatchThief)
				{
					if (Singleton<GameData>.Instance.Music)
					{
						TimeFinishSound.GetComponent<AudioSource>().Play();
					}
					thiefModeOverClear.enabled = true;
					// The reward is taken for the pre-increment ThiefScore, then ThiefScore is
					// raised and coins are added. _showPostToWall must run after the increment,
					// because it saves ThiefScore.
					int thiefReward = Singleton<GameData>.Instance.getThiefModeReward(Singleton<UserData>.Instance.ThiefScore);
					thiefModeOverRewardLabel.text = "cx" + thiefReward.ToString();
					Singleton<UserData>.Instance.ThiefScore = Singleton<UserData>.Instance.ThiefScore + 1;
					Singleton<UserData>.Instance.coinCount += thiefReward;
					Singleton<UserData>.Instance.updateCoinCount();
					GameCenter.ReportScore(Singleton<UserData>.Instance.ThiefScore);
					_showPostToWall();
				}
				else
				{
					if (Singleton<GameData>.Instance.Music)
					{
						GameOverSound.GetComponent<AudioSource>().Play();
					}
					thiefModeOverFailed.enabled = true;
					thiefModeOverRewardLabel.text = "cx0";
				}
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
			{
				rewardSprite.enabled = true;
				scoreSprite.enabled = false;
				bestSprite.enabled = false;
				ScoreLabel.enabled = false;
				BestScoreLabel.enabled = false;
				thiefOverPanel.SetActive(true);
				thiefModeOverRewardLabel.enabled = false;
				thiefModeOverClear.enabled = false;
				thiefModeOverFailed.enabled = false;
				thiefModeOverLose.enabled = false;

				// The stage label shows BattleScore + 1. On a clear BattleScore is raised, so the
				// label matches the new BattleScore.
				thiefModeOverStageLabel.text = (Singleton<UserData>.Instance.BattleScore + 1).ToString();

				if (Singleton<GameData>.Instance.isClearStage)
				{
					if (Singleton<GameData>.Instance.Music)
					{
						TimeFinishSound.GetComponent<AudioSource>().Play();
					}
					Singleton<UserData>.Instance.BattleScore = Singleton<UserData>.Instance.BattleScore + 1;
					thiefModeOverClear.enabled = true;
					GameCenter.ReportScore(Singleton<UserData>.Instance.BattleScore);
					_showPostToWall();
				}
				else
				{
					if (Singleton<GameData>.Instance.Music)
					{
						GameOverSound.GetComponent<AudioSource>().Play();
					}
					// On a loss, isBattlePlayerWin selects the lose sprite; when it is false the
					// failed sprite is shown.
					if (Singleton<GameData>.Instance.isBattlePlayerWin)
					{
						thiefModeOverLose.enabled = true;
					}
					else
					{
						thiefModeOverFailed.enabled = true;
					}
				}
			}
			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
			{
				scoreSprite.spriteName = "ui_gameover_megavoltscore";
				bestSprite.spriteName = "ui_gameover_megavoltbest";
				bestSprite.transform.localPosition = new Vector3(90, 56, 0);
				BestScoreLabel.transform.localPosition = new Vector3(175, -22, 0);
				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}
				// As in the wave branch, _showPostToWall stores VoltScore, so it comes before the
				// best label is filled.
				if (Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.VoltScore)
				{
					_showPostToWall();
				}
				ScoreLabel.text = Singleton<GameData>.Instance.Score.ToString();
				BestScoreLabel.text = Singleton<UserData>.Instance.VoltScore.ToString();
				GameCenter.ReportScore(Singleton<GameData>.Instance.Score);

			}

			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
			{
				scoreSprite.spriteName = "ui_gameover_hardscore";
				bestSprite.spriteName = "ui_gameover_hardbest";
				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}
				// The hard mode keeps the default best-sprite and label positions; _showPostToWall
				// stores HardScore before the label reads it.
				if (Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.HardScore)
				{
					_showPostToWall();
				}
				ScoreLabel.text = Singleton<GameData>.Instance.Score.ToString();
				BestScoreLabel.text = Singleton<UserData>.Instance.HardScore.ToString();
				GameCenter.ReportScore(Singleton<GameData>.Instance.Score);

			}

			else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
			{
				// The dragon mode shows the egg count in ScoreLabel on its own background. It has
				// no best score, no new-best path and no score report.
				ScoreLabel.transform.localPosition = new Vector3(100.0f, -35.0f, 0.0f);
				OverBg.GetComponent<UISprite>().spriteName = "ui_dragonmode_result_bg";
				OverUI.SetActive(false);
				dragonModePanel.SetActive(true);
				ScoreLabel.text = Singleton<GameData>.Instance.dragonEggCount.ToString();
				// A dragonCharacterID of -1 means no dragon character is set, so the icon keeps
				// its previous sprite. Any other value is cast to CHAR_ID and must be a key of
				// CharacterPath.
				if (Singleton<UserData>.Instance.dragonCharacterID != -1)
				{
					dragonModeIcon.spriteName = "ui_shop_top_dragonmode_egg_" + Singleton<GameData>.Instance.CharacterPath[(GameData.CHAR_ID)Singleton<UserData>.Instance.dragonCharacterID].name;
				}
				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}

			}
			else
			{
				scoreSprite.spriteName = "ui_gameover_score";
				bestSprite.spriteName = "ui_gameover_best";
				// The medal panel is shown only for a fixed character, not the random one.
				if (Singleton<GameData>.Instance.SelectCharacter != GameData.CHAR_ID.CHAR_RANDOMCHARACTER)
				{
					medalPanel.SetActive(true);
				}

				// showResultPopup has already raised this character's best for a NORMAL run, so
				// the icon score and medal include the current run.
				int nIconBestScore = Singleton<UserData>.Instance.charBestDictionary[Singleton<GameData>.Instance.SelectCharacter];
				characterScoreLabel.text = nIconBestScore.ToString();
				characterIcon.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.iconName;
				characterMedal.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getMedalIconName(Singleton<GameData>.Instance.getMedalType(nIconBestScore));

				bestSprite.transform.localPosition = new Vector3(15, 56, 0);
				BestScoreLabel.transform.localPosition = new Vector3(110, -22, 0);
				if (Singleton<GameData>.Instance.Music)
				{
					GameOverSound.GetComponent<AudioSource>().Play();
				}
				// The global BestScore is checked here; _showPostToWall stores it before
				// BestScoreLabel reads it.
				if (Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.BestScore)
				{
					_showPostToWall();
				}
				ScoreLabel.text = Singleton<GameData>.Instance.Score.ToString();
				BestScoreLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
				GameCenter.ReportScore(Singleton<GameData>.Instance.Score);
			}
		}
	}
	/// <summary>
	/// The order matters: Score must be set from StaircaseCount before any update, the
	/// per-character best must be updated before _updateAccordingToMode reads it for the medal, and
	/// _showBottomPanel must run after the mode layout.
	/// </summary>
	public void showResultPopup()
	{
		_initResultPopup();
		OverBg.SetActive(true);
		OverUI.SetActive(true);
		BonusOverBg.SetActive(false);
		bestSpriteOn.SetActive(false);
		// Depends on a scene object named "Camera" carrying a UICamera.
		GameObject.Find("Camera").GetComponent<UICamera>().allowMultiTouch = false;
		ScoreLabel.enabled = true;
		timeModeFailed.SetActive(false);
		relayOverPanel.SetActive(false);
		thiefOverPanel.SetActive(false);
		BestScoreLabel.enabled = true;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().planetRankingPanel.SetActive(false);
		// Score is taken from StaircaseCount here; every later step in this popup reads Score.
		Singleton<GameData>.Instance.Score = Singleton<GameData>.Instance.StaircaseCount;
		GameData.MODE_ID modeid = Singleton<GameData>.Instance.SelectMode;
		if (modeid == GameData.MODE_ID.NORMAL)
		{
			int charBestScore = Singleton<UserData>.Instance.charBestDictionary[Singleton<GameData>.Instance.SelectCharacter];
			if (Singleton<GameData>.Instance.Score > charBestScore)
			{
				Singleton<UserData>.Instance.charBestDictionary[Singleton<GameData>.Instance.SelectCharacter] = Singleton<GameData>.Instance.Score;
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CHARACTER_BEST_SCORE, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charBestDictionary));
			}

			// A non-negative tutorialCount is turned off for good (set to -1) once a NORMAL run
			// reaches 20.
			if (Singleton<UserData>.Instance.tutorialCount >= 0 && Singleton<GameData>.Instance.Score >= 20)
			{
				Singleton<UserData>.Instance.tutorialCount = -1;
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TUTORIAL_COUNT, Singleton<UserData>.Instance.tutorialCount.ToString());
			}

			// Counts NORMAL runs under 10 until it reaches 10; any run of 10 or more sets it to 10
			// at once. For example, 3 with a score of 5 becomes 4, and 3 with a score of 12
			// becomes 10. After that it is no longer changed or saved.
			if (Singleton<UserData>.Instance.minScoreCount < 10)
			{
				if (Singleton<GameData>.Instance.Score < 10)
				{
					Singleton<UserData>.Instance.minScoreCount++;

				}
				else
				{
					Singleton<UserData>.Instance.minScoreCount = 10;
				}
				Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MIN_SCORE_COUNT, Singleton<UserData>.Instance.minScoreCount.ToString());
			}
		}

		// This only unlocks the mode button; nothing here locks it again.
		if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.UNLOCK_MODE])
		{
			OverModeButton.SetActive(true);
			OverModeButtonLock.SetActive(false);
		}

		Singleton<UserData>.Instance.updateDailyMissionCount(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.StaircaseCount);
		Singleton<UserData>.Instance.updateMissionCount(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.SelectMode, Singleton<GameData>.Instance.StaircaseCount);

		// The previous run is remembered only for NORMAL runs that scored above zero.
		if (modeid == GameData.MODE_ID.NORMAL && Singleton<GameData>.Instance.Score > 0)
		{
			Singleton<UserData>.Instance.preScore = Singleton<GameData>.Instance.Score;
			Singleton<UserData>.Instance.preCharID = Singleton<GameData>.Instance.SelectCharacter;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PRE_SCORE, Singleton<UserData>.Instance.preScore.ToString());
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PRE_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.preCharID).ToString());
		}

		// bonusCount grows by every run's Score, whatever the mode.
		Singleton<UserData>.Instance.bonusCount += Singleton<GameData>.Instance.Score;
		_updateAccordingToMode();

		// Both bottom panels are hidden here; _showBottomPanel turns bonusPanel back on for
		// non-bonus maps.
		unityAdsPanel.SetActive(false);
		bonusPanel.SetActive(false);

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_COUNT, Singleton<UserData>.Instance.bonusCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_ITEM, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.bonusDictionary));
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().stopBGM();

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StringRanking();

		Singleton<UserData>.Instance.TotalScore += Singleton<GameData>.Instance.Score;
		Singleton<UserData>.Instance.charTotalDictionary[Singleton<GameData>.Instance.SelectCharacter] += Singleton<GameData>.Instance.Score;

		Singleton<GameData>.Instance.checkCharacterMission(Singleton<GameData>.Instance.SelectCharacter, Singleton<GameData>.Instance.SelectMode, Singleton<GameData>.Instance.Score);

		if (Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM)
		{
			Singleton<GameData>.Instance.checkCharacterTransformMission(Singleton<GameData>.Instance.SelectCharacter);
		}

		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE, Singleton<UserData>.Instance.TotalScore.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CHARACTER_TOTAL_SCORE, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charTotalDictionary));
		int count = Singleton<UserData>.Instance.getPetInfo(Singleton<UserData>.Instance.selectedPetID).count;
		int score = Singleton<GameData>.Instance.Score;
		// Only a multiplier above 1 changes the pet count, and the product is truncated. For
		// example, Score 37 with 1.5 adds 55.
		if (Singleton<UserData>.Instance.multiplePet > 1.0f)
		{
			score = (int)(score * Singleton<UserData>.Instance.multiplePet);
		}
		Singleton<UserData>.Instance.updatePetCount(Singleton<UserData>.Instance.selectedPetID, count + score);
		// The condition dictionary is saved a second time so the raised special counter is kept.
		Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL]++;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().UnLookCharacterShow();
		CheckAchievement();
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());
		// Runs after all saves above, so the map stair counters it raises are not part of those
		// saves.
		_showBottomPanel();

		// After a random-character run a new random character is set up, and the run's Score is
		// added to the random total before the new-character check.
		if (Singleton<GameData>.Instance.isSelectRandomCharacter)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().changeRandomCharacter();
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().setSpecialButtonAtlas();

			Singleton<UserData>.Instance.randomTotalCount += Singleton<GameData>.Instance.Score;

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().checkRandomCharacterNew();
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, Singleton<UserData>.Instance.randomTotalCount.ToString());
		}
		Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.IS_UPLOAD_SCORE, false);
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onResetButtonTouch();

	}


	/// <summary>
	/// Delegates to GameCenter.CheckAchievement.
	/// </summary>
	private void CheckAchievement()
	{
		GameCenter.CheckAchievement();
	}
	public string PicUrlPath()
	{
		return GameCenter.PicUrlPath();
	}

	/// <summary>
	/// Adds the run's Score to the stair counter of the selected map and caps it at 50000; for
	/// example, 49990 plus 25 gives 50000. Maps without a case leave every counter unchanged.
	/// </summary>
	private void _updateMapStairsCount()
	{
		switch(Singleton<GameData>.Instance.SelectMap)
		{
		case GameData.MAP_ID.MAP_TOWER:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] >= 50000) 
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] = 50000;
			}
			break;
		case GameData.MAP_ID.MAP_JUNGLE:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] = 50000;
			}
			break;
	
		case GameData.MAP_ID.MAP_SPACECITY:
	
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] = 50000;
			}
			break;
		case GameData.MAP_ID.MAP_TREE:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] = 50000;
			}
			break;
		case GameData.MAP_ID.MAP_CANDY:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CANDY] = 50000;
			}
			break;
		case GameData.MAP_ID.MAP_CEMETERY:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CEMETERY] = 50000;
			}
			break;
		case GameData.MAP_ID.MAP_CHINA:
			Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] += Singleton<GameData>.Instance.Score;
			if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] >= 50000)
			{
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_CHINA] = 50000;
			}
			break;
		}
	}

	/// <summary>
	/// Marks a new best or clear and shows the new-score badge. For WAVE, MEGAVOLT, HARD, RELAY and
	/// any other mode reaching the last branch, it stores the new best and saves it. For THIEF and
	/// BATTLE it only saves the counter the caller has already raised, and for TIME_ATTACK it only
	/// switches the sprite, because the caller stores that best itself.
	/// </summary>
	private void _showPostToWall()
	{
		_isBestScore = true;
		newScore.SetActive(true);
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_besttime_on";

			bestSpriteOn.SetActive(true);
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
		{
			Singleton<UserData>.Instance.WaveScore = Singleton<GameData>.Instance.Score;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.WAVE_SCORE, Singleton<UserData>.Instance.WaveScore.ToString());

			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_wavebest_on";
			bestSpriteOn.SetActive(true);

		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.THIEF_SCORE, Singleton<UserData>.Instance.ThiefScore.ToString());

		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
		{
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BATTLE_SCORE, Singleton<UserData>.Instance.BattleScore.ToString());

		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
		{
			Singleton<UserData>.Instance.VoltScore = Singleton<GameData>.Instance.Score;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VOLT_SCORE, Singleton<UserData>.Instance.VoltScore.ToString());
			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_megavoltbest_on";

			bestSpriteOn.SetActive(true);

		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
		{
			Singleton<UserData>.Instance.HardScore = Singleton<GameData>.Instance.Score;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.HARD_SCORE, Singleton<UserData>.Instance.HardScore.ToString());
			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_hardbest_on";

			bestSpriteOn.SetActive(true);

		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
		{
			Singleton<UserData>.Instance.relayBest = Singleton<GameData>.Instance.relayModeCount;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.RELAY_BEST, Singleton<UserData>.Instance.relayBest.ToString());
			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_relay_on";

			bestSpriteOn.SetActive(true);
		}
		else
		{
			Singleton<UserData>.Instance.BestScore = Singleton<GameData>.Instance.Score;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE, Singleton<UserData>.Instance.BestScore.ToString());
			bestSpriteOn.GetComponent<UISprite>().spriteName = "ui_gameover_best_on";

			bestSpriteOn.SetActive(true);
		}
		// A prompt is considered only for strong results: NORMAL, WAVE or MEGAVOLT with at least
		// 100, a time of 4200 or less (which the time label formats as 0:42.00), or a thief catch
		// where ThiefScore - 1 is a multiple of 5 (for example 1, 6 or 11).
		if (((Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL && Singleton<GameData>.Instance.Score >= 100) || 
		     (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK && (int)(Singleton<GameData>.Instance.timeModeStartTime * 100) <= 4200) || 
		     (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE && Singleton<GameData>.Instance.Score >= 100) || 
		     (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF && Singleton<UserData>.Instance.ThiefScore > 0 && (Singleton<UserData>.Instance.ThiefScore-1) % 5 == 0) || 
		     (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT && Singleton<GameData>.Instance.Score >= 100)))
		{
			// Players with fewer than 10 plays never get the review or share prompt.
			if (Singleton<UserData>.Instance.PlayCount >= 10)
			{
				
				// Caps nGameCount one below adsMaxCount.
				if (Singleton<GameData>.Instance.nGameCount >= Singleton<GameData>.Instance.adsMaxCount)
				{
					Singleton<GameData>.Instance.nGameCount = Singleton<GameData>.Instance.adsMaxCount-1;
				}
				
				float endTimeUnityAds = Time.time;
				bool isReviewPopup = false;
				// CONDITION_BEST counts qualifying results. The review popup opens when the count
				// is 0 or 2 before this increment, so on the first and third qualifying result,
				// unless the REVIEW_POPUP flag is already set; all other qualifying results go to
				// the share call.
				if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_BEST] == 0 && !Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.REVIEW_POPUP])
				{
					isReviewPopup = true;
				}
				else if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_BEST] == 2 && !Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.REVIEW_POPUP])
				{
					isReviewPopup = true;
				}
				Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_BEST]++;
				if (isReviewPopup)
				{
					ReviewPopup.SetActive(true);
					ReviewPanel.GetComponent<TweenScale>().PlayForward();
					ReviewPopupButton.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.getReviewPopupButton(Singleton<LanguageMgr>.Instance.LanguageType);
					ReviewPopupText.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.getReviewPopupText(Singleton<LanguageMgr>.Instance.LanguageType);
					Singleton<GameData>.Instance.isActiveReviewPopup = true;
					// Marks the review popup as open and sets unityAdsCount to -1.
					Singleton<GameData>.Instance.unityAdsCount = -1;
				}
				else
				{
                    // Passes the picture path, the ranking string and the language's share texts
                    // to the Android Facebook plugin.
                    string picUrlPath = PicUrlPath();
                    AndroidPluginManager.GetInstance().AndroidPluginFaceBook(picUrlPath, "https://itunes.apple.com/app/id000000000", Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StringRanking(), Singleton<LanguageMgr>.Instance.g_mapLanguageText[Singleton<LanguageMgr>.Instance.LanguageType].strITunesText, Singleton<LanguageMgr>.Instance.g_mapLanguageText[Singleton<LanguageMgr>.Instance.LanguageType].strFaceBookText);
				}
			}
		}
	}

	/// <summary>
	/// Shows the letter object of each collected bonus letter and hides the others. It returns true
	/// only when every BONUS_TYPE value is collected, and switches bonusOn and bonusOff to match.
	/// bonusDictionary must hold a key for every enum value, or the lookup throws.
	/// </summary>
	private bool _isActiveBonusStage()
	{
		bool isActive = true;

		bonusB.SetActive(false);
		bonusO.SetActive(false);
		bonusN.SetActive(false);
		bonusU.SetActive(false);
		bonusS.SetActive(false);

		foreach(GameData.BONUS_TYPE type in Enum.GetValues(typeof(GameData.BONUS_TYPE)))
		{
			if (!Singleton<UserData>.Instance.bonusDictionary[type])
			{
				isActive = false;
			}
			else
			{
				switch(type)
				{
				case GameData.BONUS_TYPE.B:
					bonusB.SetActive(true);
					break;
				case GameData.BONUS_TYPE.O:
					bonusO.SetActive(true);
					break;
				case GameData.BONUS_TYPE.N:
					bonusN.SetActive(true);
					break;
				case GameData.BONUS_TYPE.U:
					bonusU.SetActive(true);
					break;
				case GameData.BONUS_TYPE.S:
					bonusS.SetActive(true);
					break;
				}
			}
		}

		if (isActive)
		{
			bonusOn.SetActive(true);
			bonusOff.SetActive(false);
		}
		else
		{
			bonusOn.SetActive(false);
			bonusOff.SetActive(true);
		}
		return isActive;
	}

	/// <summary>
	/// With a positive nVideoCount, a video counts only once the count reaches 5 and Unity Ads is
	/// ready; counts 1 to 4 return false. With nVideoCount zero or below, at least
	/// videoInfo.minTime seconds must have passed since startTimeUnityAds before readiness is
	/// checked.
	/// </summary>
	private bool _isActiveUnityAds()
	{
		if (Singleton<GameData>.Instance.nVideoCount > 0)
		{
			if (Singleton<GameData>.Instance.nVideoCount >= 5)
			{
				if (Singleton<UserData>.Instance.getIsReadyUnityAds())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		else
		{
			float endTimeUnityAds;
			endTimeUnityAds = Time.time;
			float timegapUnityAds = endTimeUnityAds - Singleton<GameData>.Instance.startTimeUnityAds;
			if (timegapUnityAds >= Singleton<GameData>.Instance.videoInfo.minTime)
			{
				if (Singleton<UserData>.Instance.getIsReadyUnityAds()) 
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses the same gates as _isActiveUnityAds, but instead of checking readiness here it tags the
	/// load type as result_popup and asks the plugin whether a video is loaded.
	/// </summary>
	private void _checkVideoAds()
	{
		if (Singleton<GameData>.Instance.nVideoCount > 0)
		{
			if (Singleton<GameData>.Instance.nVideoCount >= 5)
			{
				Singleton<GameData>.Instance.loadVideoType = GameData.VIDEO_TYPE.result_popup;
				AndroidPluginManager.GetInstance().AndroidGetIsLoadedVideoAd();
			}
		}
		else
		{
			float endTimeUnityAds;
			endTimeUnityAds = Time.time;
			float timegapUnityAds = endTimeUnityAds - Singleton<GameData>.Instance.startTimeUnityAds;
			if (timegapUnityAds >= Singleton<GameData>.Instance.videoInfo.minTime)
			{
				Singleton<GameData>.Instance.loadVideoType = GameData.VIDEO_TYPE.result_popup;
				AndroidPluginManager.GetInstance().AndroidGetIsLoadedVideoAd();
			}
		}
	}

	/// <summary>
	/// These four helpers work in pairs: a move-left method shows its sprite and shifts the reward
	/// sprite and label 155 units left, and the matching default method hides the sprite and puts
	/// both back at x 0.
	/// </summary>
	private void _moveLeftFreeText()
	{
		bonusStageSprite.enabled = true;
		rewardSprite.transform.localPosition = new Vector3(-155, -115, 0);
		thiefModeOverRewardLabel.transform.localPosition = new Vector3(-155, -265, 0);
	}

	private void _moveDefaultFreeText()
	{
		bonusStageSprite.enabled = false;
		rewardSprite.transform.localPosition = new Vector3(0, -115, 0);
		thiefModeOverRewardLabel.transform.localPosition = new Vector3(0, -265, 0);
	}

	private void _moveLeftResultText()
	{
		bonusSprite.enabled = true;
		rewardSprite.transform.localPosition = new Vector3(-155, -115, 0);
		thiefModeOverRewardLabel.transform.localPosition = new Vector3(-155, -265, 0);
	}

	private void _moveDefaultResultText()
	{
		bonusSprite.enabled = false;
		rewardSprite.transform.localPosition = new Vector3(0, -115, 0);
		thiefModeOverRewardLabel.transform.localPosition = new Vector3(0, -265, 0);
	}

	/// <summary>
	/// Runs only when showAdsCount is exactly 2 or 5. It picks at random among featured types whose
	/// shown value is 0, and returns false without showing anything if the player already owns the
	/// picked item or that item has been featured 3 times.
	/// </summary>
	public bool _isShowFeaturedPopup()
	{
		bool isShown = false;
		if (Singleton<GameData>.Instance.showAdsCount == 2 || Singleton<GameData>.Instance.showAdsCount == 5)
		{
			List<GameData.FEATURED_TYPE> list = new List<GameData.FEATURED_TYPE>();
			foreach (KeyValuePair<GameData.FEATURED_TYPE, int> keyValuePair in Singleton<UserData>.Instance.isShowFeaturedDictionary)
			{
				if (keyValuePair.Value == 0)
				{
					list.Add(keyValuePair.Key);
				}
			}
			if (list.Count == 0)
			{
				Debug.Log("FEATURED NO ITEM");
				return false;
			}
			// isShown is set before the ownership checks, but each early exit returns false. True
			// only comes back after the popup is actually shown.
			isShown = true;
			int index = UnityEngine.Random.Range(0, list.Count);
			GameData.FEATURED_TYPE featuredType = list[index];
			if (featuredType == GameData.FEATURED_TYPE.GOLD_PIG && Singleton<GameData>.Instance.getIsUnlockPet(GameData.PET_ID.PET_GOLDENPIG))
			{
				Debug.Log("FEATURED HAVE ITEM GOLD PIG");
				return false;
			}
			if (featuredType == GameData.FEATURED_TYPE.CHAR_ANIMAL && Singleton<GameData>.Instance.getIsUnlockCharacter(GameData.CHAR_ID.CHAR_ANIMAL))
			{
				Debug.Log("FEATURED HAVE ITEM CHAR ANIMAL");
				return false;
			}
			if (Singleton<UserData>.Instance.isShowFeaturedDictionary[featuredType] > 0 || Singleton<UserData>.Instance.featuredCountDictionary[featuredType] >= 3)
			{
				Debug.Log("FEATURED ALREADY ITEM");
				return false;
			}
			else
			{
				// Showing the popup resets nGameCount and moves showAdsCount past 2 or 5, so the
				// same count does not trigger it again.
				Singleton<GameData>.Instance.nGameCount = 0;
				Singleton<GameData>.Instance.showAdsCount++;
				Singleton<UserData>.Instance.updateIsShowFeatured(featuredType);
				Singleton<UserData>.Instance.updateFeaturedCount(featuredType);
				this._showFeaturedPopup(featuredType);
			}
		}
		return isShown;
	}

	/// <summary>
	/// The popup content is filled before the scale tween starts, so it opens with the chosen item.
	/// </summary>
	private void _showFeaturedPopup(GameData.FEATURED_TYPE type)
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().FeaturedPanel.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().FeaturedPanel.GetComponent<FeaturedPopupManager>().updateFeaturedPopup(type);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().FeaturedPopup.GetComponent<TweenScale>().PlayForward();
	}

	/// <summary>
	/// The random character is checked first, so the reward panel goes to -183 even in NORMAL or
	/// THIEF. Otherwise only NORMAL and THIEF centre it at 0.
	/// </summary>
	private void _updateResultUI()
	{
		if (Singleton<GameData>.Instance.SelectCharacter == GameData.CHAR_ID.CHAR_RANDOMCHARACTER)
		{
			rewardPanel.transform.localPosition = new Vector3(-183, 0, 0);
		}
		else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL || Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
		{
			rewardPanel.transform.localPosition = new Vector3(0, 0, 0);
		}
		else
		{
			rewardPanel.transform.localPosition = new Vector3(-183, 0, 0);
		}
	}

	/// <summary>
	/// The video panel and the bonus panel are shown one at a time; hideUnityAdsButton also
	/// refreshes the bonus letters.
	/// </summary>
	public void showUnityAdsButton()
	{
		bonusPanel.SetActive(false);
		unityAdsPanel.SetActive(true);
	}

	public void hideUnityAdsButton()
	{
		unityAdsPanel.SetActive(false);
		bonusPanel.SetActive(true);
		_isActiveBonusStage();
	}

	/// <summary>
	/// These two keep bonusPanel visible and swap between the active and locked bonus-stage
	/// buttons.
	/// </summary>
	public void _showBonusStageButton()
	{
		bonusPanel.SetActive(true);
		bonusStageButtonOff.SetActive(false);
		bonusStageButton.SetActive(true);
	}

	public void _hideBonusStageButton()
	{
		bonusPanel.SetActive(true);
		bonusStageButtonOff.SetActive(true);
		bonusStageButton.SetActive(false);
	}
}
