/*
 * Gathers helpers on the GameData singleton for several game systems: mapping a weekly reward type
 * to a character id, deciding when the weekly mission select popup opens, rebuilding the daily
 * mission list, routing sounds and selection changes to scene objects, opening the shops, and
 * turning owned item counts into levels and buffs. Selection changes share one order of steps: set
 * the GameData field, copy it into UserData, stage it with SaveData.setData, commit with
 * updateSaveData, then refresh the player, pet or stage objects through GameMgr. The level methods
 * sum a UserData dictionary, then walk a per-level cost table, subtracting each level's cost until
 * the remainder is smaller than the next cost. State is shared through Singleton<UserData>,
 * Singleton<SaveData> and the GameMgr and UIMgr objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// 빈도에 따라 캐릭터 id 다르게 하기 위해 사용
    /// </summary>
    /// <param name="characterType">Character type. 자세한 것은 WEEKLY_REWARD_CHARACTER_TYPE 참조</param>
    /// <returns>The weekly character i.</returns>
    public CHAR_ID getWeeklyCharacterID(WEEKLY_REWARD_CHARACTER_TYPE characterType)
    {

        // Fallback result: with no default case, any characterType not listed below, such as a
        // newly added enum value, returns CHAR_GUANYU.
        CHAR_ID characterID = CHAR_ID.CHAR_GUANYU;
        // One-to-one mapping. CHAR_GWANU gives CHAR_GUANYU and CHAR_JANGBI gives CHAR_ZHANGFEI;
        // every other case gives the CHAR_ID of the same name. A new weekly type needs its own
        // case here.
        switch (characterType)
        {
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU:
                characterID = CHAR_ID.CHAR_GUANYU;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI:
                characterID = CHAR_ID.CHAR_ZHANGFEI;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN:
                characterID = CHAR_ID.CHAR_DIAOCHAN;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES:
                characterID = CHAR_ID.CHAR_HERMES;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA:
                characterID = CHAR_ID.CHAR_ATHENA;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES:
                characterID = CHAR_ID.CHAR_HADES;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON:
                characterID = CHAR_ID.CHAR_POSEIDON;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER:
                characterID = CHAR_ID.CHAR_GRIMREAPER;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST:
                characterID = CHAR_ID.CHAR_GHOST;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET:
                characterID = CHAR_ID.CHAR_PUPPET;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE:
                characterID = CHAR_ID.CHAR_INVISIBLE;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER:
                characterID = CHAR_ID.CHAR_WEATHERMASTER;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS:
                characterID = CHAR_ID.CHAR_PSYCHOKINESIS;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER:
                characterID = CHAR_ID.CHAR_ARCHER;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST:
                characterID = CHAR_ID.CHAR_GYMNAST;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER:
                characterID = CHAR_ID.CHAR_SWIMMER;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA:
                characterID = CHAR_ID.CHAR_MEDUSA;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR:
                characterID = CHAR_ID.CHAR_CENTAUR;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT:
                characterID = CHAR_ID.CHAR_ENT;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER:
                characterID = CHAR_ID.CHAR_SKATEBOARDER;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST:
                characterID = CHAR_ID.CHAR_CYCLIST;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE:
                characterID = CHAR_ID.CHAR_INLINE;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM:
                characterID = CHAR_ID.CHAR_GROOM;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE:
                characterID = CHAR_ID.CHAR_BRIDE;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC:
                characterID = CHAR_ID.CHAR_ORC;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL:
                characterID = CHAR_ID.CHAR_TROLL;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY:
                characterID = CHAR_ID.CHAR_FAIRY;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN:
                characterID = CHAR_ID.CHAR_TINWOODMAN;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY:
                characterID = CHAR_ID.CHAR_DOROTHY;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION:
                characterID = CHAR_ID.CHAR_COWARDLYLION;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES:
                characterID = CHAR_ID.CHAR_HOLMES;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE:
                characterID = CHAR_ID.CHAR_LESTRADE;
                break;

            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT:
                characterID = CHAR_ID.CHAR_CLIENT;
                break;
        }

        // A result of CHAR_GUANYU can come from either the CHAR_GWANU case or the fallback.
        return characterID;
    }

    /// <summary>
    /// 주간 미션 초기화
    /// </summary>
    public void initWeeklyMission()
    {
        // isShowSelectUI is the only output of the branches below and decides whether the popup
        // opens at the end. isUnlockCharacter starts true, so an empty mission list never blocks
        // the popup.
        bool isShowSelectUI = false;
        bool isUnlockCharacter = true;

        // Only the last entry of this list is read, and it is taken as the current weekly mission.
        List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();

        if(weeklyMissionDataList.Count > 0)
        {
            // Count - 1 is the most recently added entry. The Count > 0 guard above keeps this
            // index from going out of range.
            UserData.WeeklyMissionData weeklyMissionData = weeklyMissionDataList[weeklyMissionDataList.Count - 1];
            CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(weeklyMissionData.characterType);

            // If the current weekly character is still locked, neither of the first two branches
            // can show the popup.
            if (!Singleton<GameData>.Instance.getIsUnlockCharacter(charID))
            {
                isUnlockCharacter = false;
            }
        }

        // The && means a locked character does not stop the else-if chain. With the
        // IS_UPDATE_NOW_DAY flag false but the character locked, control falls through to the
        // interval and date checks.
        if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.IS_UPDATE_NOW_DAY] && isUnlockCharacter)
        {
            isShowSelectUI = true;
        }
        else if (Singleton<UserData>.Instance.nextWeeklyMissionDay > 0)
        {
            // The stored update value and the current value from getNowWeeklyMissionDay are
            // subtracted directly, so both must be on the same day scale.
            int missionUpdateWeekday = Singleton<UserData>.Instance.weeklyMissionUpdateDate;
            int nowWeekday = Singleton<GameData>.Instance.getNowWeeklyMissionDay();

            // Example: stored 3, now 10, nextWeeklyMissionDay 7 gives dayGap 7, and 7 >= 7 opens
            // the popup. Now 9 gives 6, and the popup stays closed.
            int dayGap = nowWeekday - missionUpdateWeekday;

            if (isUnlockCharacter
                && dayGap >= Singleton<UserData>.Instance.nextWeeklyMissionDay)
            {
                isShowSelectUI = true;
            }
        }
        else if (Singleton<UserData>.Instance.weeklyMissionUpdateDate == 2016183)
        {
            Singleton<UserData>.Instance.nextWeeklyMissionDay = 7;
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_NEXT_DAY, Singleton<UserData>.Instance.nextWeeklyMissionDay.ToString());
            Singleton<SaveData>.Instance.updateSaveData();
        }
        else
        {
            // No interval is set and the stored date is some other value, so the popup opens even
            // if the weekly character is locked.
            isShowSelectUI = true;
        }

        if (isShowSelectUI)
        {
            // The popup is only switched on here; nothing in this method hides it again.
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().WeeklySelectPopupUI.SetActive(true);
        }

    }

    /// <summary>
    /// 일일미션 초기화
    /// </summary>
    /// <param name="nowDay">Now day.</param>
    public void initDailyMission(int nowDay)
    {
        // The number of owned characters picks the branch: exactly one gets a fixed mission, and
        // any other count gets two random ones.
        int hadCharCount = Singleton<UserData>.Instance.getHaveCharacterAmount();
        // The reward flag is cleared and DAILY_NEW is turned on each time the day's missions are
        // rebuilt, before either branch runs.
        Singleton<UserData>.Instance.isGetDailyMissionReward = false;
        Singleton<UserData>.Instance.updateOnOff(ONOFF_ID.DAILY_NEW, true, true);

        // The single mission always targets CHAR_SALESMAN with a goal of 1000. It does not check
        // which character is the one owned.
        if (hadCharCount == 1)
        {
            int goalTotal = 1000;
            CHAR_ID charID = CHAR_ID.CHAR_SALESMAN;
            int startValue = 0;

            // The list is cleared before adding, so the previous day's missions are replaced
            // rather than added to.
            Singleton<UserData>.Instance.dailyMissionDataList.Clear();
            Singleton<UserData>.Instance.missionDailyCompleteDate = nowDay;
            Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, charID, startValue, 0, goalTotal);
        }
        else
        {
            // Builds two TOTAL missions, each with a goal of 1500, for two different unlocked,
            // visible characters.
            Singleton<UserData>.Instance.dailyMissionDataList.Clear();
            int hadCharCountCount = 0;
            int addGoalTotal = 1500;
            List<CHAR_ID> openedCharList = new List<CHAR_ID>();

            // Candidates are the charDictionary entries marked true, minus those
            // getIsInvisibleCharacter reports as invisible.
            foreach (KeyValuePair<CHAR_ID, bool> kvp in Singleton<UserData>.Instance.charDictionary)
            {
                if (kvp.Value && !Singleton<GameData>.Instance.getIsInvisibleCharacter(kvp.Key))
                {

                    openedCharList.Add(kvp.Key);
                }

            }

            // The int overload of UnityEngine.Random.Range excludes its upper bound, so the index
            // falls in 0..Count-1. The branch relies on at least two candidates, because each pick
            // indexes the list.
            hadCharCountCount = UnityEngine.Random.Range(0, openedCharList.Count);
            CHAR_ID infoFirstDataCharID = openedCharList[hadCharCountCount];

            // 하루에 돌아가는 일일 미션 count값
            int startValue = 0;

            // First mission: progress starts at 0 and the goal is 1500.
            Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, infoFirstDataCharID, startValue, 0, addGoalTotal);

            // 중복방지
            openedCharList.Remove(infoFirstDataCharID);

            // The goal is assigned the same 1500 again, so both missions share one goal. Changing
            // this value sets the second goal separately.
            addGoalTotal = 1500;

            // Because the first pick was removed, the second always differs. Example: [A, B, C]
            // picks index 1 (B), leaving [A, C], so Range(0, 2) gives A or C.
            hadCharCountCount = UnityEngine.Random.Range(0, openedCharList.Count);

            CHAR_ID infoSecondDataCharID = openedCharList[hadCharCountCount];
            startValue = 0;

            // missionDailyCompleteDate is set in memory in both branches, matching the nowDay
            // saved below.
            Singleton<UserData>.Instance.missionDailyCompleteDate = nowDay;
            Singleton<UserData>.Instance.addDailyMissionData(DAILY_MISSION_TYPE.TOTAL, infoSecondDataCharID, startValue, 0, addGoalTotal);
        }

        // The date, the cleared reward flag and the serialized mission list are staged with
        // setData, then committed together by one updateSaveData call.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COMPLETE_DATE, nowDay.ToString());
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_IS_GET_REWARD, Singleton<UserData>.Instance.isGetDailyMissionReward.ToString());
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_DAILY_COUNT, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.dailyMissionDataList));

        Singleton<SaveData>.Instance.updateSaveData();

    }


    // Other Sound
    /// <summary>
    /// 일반 소리 플레이
    /// </summary>
    /// <param name="type">Type. SOUND_TYPE</param>
    public void playSound(SOUND_TYPE type)
    {
        // Only COIN, BIG_COIN and BONUS are handled, each by the matching PlayerMove method on
        // GameMgr's Player. Any other SOUND_TYPE plays nothing.
        if (type == SOUND_TYPE.COIN)
        {
            GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playCoinSound();
        }
        else if (type == SOUND_TYPE.BIG_COIN)
        {
            GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playBigCoinSound();
        }
        else if (type == SOUND_TYPE.BONUS)
        {
            GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().playBonusSound();
        }
    }

    /// <summary>
    /// 캐릭터 별 메달 체크
    /// </summary>
    /// <returns>The character best medal count.</returns>
    /// <param name="medalType">Medal type. MEDAL_TYPE</param>
    public int getCharacterBestMedalCount(MEDAL_TYPE medalType)
    {
        // Counts visible characters whose best score maps, through getMedalType, to a medal enum
        // value at or below medalType.
        int count = 0;

        foreach (KeyValuePair<CHAR_ID, int> kvp in Singleton<UserData>.Instance.charBestDictionary)
        {
            if (!Singleton<GameData>.Instance.getIsInvisibleCharacter(kvp.Key))
            {
                int best = kvp.Value;
                MEDAL_TYPE medal = getMedalType(best);

                // This is a plain enum comparison. With medalType at value 2, medals of value 0, 1
                // and 2 are counted. The result depends on the declared order of MEDAL_TYPE.
                if (medalType >= medal)
                {
                    count++;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// 선택된 캐릭터 체인지
    /// </summary>
    /// <param name="charID">Char I.</param>
    public void changeSelectCharacter(CHAR_ID charID)
    {
        // SelectCharacter must be set before the animation lookup below, which indexes
        // CharacterPath by SelectCharacter, not by charID.
        SelectCharacter = charID;

        Singleton<UserData>.Instance.selectedCharID = charID;
        // The enum is saved as its integer value in string form.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
        Singleton<SaveData>.Instance.updateSaveData();

        // Plays the base idle animation from CharacterPath[...].aniName. changeSelectSkin plays
        // the idle from skinList[skinIndex] instead.
        GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniName.aniIdle);
        GameMgr.GetComponent<GameMgr>().updateCharacterAniName();

        // Updates the drop objects and both button atlases so the stage and the controls match the
        // new character.
        GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();

        GameMgr.GetComponent<GameMgr>().UpButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
        GameMgr.GetComponent<GameMgr>().TurnButton.GetComponent<ButtonAnimationManager>().setButtonAtlas(charID);
    }

    /// <summary>
    /// 선택된 펫 체인지
    /// </summary>
    /// <param name="petID">Pet I.</param>
    public void changeSelectPet(PET_ID petID)
    {
        // Same order as changeSelectCharacter: GameData field, then UserData, then SaveData as an
        // integer string.
        SelectPet = petID;

        Singleton<UserData>.Instance.selectedPetID = Singleton<GameData>.Instance.SelectPet;
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET, Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());
        Singleton<SaveData>.Instance.updateSaveData();

        // Turns the pet's Renderer on before the idle animation plays, so the pet becomes visible
        // whatever its earlier state.
        GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = true;
        GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle);
    }

    /// <summary>
    /// 선택된 맵 체인지
    /// </summary>
    /// <param name="mapID">Map I.</param>
    public void changeSelectMap(MAP_ID mapID)
    {
        // The map is marked unlocked before switching, so choosing a map also unlocks it.
        Singleton<UserData>.Instance.updateMapUnlock(mapID, true);

        // SelectMap is assigned only after changeMap returns, so during that call the field still
        // holds the previous map.
        GameMgr.GetComponent<GameMgr>().changeMap(mapID);
        SelectMap = mapID;

        Singleton<UserData>.Instance.selectedMapID = Singleton<GameData>.Instance.SelectMap;
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_MAP, Convert.ToInt32(Singleton<UserData>.Instance.selectedMapID).ToString());
        Singleton<SaveData>.Instance.updateSaveData();
    }

    /// <summary>
    /// 선택된 스킨 체인지
    /// </summary>
    /// <param name="charID">Char I.</param>
    /// <param name="skinIndex">Skin index.</param>
    public void changeSelectSkin(CHAR_ID charID, int skinIndex)
    {
        // Sets the selected character along with the skin. Unlike changeSelectCharacter, it does
        // not update the button atlases.
        SelectCharacter = charID;

        Singleton<UserData>.Instance.selectedCharID = charID;

        // 바뀐 캐릭터 해금체크
        if (!Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Contains(skinIndex))
        {
            Singleton<UserData>.Instance.charSkinIsUnlockDictionary[charID].Add(skinIndex);
        }

        // 스킨체인지
        Singleton<UserData>.Instance.charSkinSelectDictionary[charID] = skinIndex;

        // 캐릭터 스킨체인지
        Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex = skinIndex;

        // 저장
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
        // Both skin dictionaries are serialized whole with getDictionaryToString, so every
        // character's skin state is saved again, not just charID's.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_ISUNLOCK, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charSkinIsUnlockDictionary));
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SKIN_SELECT, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charSkinSelectDictionary));
        Singleton<SaveData>.Instance.updateSaveData();

        // skinIndex must be a valid index into this character's skinList for the idle animation
        // lookup.
        GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].skinList[skinIndex].aniName.aniIdle);
        GameMgr.GetComponent<GameMgr>().updateCharacterAniName();

        GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
    }

    /// <summary>
    /// 보석 상점
    /// </summary>
    public void showGemShop()
    {
        // The overload with no arguments passes a null close callback.
        showGemShop(null);
    }

    /// <summary>
    /// 보석 상점
    /// </summary>
    /// <param name="onCloseGemShop">On close gem shop.</param>
    public void showGemShop(System.Action onCloseGemShop)
    {
        // The shop object is activated before updateGemShop gets the callback.
        UIMgr.GetComponent<UISpriteMgr>().GemShopUI.SetActive(true);
        UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().updateGemShop(onCloseGemShop);
    }

    /// <summary>
    /// 코인 상점
    /// </summary>
    public void showCoinShop()
    {
        // The overload with no arguments passes a null close callback.
        showCoinShop(null);
    }

    /// <summary>
    /// 코인 상점
    /// </summary>
    /// <param name="onCloseCoinShop">On close coin shop.</param>
    public void showCoinShop(System.Action onCloseCoinShop)
    {
        // The coin shop sets isActiveCoinShop while the gem shop does not. Nothing in these
        // methods clears the flag.
        isActiveCoinShop = true;

        UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.SetActive(true);
        UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.GetComponent<CoinShopManager>().updateCoinShop(onCloseCoinShop);
    }


    /// <summary>
    /// roulette total 정보 가져오기
    /// </summary>
    /// <returns>The random total.</returns>
    /// <param name="level">Level.</param>
    public int getRandomTotal(int level)
    {
        // Base total of 500, plus 500 for each full 10 levels.
        int startTotal = 500;

        // Example: level 25 runs two passes (25, then 15, stopping at 5) and returns 1500. Level
        // 9, or any negative level, returns 500. For level >= 0 this equals 500 + 500 * (level /
        // 10).
        while (level >= 10)
        {
            startTotal += 500;
            level -= 10;
        }

        return startTotal;
    }

    #region Exp Methods


    /// <summary>
    ///  보유한 모든 펫 경험치 item 개수 가져오기
    /// </summary>
    /// <returns>The pet exp item amount.</returns>
    public int getPetExpItemAmount()
    {
        // Adds the counts of all pet exp item kinds; an empty dictionary gives 0.
        int result = 0;
        foreach (KeyValuePair<PET_EXP_ITEM_ID, int> kvp in Singleton<UserData>.Instance.petExpItemDictionary)
        {
            result += kvp.Value;
        }

        return result;
    }

    /// <summary>
    /// 보유한 모든 item 개수 가져오기
    /// </summary>
    /// <returns>The item amount.</returns>
    public int getItemAmount()
    {
        // Adds the counts of all item kinds; an empty dictionary gives 0.
        int result = 0;
        foreach (KeyValuePair<ITEM_ID, int> kvp in Singleton<UserData>.Instance.itemDictionary)
        {
            result += kvp.Value;
        }

        return result;
    }

    /// <summary>
    /// 보유한 펫 경험치 item 개수를 통해 부터 level 가져옴
    /// </summary>
    /// <returns>The pet exp level.</returns>
    public LevelInfo getPetExpLevel()
    {
        // Levels the pet from the total of all pet exp items held.
        return getPetExpLevel(getPetExpItemAmount());
    }

    public LevelInfo getPetExpLevel(int itemCount)
    {
        // Starts at level 1 and, on each pass, pays the cost of the current level from itemCount.
        // The loop ends because every cost is a positive number that the remainder eventually
        // falls below.
        int level = 1;
        int inventory = 0;
        int itemNextLevelCount = 0;


        while (true)
        {
            int nextLevelCount = _getPetExpItemNextLevelCount(level);
            // Example: itemCount 10. Level 1 costs 3, leaving 7. Level 2 costs 5, leaving 2. Level
            // 3 costs 7, which is more than 2, so the result is level 3 with 2 left over and 7
            // needed.
            if (itemCount >= nextLevelCount)
            {
                itemCount -= nextLevelCount;
                level++;
                continue;
            }
            else
            {
                // inventory is the progress within the current level and itemNextLevelCount is
                // that level's full cost. A negative itemCount stays at level 1 with a negative
                // inventory.
                inventory = itemCount;
                itemNextLevelCount = nextLevelCount;
                break;
            }
        }

        LevelInfo levelInfo = new LevelInfo(level, inventory, itemNextLevelCount);
        return levelInfo;
    }

    /// <summary>
    /// 펫 경험치 item을 통한 레벨에 따른 random total buff 가져옴
    /// </summary>
    /// <returns>The pet exp buff.</returns>
    public int getPetExpBuff(int level)
    {
        // 20 per level above 1: level 1 gives 0 and level 5 gives 80.
        return (level - 1) * 20;
    }

    /// <summary>
    /// 펫 경험치 item을 통한 각각 level 별 interval 가져옴
    /// </summary>
    /// <returns>The pet exp item next level count.</returns>
    /// <param name="level">Level.</param>
    private int _getPetExpItemNextLevelCount(int level)
    {
        // Every branch overwrites the initial 5. getPetExpLevel starts at level 1, so the table is
        // entered from there.
        int result = 5;


        // Levels 20 and 21 both cost 71. After level 45 (261), the formula gives 281 for 46 and
        // 291 for 47, adding 10 per level.
        if (level == 1) { result = 3; }
        else if (level == 2) { result = 5; }
        else if (level == 3) { result = 7; }
        else if (level == 4) { result = 9; }
        else if (level == 5) { result = 11; }
        else if (level == 6) { result = 14; }
        else if (level == 7) { result = 17; }
        else if (level == 8) { result = 20; }
        else if (level == 9) { result = 23; }
        else if (level == 10) { result = 26; }
        else if (level == 11) { result = 30; }
        else if (level == 12) { result = 34; }
        else if (level == 13) { result = 38; }
        else if (level == 14) { result = 42; }
        else if (level == 15) { result = 46; }
        else if (level == 16) { result = 51; }
        else if (level == 17) { result = 56; }
        else if (level == 18) { result = 61; }
        else if (level == 19) { result = 66; }
        else if (level == 20) { result = 71; }
        else if (level == 21) { result = 71; }
        else if (level == 22) { result = 77; }
        else if (level == 23) { result = 83; }
        else if (level == 24) { result = 89; }
        else if (level == 25) { result = 95; }
        else if (level == 26) { result = 101; }
        else if (level == 27) { result = 108; }
        else if (level == 28) { result = 115; }
        else if (level == 29) { result = 122; }
        else if (level == 30) { result = 129; }
        else if (level == 31) { result = 136; }
        else if (level == 32) { result = 144; }
        else if (level == 33) { result = 152; }
        else if (level == 34) { result = 160; }
        else if (level == 35) { result = 168; }
        else if (level == 36) { result = 176; }
        else if (level == 37) { result = 185; }
        else if (level == 38) { result = 194; }
        else if (level == 39) { result = 203; }
        else if (level == 40) { result = 212; }
        else if (level == 41) { result = 221; }
        else if (level == 42) { result = 231; }
        else if (level == 43) { result = 241; }
        else if (level == 44) { result = 251; }
        else if (level == 45) { result = 261; }
        else { result = 271 + (level - 45) * 10; }

        return result;
    }
    // item exp 정보 가져오기
    /// <summary>
    /// 보유한 item 개수를 통해 부터 level 가져옴
    /// </summary>
    /// <returns>The item level.</returns>
    public LevelInfo getItemLevel()
    {
        // Levels items from the total of all items held, using _getItemNextLevelCount.
        return getItemLevel(getItemAmount());
    }

    public LevelInfo getItemLevel(int itemCount)
    {
        // Same walk as getPetExpLevel, but with the item cost table.
        int level = 1;
        int inventory = 0;
        int itemNextLevelCount = 0;

        while (true)
        {
            // With the current table values, the same itemCount gives the same level here as for
            // pet exp.
            int nextLevelCount = _getItemNextLevelCount(level);
            if (itemCount >= nextLevelCount)
            {
                itemCount -= nextLevelCount;
                level++;
                continue;
            }
            else
            {
                inventory = itemCount;
                itemNextLevelCount = nextLevelCount;
                break;
            }
        }

        // Example: itemCount 3 pays level 1's cost of 3 exactly, giving level 2 with 0 held toward
        // a cost of 5.
        LevelInfo levelInfo = new LevelInfo(level, inventory, itemNextLevelCount);
        return levelInfo;
    }

    /// <summary>
    /// 보유한 item 개수를 통한 레벨에 따른 coin buff 가져옴
    /// </summary>
    /// <returns>The item coin buff.</returns>
    public int getItemCoinBuff(int level)
    {
        // Same formula as the pet buff: level 1 gives 0 and level 3 gives 40.
        return (level - 1) * 20;
    }

    /// <summary>
    /// item을 통한 각각 level 별 interval 가져옴
    /// </summary>
    /// <returns>The update item next level count.</returns>
    /// <param name="level">Level.</param>
    private int getUpdateItemNextLevelCount(int level)
    {
        // Holds the same per-level costs as _getItemNextLevelCount, but the two tables are
        // separate, so an edit to one is not seen by the other.
        int result = 5;

        if (level == 1) { result = 3; }
        else if (level == 2) { result = 5; }
        else if (level == 3) { result = 7; }
        else if (level == 4) { result = 9; }
        else if (level == 5) { result = 11; }
        else if (level == 6) { result = 14; }
        else if (level == 7) { result = 17; }
        else if (level == 8) { result = 20; }
        else if (level == 9) { result = 23; }
        else if (level == 10) { result = 26; }
        else if (level == 11) { result = 30; }
        else if (level == 12) { result = 34; }
        else if (level == 13) { result = 38; }
        else if (level == 14) { result = 42; }
        else if (level == 15) { result = 46; }
        else if (level == 16) { result = 51; }
        else if (level == 17) { result = 56; }
        else if (level == 18) { result = 61; }
        else if (level == 19) { result = 66; }
        else if (level == 20) { result = 71; }
        else if (level == 21) { result = 71; }
        else if (level == 22) { result = 77; }
        else if (level == 23) { result = 83; }
        else if (level == 24) { result = 89; }
        else if (level == 25) { result = 95; }
        else if (level == 26) { result = 101; }
        else if (level == 27) { result = 108; }
        else if (level == 28) { result = 115; }
        else if (level == 29) { result = 122; }
        else if (level == 30) { result = 129; }
        else if (level == 31) { result = 136; }
        else if (level == 32) { result = 144; }
        else if (level == 33) { result = 152; }
        else if (level == 34) { result = 160; }
        else if (level == 35) { result = 168; }
        else if (level == 36) { result = 176; }
        else if (level == 37) { result = 185; }
        else if (level == 38) { result = 194; }
        else if (level == 39) { result = 203; }
        else if (level == 40) { result = 212; }
        else if (level == 41) { result = 221; }
        else if (level == 42) { result = 231; }
        else if (level == 43) { result = 241; }
        else if (level == 44) { result = 251; }
        else if (level == 45) { result = 261; }
        else { result = 271 + (level - 45) * 10; }

        return result;
    }

    /// <summary>
    /// item을 통한 각각 level 별 interval 가져옴
    /// </summary>
    /// <returns>The item next level count.</returns>
    /// <param name="level">Level.</param>
    private int _getItemNextLevelCount(int level)
    {
        // This is the table getItemLevel reads. Its values match the pet exp table, yet each table
        // must be edited on its own.
        int result = 5;


        // Costs rise by 2 up to level 5, then by 3, 4, 5 and so on in bands. Beyond 45, each level
        // costs 10 more than the last, starting at 281 for level 46.
        if (level == 1) { result = 3; }
        else if (level == 2) { result = 5; }
        else if (level == 3) { result = 7; }
        else if (level == 4) { result = 9; }
        else if (level == 5) { result = 11; }
        else if (level == 6) { result = 14; }
        else if (level == 7) { result = 17; }
        else if (level == 8) { result = 20; }
        else if (level == 9) { result = 23; }
        else if (level == 10) { result = 26; }
        else if (level == 11) { result = 30; }
        else if (level == 12) { result = 34; }
        else if (level == 13) { result = 38; }
        else if (level == 14) { result = 42; }
        else if (level == 15) { result = 46; }
        else if (level == 16) { result = 51; }
        else if (level == 17) { result = 56; }
        else if (level == 18) { result = 61; }
        else if (level == 19) { result = 66; }
        else if (level == 20) { result = 71; }
        else if (level == 21) { result = 71; }
        else if (level == 22) { result = 77; }
        else if (level == 23) { result = 83; }
        else if (level == 24) { result = 89; }
        else if (level == 25) { result = 95; }
        else if (level == 26) { result = 101; }
        else if (level == 27) { result = 108; }
        else if (level == 28) { result = 115; }
        else if (level == 29) { result = 122; }
        else if (level == 30) { result = 129; }
        else if (level == 31) { result = 136; }
        else if (level == 32) { result = 144; }
        else if (level == 33) { result = 152; }
        else if (level == 34) { result = 160; }
        else if (level == 35) { result = 168; }
        else if (level == 36) { result = 176; }
        else if (level == 37) { result = 185; }
        else if (level == 38) { result = 194; }
        else if (level == 39) { result = 203; }
        else if (level == 40) { result = 212; }
        else if (level == 41) { result = 221; }
        else if (level == 42) { result = 231; }
        else if (level == 43) { result = 241; }
        else if (level == 44) { result = 251; }
        else if (level == 45) { result = 261; }
        else { result = 271 + (level - 45) * 10; }

        return result;
    }
    #endregion

}
