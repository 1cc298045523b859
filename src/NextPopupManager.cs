/*
 * Shows a "next" popup that hands out one reward per showing, drawn from a shuffled bag of reward
 * types kept in UserData.nextPopupRewardList and saved through SaveData so the order survives
 * restarts. showNextPopup draws the reward, applies it at once, and sets up the sprites, texts and
 * buttons. The two callbacks it receives are kept until the popup closes. onSelectRewardButton
 * starts the reward fly-out tweens. onSelectNextButton requests the ad at most once per showing
 * and then goes through onCloseInterstitial, which runs the completion callback, hides the popup
 * through onClose and rewinds the tweens for the next showing.
 */
using UnityEngine;
using System.Collections.Generic;

public class NextPopupManager : MonoBehaviour {
	public GameObject nextPopupBgPanel;
	public GameObject character;
	public GameObject bonusText;
	public GameObject descriptionCell;
	public UILabel descriptionLabel;
	public GameObject okButton;
	public GameObject getReward;
	public GameObject rewardItem;
	public GameObject weeklyItemReward;
	public GameObject weeklyItemIcon;
	public GameObject weeklyItemLabel;

	bool _isActiveNextPopup;
	/// <summary>
	/// True once the ad callback has run for the current showing; showNextPopup resets it to false.
	/// </summary>
	bool _isShowAd;
	/// <summary>
	/// Ad request supplied by the caller of showNextPopup; onClose clears it to null.
	/// </summary>
	System.Action _showPopupAd;
	/// <summary>
	/// Completion callback supplied by the caller of showNextPopup; onCloseInterstitial runs it
	/// only while the popup is active, and onClose clears it so it runs no more than once per
	/// showing.
	/// </summary>
	System.Action _completeClosePopup;
	public bool isActiveNextPopup {
		get {
			return _isActiveNextPopup;
		}
	}

