/*
 * Decides unlocks, rewards, revive offers and end-of-run screens, and turns scores, levels and
 * dates into lookup values for the rest of the game. The unlock checks build on one another: skin
 * and item-reward checks call getIsUnlockCharacter, which combines a saved ownership flag with
 * getIsUnlockCharacterCondition, which compares the per-character rule in CharacterPath against
 * scores and counters held by UserData. The end-of-run flow starts at showRevivePopup, which
 * either stores _section and _reviveType and calls showContinuePopup, or falls through to
 * showResultPopup. The remaining methods are table lookups and time helpers that read shared
 * singletons and change no data apart from a few GameData flags and the UI panels.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;


public partial class GameData : Singleton<GameData> {


	/// <summary>
	/// Maps a mode's score to a level from 1 to 15 and then to a flag sprite name. Level n becomes
	/// tier (n-1)/5+1 and step (n-1)%5+1, so level 13 gives "3_3" and the name
	/// "ui_mode_flag_class3_3". Modes without a branch keep level 1, and DRAGON always gets its own
	/// sprite whatever the score.
	/// </summary>
	public string getModeFlagName(MODE_ID modeID,int score){
		
		string returnName = string.Empty;
		int level = 1;
		
		Debug.Log("MODE = "+modeID+"   SCORE = "+score);
		
		
		// In time attack a lower score is better, so the thresholds run upward as the level falls:
		// 1350 gives level 13. A score of 0 is treated as no result and gets level 1, the same as
		// scores above 3500.
		if(modeID == MODE_ID.TIME_ATTACK){
			
			if(score == 0){
				level = 1;
			}else if(score <= 1200){
				level = 15;
			}else if(score <= 1300){
				level = 14;
			}else if(score <= 1400){
				level = 13;
			}else if(score <= 1500){
				level = 12;
			}else if(score <= 1600){
				level = 11;
			}else if(score <= 1700){
				level = 10;
			}else if(score <= 1800){
				level = 9;
			}else if(score <= 1900){
				level = 8;
			}else if(score <= 2000){
				level = 7;
			}else if(score <= 2200){
				level = 6;
			}else if(score <= 2400){
				level = 5;
			}else if(score <= 2600){
				level = 4;
			}else if(score <= 3000){
				level = 3;
			}else if(score <= 3500){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.WAVE){
			
			// The other modes reward higher scores; each branch checks from its top threshold
			// down, so the first match wins. For example, a wave score of 1250 fails the 1400 and
			// 1300 checks, passes 1200 and gets level 13.
			if(score >= 1400){
				level = 15;
			}else if(score >= 1300){
				level = 14;
			}else if(score >= 1200){
				level = 13;
			}else if(score >= 1100){
				level = 12;
			}else if(score >= 1000){
				level = 11;
			}else if(score >= 900){
				level = 10;
			}else if(score >= 800){
				level = 9;
			}else if(score >= 700){
				level = 8;
			}else if(score >= 600){
				level = 7;
			}else if(score >= 500){
				level = 6;
			}else if(score >= 400){
				level = 5;
			}else if(score >= 300){
				level = 4;
			}else if(score >= 200){
				level = 3;
			}else if(score >= 100){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.THIEF){
			
			if(score >= 40){
				level = 15;
			}else if(score >= 38){
				level = 14;
			}else if(score >= 36){
				level = 13;
			}else if(score >= 34){
				level = 12;
			}else if(score >= 32){
				level = 11;
			}else if(score >= 30){
				level = 10;
			}else if(score >= 28){
				level = 9;
			}else if(score >= 26){
				level = 8;
			}else if(score >= 24){
				level = 7;
			}else if(score >= 22){
				level = 6;
			}else if(score >= 20){
				level = 5;
			}else if(score >= 15){
				level = 4;
			}else if(score >= 10){
				level = 3;
			}else if(score >= 5){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.MEGAVOLT){
			
			if(score >= 400){
				level = 15;
			}else if(score >= 380){
				level = 14;
			}else if(score >= 360){
				level = 13;
			}else if(score >= 340){
				level = 12;
			}else if(score >= 320){
				level = 11;
			}else if(score >= 300){
				level = 10;
			}else if(score >= 270){
				level = 9;
			}else if(score >= 240){
				level = 8;
			}else if(score >= 210){
				level = 7;
			}else if(score >= 180){
				level = 6;
			}else if(score >= 150){
				level = 5;
			}else if(score >= 120){
				level = 4;
			}else if(score >= 90){
				level = 3;
			}else if(score >= 60){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.HARD){
			
			if(score >= 700){
				level = 15;
			}else if(score >= 650){
				level = 14;
			}else if(score >= 600){
				level = 13;
			}else if(score >= 550){
				level = 12;
			}else if(score >= 500){
				level = 11;
			}else if(score >= 450){
				level = 10;
			}else if(score >= 400){
				level = 9;
			}else if(score >= 350){
				level = 8;
			}else if(score >= 300){
				level = 7;
			}else if(score >= 250){
				level = 6;
			}else if(score >= 200){
				level = 5;
			}else if(score >= 150){
				level = 4;
			}else if(score >= 100){
				level = 3;
			}else if(score >= 50){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.RELAY){
			
			if(score >= 70){
				level = 15;
			}else if(score >= 65){
				level = 14;
			}else if(score >= 60){
				level = 13;
			}else if(score >= 55){
				level = 12;
			}else if(score >= 50){
				level = 11;
			}else if(score >= 45){
				level = 10;
			}else if(score >= 40){
				level = 9;
			}else if(score >= 35){
				level = 8;
			}else if(score >= 30){
				level = 7;
			}else if(score >= 25){
				level = 6;
			}else if(score >= 20){
				level = 5;
			}else if(score >= 15){
				level = 4;
			}else if(score >= 10){
				level = 3;
			}else if(score >= 5){
				level = 2;
			}else{
				level = 1;
			}
			
		}else if(modeID == MODE_ID.BATTLE){
			
			if(score >= 75){
				level = 15;
			}else if(score >= 70){
				level = 14;
			}else if(score >= 65){
				level = 13;
			}else if(score >= 60){
				level = 12;
			}else if(score >= 55){
				level = 11;
			}else if(score >= 50){
				level = 10;
			}else if(score >= 45){
				level = 9;
			}else if(score >= 40){
				level = 8;
			}else if(score >= 35){
				level = 7;
			}else if(score >= 30){
				level = 6;
			}else if(score >= 25){
				level = 5;
			}else if(score >= 20){
				level = 4;
			}else if(score >= 15){
				level = 3;
			}else if(score >= 10){
				level = 2;
			}else{
				level = 1;
			}
			
		}
		
		switch (level) {
		case 1:
			returnName = "1_1";
			break;
		case 2:
			returnName = "1_2";
			break;
		case 3:
			returnName = "1_3";
			break;
		case 4:
			returnName = "1_4";
			break;
		case 5:
			returnName = "1_5";
			break;
		case 6:
			returnName = "2_1";
			break;
		case 7:
			returnName = "2_2";
			break;
		case 8:
			returnName = "2_3";
			break;
		case 9:
			returnName = "2_4";
			break;
		case 10:
			returnName = "2_5";
			break;
		case 11:
			returnName = "3_1";
			break;
		case 12:
			returnName = "3_2";
			break;
		case 13:
			returnName = "3_3";
			break;
		case 14:
			returnName = "3_4";
			break;
		case 15:
			returnName = "3_5";
			break;
		default:
			break;
		}
		// The step strings hold no prefix of their own, so the prefix is added here; the default
		// case leaves returnName empty, which gives the bare prefix.
		returnName = "ui_mode_flag_class" + returnName;
		
		if (modeID == MODE_ID.DRAGON)
			returnName = "ui_mode_flag_class_dragon";
		
		return returnName;
	}


	/// <summary>
	/// Sums getDragonEggStairs for every index from 0 up to and including index, which works out to
	/// 100*(index+1)*(index+2)/2. Index 2 gives 100+200+300 = 600. A negative index skips the loop
	/// and returns 0.
	/// </summary>
	public int getDragonEggMaxStairs(int index){
		
		int count = 0;
		
		for(int i=0; i<(index+1); i++){
			count += getDragonEggStairs(i);
		}
		
		return count;
	}



	/// <summary>
	/// Stairs grow linearly with the index: index 0 needs 100, index 4 needs 500.
	/// </summary>
	public int  getDragonEggStairs(int index){
		return 100+(index*100);
	}


	/// <summary>
	/// Decides, at the end of a run, whether to offer a revive or go straight to the results. Relay
	/// mode opens the revive popup directly once relayModeCount reaches 3. Battle and normal modes
	/// compute isShowPopup and store _reviveType (and _section in some cases) for showContinuePopup
	/// to read.
	/// </summary>
	public void showRevivePopup(){
		
		if(g_SelectMode == MODE_ID.RELAY){
			
			if(Singleton<GameData>.Instance.relayModeCount >= 3){
				UIMgr.GetComponent<UISpriteMgr>().revivePopupUI.GetComponent<RevivePopupManager>().showRevivePopup(ANALYTICS_REVIVE_SECTION.REVIVE, RevivePopupManager.REVIVE_TYPE.RELAY);
			}else{
				showResultPopup();
			}
			
		}else{
			bool isShowPopup = false;
			int playCount = Singleton<UserData>.Instance.PlayCount;
			int COND_PLAY_COUNT = 20;
			int minScore = 150;
			float minTime = _minTimeRevive;
			int bestScore = Singleton<UserData>.Instance.BestScore;
			int nowScore = Singleton<GameData>.Instance.StaircaseCount;
			
			
			float nowTime = Time.time;
			// Run length is measured from _startTimeRevive, so that field must be set when the run
			// starts for the minTime check to mean anything.
			float gameTime = nowTime - _startTimeRevive;
			
			
			if(Singleton<GameData>.Instance.SelectMode == MODE_ID.BATTLE){
				
				bool isReviveCondition = true;
				// In a battle stage, no revive is offered once the enemy is within 5 stairs of
				// stageCondition. For example, with a condition of 100, an enemy on stair 95 or
				// higher blocks it.
				GameData.StageModeInfo stageInfo = getStageMode(Singleton<UserData>.Instance.BattleScore);
				
				if(stageInfo.type == GameData.MODE_STAGE_TYPE.BATTLE ){
					if(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().BattleEnemyPlayer.GetComponent<BattlePlayerMove>().stairsCount >= (Singleton<GameData>.Instance.stageCondition-5)){
						isReviveCondition = false;
					}
				}
				
				// When IS_USE_REWARDED_MEDIATION is set, the Unity Ads readiness check is skipped;
				// otherwise a revive is offered only if an ad is ready. The same split is repeated
				// for normal mode below.
				if(Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION){
					if( isReviveCondition && !Singleton<GameData>.Instance.isClearStage && !_isUseRevive){
						
						_reviveType = RevivePopupManager.REVIVE_TYPE.BATTLE;
						isShowPopup = true;
					}
				}else{
					if( isReviveCondition && !Singleton<GameData>.Instance.isClearStage && !_isUseRevive && Singleton<UserData>.Instance.getIsReadyUnityAds()){
						
						_reviveType = RevivePopupManager.REVIVE_TYPE.BATTLE;
						isShowPopup = true;
					}
				}
				
				
			}else{
				// Normal mode offers a revive only when all of these hold: no revive used yet, not
				// the bonus map, at least 150 stairs, below the best score, at least minTime
				// seconds played and at least 20 plays. Because nowScore must be at least 150 and
				// below bestScore, bestScore is always above 150 inside this block.
				if(!_isUseRevive && Singleton<GameData>.Instance.SelectMode == MODE_ID.NORMAL && Singleton<GameData>.Instance.SelectMap != MAP_ID.MAP_BONUS
				   && nowScore >= minScore && nowScore < bestScore && gameTime >= minTime && playCount >= COND_PLAY_COUNT ){
					
					// The chance of an offer depends on how close the run came to the best score,
					// with different bands for high, low and middle best scores. For example, best
					// 800 and now 650 gives a gap of 150 and an 80% chance. With best 350 and a
					// gap of 100 or more, percentage stays 0 and no offer is made.
					int percentage = 0;
					int gap = bestScore - nowScore;
					// This branch leaves _section unchanged; only the low and middle branches
					// assign it.
					if(bestScore > 700){
						if(gap < 100){
							percentage = 100;
						}else if(gap < 200){
							percentage = 80;
						}else if(gap < 300){
							percentage = 60;
						}else{
							percentage = 30;
						}
					}else if(bestScore <= 400){
						if(gap < 50){
							percentage = 100;
						}else if(gap < 100){
							percentage = 70;
						}
						
						_section = ANALYTICS_REVIVE_SECTION.LOW;
						
					}else{
						if(gap < 50){
							percentage = 100;
						}else if(gap < 100){
							percentage = 70;
						}else if(gap < 200){
							percentage = 50;
						}
						
						_section = ANALYTICS_REVIVE_SECTION.MIDDLE;
					}
					
					bool isOK = false;
					// Random.Range with ints excludes the upper bound, so it yields 0 to 99. A
					// percentage of 100 therefore always passes and 0 never does.
					if(UnityEngine.Random.Range(0, 100) < percentage){
						isOK = true;
					}

					if(Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION){
						if(isOK){
							
							_reviveType = RevivePopupManager.REVIVE_TYPE.NORMAL;
							isShowPopup = true;
						}
					}else{
						if(isOK && Singleton<UserData>.Instance.getIsReadyUnityAds()){
							
							_reviveType = RevivePopupManager.REVIVE_TYPE.NORMAL;
							isShowPopup = true;
						}
					}

				}
			}

			if(isShowPopup){
				showContinuePopup();
			}else{
				showResultPopup();
			}

		}
	}



	
	/// <summary>
	/// Reads _section and _reviveType as left by showRevivePopup. The analytics event is sent
	/// before the popup opens.
	/// </summary>
	public void showContinuePopup(){
		AnalyticsEventManager.getInstance().sendRevive(_section,ANALYTICS_REVIVE_TYPE.OPEN_POPUP);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().revivePopupUI.GetComponent<RevivePopupManager>().showRevivePopup(_section, _reviveType);
	}
	
	
	
	/// <summary>
	/// A pending screenshot share takes the place of the result screen once: the flag is cleared,
	/// so the next call ends the game. Otherwise play stops, and setting ChangeUI along with
	/// UIScene switches to the game-over scene.
	/// </summary>
	public void showResultPopup(){
		
		if(Singleton<GameData>.Instance.isShareScreenShot){
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().openSharePopup();
			Singleton<GameData>.Instance.isShareScreenShot = false;
		}else{
			Singleton<GameData>.Instance.GamePlay = false;
			Singleton<GameData>.Instance.ChangeUI = true;
			
			
			Singleton<GameData>.Instance.UIScene = UI_SCENE.UI_OVER;
			
		}
	}
	
	
	
	/// <summary>
	/// Shows the share panel after refreshing its contents and hides the top game panel;
	/// showGameTopUI reverses both panel states.
	/// </summary>
	public void showShareUI(){
		UIMgr.GetComponent<UISpriteMgr>().sharePanel.SetActive(true);
		UIMgr.GetComponent<UISpriteMgr>().sharePanel.GetComponent<ShareUIManager>().updateShareUI();
		UIMgr.GetComponent<UISpriteMgr>().gameTopPanel.SetActive(false);
	}
	
	
	public void showGameTopUI(){
		UIMgr.GetComponent<UISpriteMgr>().sharePanel.SetActive(false);
		UIMgr.GetComponent<UISpriteMgr>().gameTopPanel.SetActive(true);
	}
	
	
	/// <summary>
	/// Produces a checksum by adding up the UTF-16 little-endian bytes of the text. "A" encodes as
	/// 0x41, 0x00 and gives 65. The order of the characters does not matter, so "AB" and "BA" give
	/// the same value. An empty string gives 0.
	/// </summary>
	public uint textToUInt(string text){
		
		byte[] arrStrToBytes = System.Text.Encoding.Unicode.GetBytes (text);
		
		uint count = 0;
		
		for(int i=0; i< arrStrToBytes.Length; i++){
			count += arrStrToBytes[i];
		}
		
		return count;
	}
	
	
	
	/// <summary>
	/// Counts days from a fixed base year, treating every year as 365 days long. For example, two
	/// years after the base on day 10 of the year gives 2*365+10 = 740.
	/// </summary>
	public int getNowWeeklyMissionDay(){
		
		System.DateTime today = DateTime.Today;
		int year = today.Year - 2016 ;
		int days = today.DayOfYear;
		int datedays = year * 365 + days;
		return datedays;
	}
	
	
	/// <summary>
	/// Joins the year's digits and the day-of-year digits as text before parsing them. The day part
	/// is not zero-padded, so the number of digits changes as the year goes on.
	/// </summary>
	public int getNowDay(){
		
		System.DateTime today = DateTime.Today;
		string yearday = System.Convert.ToString(today.Year)+System.Convert.ToString(today.DayOfYear);
		return System.Convert.ToInt32(yearday);
	}
	

	/// <summary>
	/// Gives milliseconds elapsed from the Jan1st1970 field to the local DateTime.Now, truncated to
	/// a long.
	/// </summary>
	public long getCurrentTime(){
		
		return (long)(DateTime.Now - Jan1st1970).TotalMilliseconds;
	}


	/// <summary>
	/// Rebuilds a DateTime from the millisecond count (10,000 ticks per millisecond) and logs both
	/// values; the returned string is always empty.
	/// </summary>
	public string getNowDate(){
		long milliTime = (long)(DateTime.Now - Jan1st1970).TotalMilliseconds;
		
		Debug.Log ( "NOW MILLISECONDS TIME = " + milliTime );
		
		DateTime currDate = new DateTime(Jan1st1970.Ticks + (milliTime * 10000), DateTimeKind.Utc);
		
		Debug.Log ( "NOW DATE = " + currDate.ToString() );
		
		return string.Empty;
	}


	public void checkIsOngoingPlanetArcade(){
		_isOnPlanetContest = true;
	}

	/// <summary>
	/// The verdict depends only on score and time: 1000+ within 40 seconds, or 500+ within 20
	/// seconds, is denied. For example, 600 in 15 seconds returns true, and 600 in 25 seconds
	/// returns false.
	/// </summary>
	public bool getIsDenyScore(MODE_ID modeID, int score, float time){
		bool returnBool = false;
		
		
		if(score >= 1000 && time <= 40.0f){
			returnBool = true;
		}else if(score >= 500 && time <= 20.0f){
			returnBool = true;
		}
		
		return returnBool;
	}
	
	
	
	/// <summary>
	/// True only if the character has a CharacterPath entry and skinIndex is below the length of
	/// its skin list. An unknown character returns false.
	/// </summary>
	public bool existSkin(CHAR_ID charID, int skinIndex){
		
		if( CharacterPath.ContainsKey(charID) == true ){
			
			int count = CharacterPath[charID].skinList.Count;
			
			if( skinIndex < count )
				return true;
			
		}
		
		return false;
	}
	
	
	/// <summary>
	/// A pet experience item is granted only once the character tied to it is unlocked; any item
	/// not listed returns false.
	/// </summary>
	public bool getIsGetPetExpReward(PET_EXP_ITEM_ID petExpItemID){
		
		switch(petExpItemID){
			
		case PET_EXP_ITEM_ID.BASEBALLS:
			if( getIsUnlockCharacter(CHAR_ID.CHAR_CATCHER) ){
				return true;
			}
			break;
			
		case PET_EXP_ITEM_ID.BOUQUET:
			if( getIsUnlockCharacter(CHAR_ID.CHAR_FLORIST) ){
				return true;
			}
			break;
			
			
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Each reward item is tied to one unlock: a character, the arcade map, or a specific skin
	/// index of a character. Items without a case return false.
	/// </summary>
	public bool getIsGetReward(ITEM_ID itemID){
		
		switch(itemID){
			
		case ITEM_ID.SOCCERBALL:
			if( getIsUnlockCharacter(CHAR_ID.CHAR_SOCCER) ){
				return true;
			}
			break;
			
		case ITEM_ID.EARTHWORM:
			if( getIsUnlockCharacter(CHAR_ID.CHAR_FISHERMAN) ){
				return true;
			}
			break;
			
		case ITEM_ID.MOUSE:
			if( getIsUnlockCharacter(CHAR_ID.CHAR_PROGAMER) ){
				return true;
			}
			break;
			
		case ITEM_ID.JOYSTICK:
			if( Singleton<GameData>.Instance.getIsUnlockMap(MAP_ID.MAP_ARCADE) ){
				return true;
			}
			break;
			
		case ITEM_ID.GLOVE:
			
			if( Singleton<GameData>.Instance.getIsUnlockSkin(CHAR_ID.CHAR_BOXER,3) ){
				return true;
			}
			
			break;
			
		case ITEM_ID.HELMET:
			
			if( Singleton<GameData>.Instance.getIsUnlockSkin(CHAR_ID.CHAR_PIZZA,2) ){
				return true;
			}
			
			break;
			
		case ITEM_ID.KNUCKLE:
			
			if( getIsUnlockCharacter(CHAR_ID.CHAR_FIGHTER) ){
				return true;
			}
			
			break;
			
		case ITEM_ID.JUGGLING:
			
			if( getIsUnlockCharacter(CHAR_ID.CHAR_JUGGLER) ){
				return true;
			}
			
			break;
		}
		
		return false;
	}


	/// <summary>
	/// A character counts as unlocked if its condition is currently met or it is flagged as owned
	/// in charDictionary. The condition is always evaluated, even when the owned flag alone would
	/// decide the result.
	/// </summary>
	public bool getIsUnlockCharacter(CHAR_ID charID){
		bool isUnlocked = false;
		
		isUnlocked = getIsUnlockCharacterCondition(charID);
		
		if (Singleton<UserData>.Instance.charDictionary [charID])
			isUnlocked = true;
		
		return isUnlocked;
	}


	/// <summary>
	/// Chooses the rule from CharacterPath[charID].unlockType. BEST and TOTAL compare against
	/// BestCount and TotalCount; every other type uses ConditionCount. Any type without a branch,
	/// or a DAY, WEEK or GAMEOVER character other than the one named, stays locked.
	/// </summary>
	public bool getIsUnlockCharacterCondition(CHAR_ID charID){
		int bestScore =  Singleton<UserData>.Instance.BestScore;
		int totalScore = Singleton<UserData>.Instance.TotalScore;
		
		bool isUnlock = false;
		
		UNLOCK_TYPE unlockType = CharacterPath [charID].unlockType;
		
		
		if( unlockType == UNLOCK_TYPE.BEST ){
			
			if( bestScore >= CharacterPath [charID].BestCount)
				isUnlock = true;
			
		}else if( unlockType == UNLOCK_TYPE.HARD ){
			if( Singleton<UserData>.Instance.HardScore >= CharacterPath [charID].ConditionCount)
				isUnlock = true;
		}else if( unlockType == UNLOCK_TYPE.BATTLE ){
			if( Singleton<UserData>.Instance.BattleScore >= CharacterPath [charID].ConditionCount)
				isUnlock = true;
		}else if( unlockType == UNLOCK_TYPE.RELAY ){
			if( Singleton<UserData>.Instance.relayBest >= CharacterPath [charID].ConditionCount)
				isUnlock = true;
		}else if( unlockType == UNLOCK_TYPE.TOTAL ){
			
			if( totalScore >= CharacterPath [charID].TotalCount)
				isUnlock = true;
			
		}else if( unlockType == UNLOCK_TYPE.PET ){
			
			isUnlock = _isUnlockPetCondition(charID);
			
		}else if( unlockType == UNLOCK_TYPE.DAY ){
			
			if(charID == CHAR_ID.CHAR_KUNGFU){
				
				// The kung-fu character has two routes: its own condition counter reaching
				// ConditionCount, or at least 7 attendances.
				if( Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_KUNGFU] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount 
				   || Singleton<UserData>.Instance.attendCount >= 7){
					isUnlock = true;
				}
				
			}
			
		}else if( unlockType == UNLOCK_TYPE.WEEK ){
			
			if(charID == CHAR_ID.CHAR_MAGICIAN){
				if( Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_MAGICAN] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
					isUnlock = true;
				}
			}
			
		}else if( unlockType == UNLOCK_TYPE.GAMEOVER ){
			
			if(charID == CHAR_ID.CHAR_SPECIAL){
				if( Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPECIAL] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
					isUnlock = true;
				}
			}
			
		}else if( unlockType == UNLOCK_TYPE.MEDAL_SILVER ){
			
			// Medal unlocks count characters by their best medal of the given type, using
			// getCharacterBestMedalCount.
			int silverMedalCount = getCharacterBestMedalCount(MEDAL_TYPE.SILVER);
			
			if( silverMedalCount >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}			
		}else if( unlockType == UNLOCK_TYPE.MEDAL_GOLD ){
			
			int goldMedalCount = getCharacterBestMedalCount(MEDAL_TYPE.GOLD);
			
			if( goldMedalCount >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}		
		}else if( unlockType == UNLOCK_TYPE.MEDAL_DIAMOND ){
			
			int diamondMedalCount = getCharacterBestMedalCount(MEDAL_TYPE.DIAMOND);
			
			if( diamondMedalCount >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}		
		}else if( unlockType == UNLOCK_TYPE.MEDAL_RAINBOW ){
			
			int rainbowMedalCount = getCharacterBestMedalCount(MEDAL_TYPE.RAINBOW);
			
			if( rainbowMedalCount >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}		
		}else if( unlockType == UNLOCK_TYPE.MAP ){
			
			// Map-based characters are grouped by the map counter they share, so the three
			// characters in a group differ only by their ConditionCount. A MAP character not
			// listed here stays locked.
			switch(charID){
				
			case CHAR_ID.CHAR_HUNTER:
			case CHAR_ID.CHAR_WOLFGIRL:
			case CHAR_ID.CHAR_SORCERER:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_JUNGLE] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_CYBORG:
			case CHAR_ID.CHAR_ALIEN:
			case CHAR_ID.CHAR_SPACECOP:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_PRINCESS:
			case CHAR_ID.CHAR_KNIGHT:
			case CHAR_ID.CHAR_WIZARD:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_WITCH:
			case CHAR_ID.CHAR_TROUBADO:
			case CHAR_ID.CHAR_SWORDMAN:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_TOMBOY:
			case CHAR_ID.CHAR_CUPID:
			case CHAR_ID.CHAR_SANTA:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CANDY] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_MUMMY:
			case CHAR_ID.CHAR_ZOMBIE:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CEMETERY] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			case CHAR_ID.CHAR_XIAN:
			case CHAR_ID.CHAR_CHINESEFAIRY:
				if(Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_CHINA] >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount){
					isUnlock = true;
				}
				break;
				
			}
			
		}else if( unlockType == UNLOCK_TYPE.TIME ){
			
			// Time scores improve as they get smaller, so the check is "at most" ConditionCount. A
			// TimeScore of 0 is excluded because it means no recorded result.
			if( Singleton<UserData>.Instance.TimeScore != 0 && Singleton<UserData>.Instance.TimeScore <= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){	
				isUnlock = true;
			}
			
		}else if( unlockType == UNLOCK_TYPE.WAVE ){
			
			if( Singleton<UserData>.Instance.WaveScore >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}
			
		}else if( unlockType == UNLOCK_TYPE.THIEF ){
			
			if( Singleton<UserData>.Instance.ThiefScore >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}
			
		}else if( unlockType == UNLOCK_TYPE.MEGAVOLT ){
			
			if( Singleton<UserData>.Instance.VoltScore >= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount ){
				isUnlock = true;
			}
			
		}else if( unlockType == UNLOCK_TYPE.PVP ){
			
			// PvP unlocks read the win count from the GPGSManager player info rather than from
			// UserData.
			if(GPGSManager.getInstance().playerInfo.winCount >= Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount){
				isUnlock = true;
			}
			
		}
		
		
		return isUnlock;
		
	}
	
	
	/// <summary>
	/// Every listed pet must have a level strictly greater than its required value; a pet exactly
	/// at the value fails. An empty condition map leaves isCondition true and unlocks.
	/// </summary>
	private bool _isUnlockPetCondition(CHAR_ID charID){
		bool isCondition = true;
		
		Dictionary<PET_ID, int> dic = CharacterPath[charID].getPetCondition();
		
		foreach( KeyValuePair<PET_ID, int> pair in dic ){
			if (Singleton<UserData>.Instance.getPetLevel(pair.Key) <= pair.Value){
				isCondition = false;
			}
		}
		
		if(isCondition){
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// CHAR_MAX, CHAR_NON and CHAR_RANDOM are marker IDs rather than playable characters, so they
	/// are reported as invisible.
	/// </summary>
	public bool getIsInvisibleCharacter(CHAR_ID charID){
		
		if(charID == CHAR_ID.CHAR_MAX || charID == CHAR_ID.CHAR_NON || charID == CHAR_ID.CHAR_RANDOM){
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Returns the evolutionList stored in g_mapPetInfo for the pet.
	/// </summary>
	public List<int> getPetEvolutionCount(PET_ID petID){
		return g_mapPetInfo[petID].evolutionList;
	}
	
	
	
	/// <summary>
	/// Levels 1 to 9 read the table, with level n giving 50*n; level 10 and above are capped at
	/// 500. Level must be at least 1, or the index falls below the array.
	/// </summary>
	public int getThiefModeReward(int level){
		
		if(level >= 10){
			return 500;
		}
		
		int[] arr = new int[]{50, 100, 150, 200, 250, 300, 350, 400, 450, 500};
		return arr[level-1];
	}
	
	
	
	/// <summary>
	/// The table has 80 entries, one per level, falling from 0.21 at level 1 to 0.031 at level 80;
	/// above 80 the value is fixed at 0.03. Level must be at least 1.
	/// </summary>
	public float getThiefSpeed(int level){
		
		if(level > 80){
			return 0.03f;
		}
		
		float[] arr = new float[]{0.21f, 0.19f, 0.17f, 0.16f, 0.15f, 0.14f, 0.135f, 0.132f, 0.129f, 0.126f, 0.12f, 0.116f, 0.112f, 0.108f, 0.104f, 0.100f, 0.098f, 0.096f, 0.094f, 0.092f,
			0.090f, 0.089f, 0.088f, 0.087f, 0.086f, 0.085f, 0.084f, 0.083f, 0.082f, 0.081f, 0.080f, 0.079f, 0.078f, 0.077f, 0.076f, 0.075f, 0.074f, 0.073f, 0.072f, 0.071f, 
			0.070f, 0.069f, 0.068f, 0.067f, 0.066f, 0.065f, 0.064f, 0.063f, 0.062f, 0.061f, 0.060f, 0.059f, 0.058f, 0.057f, 0.056f, 0.055f, 0.054f, 0.053f, 0.052f, 0.051f, 
			0.050f, 0.049f, 0.048f, 0.047f, 0.046f, 0.045f, 0.044f, 0.043f, 0.042f, 0.041f, 0.040f, 0.039f, 0.038f, 0.037f, 0.036f, 0.035f, 0.034f, 0.033f, 0.032f, 0.031f,};
		return arr[level-1];
	}
	
	
	/// <summary>
	/// Seventeen entries cover levels 1 to 17, and every higher level gets 0.001, the same as level
	/// 17. Level must be at least 1.
	/// </summary>
	public float getThiefDecreaseSpeed(int level){
		
		if(level > 17){
			return 0.001f;
		}
		
		float[] arr = new float[]{0.005f, 0.005f, 0.004f, 0.004f, 0.003f, 0.003f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.002f, 0.001f};
		return arr[level-1];
	}


	/// <summary>
	/// A skin counts as unlocked only if the character itself is unlocked and the index is in the
	/// character's unlocked-skin set. The character check runs first, so a skin recorded for a
	/// locked character still returns false.
	/// </summary>
	public bool getIsUnlockSkin(CHAR_ID charID, int skinIndex){ 
		
		if(!getIsUnlockCharacter(charID)){
			return false;
		}
		
		if( Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Contains(skinIndex) ){
			return true;
		}
		
		return false;
	}
	
	
	
	/// <summary>
	/// Pet unlock is simply the isGet flag on the saved pet info.
	/// </summary>
	public bool getIsUnlockPet(PET_ID petID){
		return Singleton<UserData>.Instance.getPetInfo(petID).isGet;
	}
	
	
	
	/// <summary>
	/// Map unlock is read directly from the saved mapDictionary flag.
	/// </summary>
	public bool getIsUnlockMap(MAP_ID mapID){
		return Singleton<UserData>.Instance.mapDictionary[mapID];
	}
	
	
	
	
	/// <summary>
	/// Thresholds are checked from the highest down, so each score gets the best medal it qualifies
	/// for. For example, 450 fails 700 and 500, passes 300 and gets GOLD, and anything below 100
	/// gets BRONZE.
	/// </summary>
	public MEDAL_TYPE getMedalType(int score){
		
		MEDAL_TYPE type;
		
		if( score >= 700 )
			type = MEDAL_TYPE.RAINBOW;
		else if( score >= 500 )
			type = MEDAL_TYPE.DIAMOND;
		else if( score >= 300 )
			type = MEDAL_TYPE.GOLD;
		else if( score >= 100 )
			type = MEDAL_TYPE.SILVER;
		else
			type = MEDAL_TYPE.BRONZE;
		
		
		return type;
	}
	
	
	/// <summary>
	/// Maps each medal type to its icon sprite name; a type without a case returns an empty string.
	/// </summary>
	public string getMedalIconName(MEDAL_TYPE type){
		
		string iconName = string.Empty;
		
		switch(type){
			
		case MEDAL_TYPE.RAINBOW:		
			iconName = "icon_medal_rainbow";
			break;

		case MEDAL_TYPE.DIAMOND:
			iconName = "icon_medal_diamond";
			break;
			
		case MEDAL_TYPE.GOLD:
			iconName = "icon_medal_gold";
			break;
			
		case MEDAL_TYPE.SILVER:
			iconName = "icon_medal_silver";
			break;
			
		case MEDAL_TYPE.BRONZE:
			iconName = "icon_medal_bronze";
			break;
			
		}
		
		return iconName;
	}

	
}