	/// <summary>
	/// Reward chosen by the last showNextPopup; onSelectRewardButton and onCloseInterstitial read
	/// it to choose between the weekly item object and the generic reward object.
	/// </summary>
	GameData.NEXT_POPUP_REWARD _nextPopup;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Returns true only when every flag in bonusDictionary is true, and also when the dictionary
	/// is empty; it returns false at the first false flag.
	/// </summary>
	bool _getIsActiveBonus ()
	{
		foreach(KeyValuePair<GameData.BONUS_TYPE, bool> pair in Singleton<UserData>.Instance.bonusDictionary)
		{
			bool isActive = pair.Value;
			if(isActive == false)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Fills nextPopupRewardList with a new weighted bag in random order. Each type's number of
	/// entries sets its share of draws. With Korean and a total score of 200000 or more the bag has
	/// 16 entries, 8 of them KIDDING. From 50000 to 199999 it has 17 entries (8 KIDDING, 3 COIN).
	/// Below 50000 it has 16 entries (6 KIDDING, 3 TIP). Other languages get 14 entries with no
	/// KIDDING.
	/// </summary>
	void _addNextReward ()
	{
		List<GameData.NEXT_POPUP_REWARD> tempRewardList = new List<GameData.NEXT_POPUP_REWARD>();

		int totalScore = Singleton<UserData>.Instance.TotalScore;

		// Only the Korean language gets KIDDING entries. There the mix depends on total score.
		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			if(totalScore >= 200000)
			{
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);//2
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);//2
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.BONUS);//1
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.GEM);//1
				
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.ELEVATOR);
			}
			else if (totalScore >= 50000)
			{
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.BONUS);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.GEM);
				
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.ELEVATOR);
			}
			else
			{
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
				
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.KIDDING);
				
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
				
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.BONUS);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.GEM);

				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM);
				tempRewardList.Add(GameData.NEXT_POPUP_REWARD.ELEVATOR);
			}
		}
		else
		{
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.TIP);
			
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.COIN);
			
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.BONUS);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.GEM);
			
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM);
			tempRewardList.Add(GameData.NEXT_POPUP_REWARD.ELEVATOR);
		}

		// Draws a random remaining entry and appends it, which shuffles the bag. The entries are
		// appended to whatever the list already holds; _getNextReward only calls this when the
		// list is empty, so the list ends up holding exactly one shuffled bag.
		while(tempRewardList.Count > 0)
		{
			// Unity's integer Random.Range excludes the upper bound, so the index always falls
			// within the remaining entries.
			int index = Random.Range(0, tempRewardList.Count);

			Singleton<UserData>.Instance.nextPopupRewardList.Add(tempRewardList[index]);
			tempRewardList.RemoveAt(index);
		}
	}

	/// <summary>
	/// Pops entries from the front of the saved list, refilling it from _addNextReward whenever it
	/// runs out. An entry that does not apply right now is skipped and thrown away, not put back.
	/// TIP, COIN, GEM and KIDDING are never skipped, so a refilled bag always ends the loop.
	/// </summary>
	GameData.NEXT_POPUP_REWARD _getNextReward ()
	{
		GameData.NEXT_POPUP_REWARD reward = GameData.NEXT_POPUP_REWARD.TIP;

		bool isContinue = false;

		while(isContinue == false)
		{
			if(Singleton<UserData>.Instance.nextPopupRewardList.Count == 0)
			{
				_addNextReward();
			}

			reward = Singleton<UserData>.Instance.nextPopupRewardList[0];

			Singleton<UserData>.Instance.nextPopupRewardList.RemoveAt(0);

			// Skips BONUS when all bonus flags are already set, since granting it would change
			// nothing.
			if(reward == GameData.NEXT_POPUP_REWARD.BONUS && _getIsActiveBonus())
			{
				continue;
			}

			if(reward == GameData.NEXT_POPUP_REWARD.ELEVATOR)
			{
				// Skips ELEVATOR while the NEXT_ELEVATOR flag is on, which granting ELEVATOR turns
				// on. It is also skipped while the best score is below ELEVATOR_MIN_CONDITION.
				if(Singleton<UserData>.Instance.onOffDictionary[GameData.ONOFF_ID.NEXT_ELEVATOR] == true || Singleton<UserData>.Instance.BestScore < Singleton<GameData>.Instance.ELEVATOR_MIN_CONDITION)
				{
					continue;
				}
			}

			if(reward == GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM)
			{
				// Skips WEEKLY_ITEM once the weekly mission is cleared.
				if(Singleton<UserData>.Instance.getIsClearWeeklyMission() == true)
				{
					continue;
				}
			}

			isContinue = true;
		}

		// Saves the remaining list after the pop, including any entries consumed by skips, so a
		// restart cannot show the same reward again.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.NEXT_POPUP_REWARD_LIST, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.nextPopupRewardList));
		Singleton<SaveData>.Instance.updateSaveData();

		return reward;
	}

	/// <summary>
	/// Maps each KIDDING_TYPE to the animation clip of the character shown with that joke; any
	/// value outside the listed cases plays "salesman_idle".
	/// </summary>
	string _getKiddingCharacterName (GameData.KIDDING_TYPE kiddingType)
	{
		string characterName = string.Empty;

		switch(kiddingType)
		{
		case GameData.KIDDING_TYPE.KIDDING_1 : characterName = "vacationbusinessman_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_2 : characterName = "sheriff_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_3 : characterName = "boxer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_4 : characterName = "legend_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_5 : characterName = "vampire_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_6 : characterName = "taekwondo_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_7 : characterName = "bunny_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_8 : characterName = "americanfootball_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_9 : characterName = "muaythai_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_10 : characterName = "frankenstein_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_11 : characterName = "nutcracker_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_12 : characterName = "runner_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_13 : characterName = "space_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_14 : characterName = "special_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_15 : characterName = "sorcerer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_16 : characterName = "cyborg_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_17 : characterName = "alien_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_18 : characterName = "swordman_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_19 : characterName = "cupid_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_20 : characterName = "santa_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_21 : characterName = "mummy_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_22 : characterName = "zombie_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_23 : characterName = "xian_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_24 : characterName = "chinesefairy_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_25 : characterName = "gladiator_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_26 : characterName = "capoeira_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_27 : characterName = "chef_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_28 : characterName = "rocker_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_29 : characterName = "bodybuilder_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_30 : characterName = "mountaineer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_31 : characterName = "lumberjack_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_32 : characterName = "wrestlers_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_33 : characterName = "conducting_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_34 : characterName = "snowman_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_35 : characterName = "miner_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_36 : characterName = "pharaoh_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_37 : characterName = "weightliftingplayer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_38 : characterName = "icehockeyplayer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_39 : characterName = "karate_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_40 : characterName = "welder_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_41 : characterName = "winemaker_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_42 : characterName = "officer_idle";break;
		case GameData.KIDDING_TYPE.KIDDING_43 : characterName = "wanderersheriff_idle";break;
		default : characterName = "salesman_idle";break;
		}

		return characterName;
	}

	/// <summary>
	/// Opens the popup and grants the reward as soon as it is shown, before the player presses
	/// anything. Every branch sets the description, the character clip and, for rewards, a reward
	/// sprite name. Afterwards the shared UI code picks one of two layouts: the reward layout with
	/// a get-reward button, or the plain layout with an OK button.
	/// </summary>
	public void showNextPopup (System.Action showPopupAd, System.Action completeClosePopup)
	{
		this.gameObject.SetActive(true);

		// Starts from zero scale so that the TweenScale grows the panel from nothing; onClose
		// rewinds that tween for the next showing.
		nextPopupBgPanel.transform.localScale = new Vector3(0,0,1);
		nextPopupBgPanel.GetComponent<TweenScale>().PlayForward();

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().stopBGM();

		// Resets the once-per-showing ad guard and stores the callbacks for onSelectNextButton and
		// onCloseInterstitial.
		_isShowAd = false;
		_isActiveNextPopup = true;
		_showPopupAd = showPopupAd;
		_completeClosePopup = completeClosePopup;

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().unlockOpenSound();

		GameData.NEXT_POPUP_REWARD reward = _getNextReward();
		_nextPopup = reward;

		string description = string.Empty;
		// Placeholder only; every branch below assigns its own character clip.
		string characterName = "saleswoman_idle";
		string bonusName = string.Empty;
		string rewardName = string.Empty;
		bool isReward = false;

		if(reward == GameData.NEXT_POPUP_REWARD.COIN)
		{
			int addCoin = 100;
			isReward = true;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.COIN, addCoin);
			Singleton<UserData>.Instance.coinCount += addCoin;
			Singleton<UserData>.Instance.updateCoinCount();
			characterName = "luxury_idle";
			rewardName = "ui_next_coin";
			
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.GEM)
		{
			int addGem = 10;
			isReward = true;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.GEM, addGem);
			Singleton<UserData>.Instance.gemCount += addGem;
			Singleton<UserData>.Instance.updateGemCount();
			characterName = "billionaire_idle";
			rewardName = "ui_next_gem";
			
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.KIDDING)
		{
			// Advances before showing, so the stored index is always the joke last shown. An index
			// of 42 wraps to 0, so values cycle through 0 to 42 and are cast straight into
			// KIDDING_TYPE.
			int kiddingIndex = Singleton<UserData>.Instance.kiddingIndex;
			
			if(kiddingIndex < 42)
			{
				kiddingIndex++;
			}
			else
			{
				kiddingIndex = 0;
			}
			
			GameData.KIDDING_TYPE kiddingType = (GameData.KIDDING_TYPE)kiddingIndex;
			
			characterName = _getKiddingCharacterName(kiddingType);
			description = Singleton<LanguageMgr>.Instance.getKiddingText(kiddingType);
			
			Singleton<UserData>.Instance.kiddingIndex = kiddingIndex;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.KIDDING_INDEX, Singleton<UserData>.Instance.kiddingIndex.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.COINx2)
		{
			isReward = true;
			// The 5 passed here only fills in the reward text; Time.time records when the buff
			// started.
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.COINx2, 5);
			characterName = "wizard_idle";
			rewardName = "ui_next_coinx2";
			Singleton<GameData>.Instance.buffCoin.isOn = true;
			Singleton<GameData>.Instance.buffCoin.startTime = Time.time;
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.PETx2)
		{
			isReward = true;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.PETx2, 5);
			characterName = "elf_idle";
			rewardName = "ui_next_petx2";
			Singleton<GameData>.Instance.buffPet.isOn = true;
			Singleton<GameData>.Instance.buffPet.startTime = Time.time;
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.BONUS)
		{
			isReward = true;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.BONUS, 0);
			// Sets all five letter flags, B, O, N, U and S. This makes _getNextReward skip BONUS
			// entries while they all stay set.
			Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.B] = true;
			Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.O] = true;
			Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.N] = true;
			Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.U] = true;
			Singleton<UserData>.Instance.bonusDictionary[GameData.BONUS_TYPE.S] = true;
			characterName = "battle_idle";
			rewardName = "ui_next_bonus";
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_ITEM, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.bonusDictionary));
			Singleton<SaveData>.Instance.updateSaveData();
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM)
		{
			isReward = true;

			// This is a fixed grant of 3 weekly items, saved right away.
			int randomWeeklyItem = 3;
			Singleton<UserData>.Instance.weeklyItemCount += randomWeeklyItem;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM, randomWeeklyItem);
			characterName = "explorer_idle";

			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
		else if(reward == GameData.NEXT_POPUP_REWARD.ELEVATOR)
		{
			isReward = true;
			description = Singleton<LanguageMgr>.Instance.getNextRewardText(GameData.NEXT_POPUP_REWARD.ELEVATOR, 0);
			characterName = "madscientist_idle";
			rewardName = "ui_next_elevator";
			// Turns NEXT_ELEVATOR on, which makes _getNextReward skip ELEVATOR entries from then
			// on.
			Singleton<UserData>.Instance.updateOnOff(GameData.ONOFF_ID.NEXT_ELEVATOR, true, true);
		}
		else
		{
			// Shows the current tip and then advances, unlike KIDDING, which advances first. An
			// index of 16 wraps to 0, so 17 tips cycle.
			int tipIndex = Singleton<UserData>.Instance.tipIndex;
			description = Singleton<LanguageMgr>.Instance.getTipText((GameData.TIP_TYPE)tipIndex);
			bonusName = "ui_next_tip_text";
			if(tipIndex < 16)
			{
				tipIndex++;
			}
			else
			{
				tipIndex = 0;
			}
			characterName = "saleswoman_idle";
			Singleton<UserData>.Instance.tipIndex = tipIndex;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TIP_INDEX, Singleton<UserData>.Instance.tipIndex.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}


		// Resets to the common layout first, since the same objects are reused on every showing
		// and the previous showing may have hidden any of them.
		weeklyItemReward.SetActive(false);
		rewardItem.SetActive(true);
		bonusText.SetActive(true);

		if(isReward == true)
		{
			// OK stays hidden until onSelectRewardButton shows it, so the player must collect the
			// reward first. The bonus text sprite is replaced for every reward.
			okButton.SetActive(false);
			getReward.SetActive(true);
			descriptionCell.GetComponent<UISprite>().spriteName = "ui_next_cell2";
			bonusName = "ui_next_bonus_text";

			if(reward == GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM)
			{
				rewardItem.SetActive(false);
				weeklyItemReward.SetActive(true);

				List<UserData.WeeklyMissionData> missionList = Singleton<UserData>.Instance.getWeeklyMissionData();

				// The icon comes from the last entry of the weekly mission list.
				UserData.WeeklyMissionData missionData = missionList[missionList.Count - 1];

				weeklyItemIcon.GetComponent<UISprite>().spriteName = "ui_weekly_icon_" + Singleton<GameData>.Instance.getWeeklyItemName(missionData.characterType);
			}
			else
			{
				// WEEKLY_ITEM is the only reward without a sprite name and it is handled above, so
				// this check keeps the previous sprite if a name is ever missing.
				if(rewardName != string.Empty)
				{
					rewardItem.GetComponent<UISprite>().spriteName = rewardName;
				}
			}
		}
		else
		{
			okButton.SetActive(true);
			getReward.SetActive(false);
			descriptionCell.GetComponent<UISprite>().spriteName = "ui_next_cell1";
			// Only KIDDING reaches here with an empty bonusName, because tips set
			// "ui_next_tip_text"; the bonus text is therefore hidden for jokes.
			if(bonusName == string.Empty)
			{
				bonusText.SetActive(false);
			}
		}

		descriptionLabel.text = description;
		character.GetComponent<tk2dSpriteAnimator>().Play(characterName);
		bonusText.GetComponent<UISprite>().spriteName = bonusName;
	}

	/// <summary>
	/// Finishes the popup whether it is called from onSelectNextButton or directly. While the popup
	/// is active and a completion callback exists, it runs the callback first and then onClose.
	/// onClose clears the callbacks and the active flag, so a second call skips this block. The
	/// tween reset below always runs.
	/// </summary>
	public void onCloseInterstitial ()
	{
		if(_isActiveNextPopup)
		{
			Debug.Log("NEXT POPUP CLOSE");
			if(_completeClosePopup != null)
			{
				Debug.Log("NEXT POPUP RESULT POPUP");
				_completeClosePopup();
				onClose();
			}
		}

		// Brings the get-reward sprite back after onSelectRewardButton hid it. The reward tweens
		// are then disabled, rewound and moved to the origin so the next showing starts from the
		// start of the animation.
		getReward.GetComponent<UISprite>().enabled = true;

		if(_nextPopup == GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM)
		{
			weeklyItemReward.GetComponent<TweenPosition>().enabled = false;
			weeklyItemReward.GetComponent<TweenPosition>().ResetToBeginning();
			weeklyItemReward.transform.localPosition = new Vector3(0,0,0);
			weeklyItemReward.GetComponent<TweenAlpha>().enabled = false;
			weeklyItemReward.GetComponent<TweenAlpha>().ResetToBeginning();
			
			weeklyItemLabel.GetComponent<TweenAlpha>().enabled = false;
			weeklyItemLabel.GetComponent<TweenAlpha>().ResetToBeginning();
		}
		else
		{
			rewardItem.GetComponent<TweenPosition>().enabled = false;
			rewardItem.GetComponent<TweenPosition>().ResetToBeginning();
			rewardItem.transform.localPosition = new Vector3(0,0,0);
			rewardItem.GetComponent<TweenAlpha>().enabled = false;
			rewardItem.GetComponent<TweenAlpha>().ResetToBeginning();
		}
	}

	/// <summary>
	/// Plays the collect animation on the object matching _nextPopup by enabling its tweens. The
	/// reward itself was already granted in showNextPopup. OK appears here so the player can move
	/// on.
	/// </summary>
	public void onSelectRewardButton ()
	{
		okButton.SetActive(true);

		getReward.GetComponent<UISprite>().enabled = false;

		if(_nextPopup == GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM)
		{
			weeklyItemReward.GetComponent<TweenPosition>().enabled = true;
			weeklyItemReward.GetComponent<TweenAlpha>().enabled = true;
			
			weeklyItemLabel.GetComponent<TweenAlpha>().enabled = true;
		}
		else
		{
			rewardItem.GetComponent<TweenPosition>().enabled = true;
			rewardItem.GetComponent<TweenAlpha>().enabled = true;
		}
	}

	public void onSelectNextButton ()
	{
		// The ad is requested at most once per showing. The close path runs right after the
		// request, without waiting for the ad to finish.
		if(_showPopupAd != null && _isShowAd == false)
		{
			_showPopupAd();
			_isShowAd = true;
		}

		onCloseInterstitial();
	}

	/// <summary>
	/// Clears both callbacks and the active flag before hiding the popup, so later
	/// onCloseInterstitial calls do nothing beyond the tween reset.
	/// </summary>
	public void onClose ()
	{
		_isActiveNextPopup = false;
		_showPopupAd = null;
		_completeClosePopup = null;
		nextPopupBgPanel.GetComponent<TweenScale>().ResetToBeginning();
		this.gameObject.SetActive(false);
	}
}
