/*
 * Runs the weekly mission selection popup. It picks a weekly set, either the one kept in save data
 * or a random one among the sets not yet complete, and lays out that set's reward characters. It
 * then moves a highlight across the characters that are still locked until the player presses
 * stop. Start calls _selectWeeklySet, which marks complete and skips any set whose characters are
 * all unlocked, saves the choice, fills the cells and calls showWeeklyPopup to start the loop.
 * Update then runs a stepping phase that slows down after onSelectStopButton and a blinking phase
 * on the chosen cell, both timed by _nowTime. When the blinking ends, _updateWeeklyMission saves
 * the new weekly missions and the reset countdown, and closePopup destroys the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeeklySelectPopupManager : MonoBehaviour
{
    [System.Serializable]
    public class CharacterCell
    {
        public GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType;
        public GameObject cell;
        public GameObject character;
        public UILabel name;
        public GameObject select;
        public GameObject off;
        public GameObject complete;
        /// <summary>
        /// Tracks whether the select overlay is currently shown, so the blinking phase in Update
        /// knows which way to toggle it.
        /// </summary>
        public bool isOn = false;
    }

    public GameObject weeklyTitle;
    public GameObject weeklySetName;

    /// <summary>
    /// Slots assigned in the inspector, in display order; the layout code reaches index 3 directly,
    /// so at least four entries are needed.
    /// </summary>
    public List<CharacterCell> characterList = new List<CharacterCell>();
    /// <summary>
    /// Only the still-locked characters of the set; _selectCharacterIndex always indexes this list,
    /// not characterList.
    /// </summary>
    List<CharacterCell> _activeCharacterList = new List<CharacterCell>();

    /// <summary>
    /// Seconds since the last step or blink toggle; Update keeps adding to it in both phases and
    /// resets it after each action.
    /// </summary>
    float _nowTime = 0;

    /// <summary>
    /// Set by the stop button; from then on Update adds 0.1 s to the step interval every half
    /// second.
    /// </summary>
    bool _isStartSlow = false;
    float _slowTime = 0f;
    float _slowNowTime = 0f;

    /// <summary>
    /// Update does nothing until showWeeklyPopup sets this; it is cleared again right before the
    /// popup closes.
    /// </summary>
    bool _startLoop = false;

    /// <summary>
    /// False while the highlight is stepping, true once a character is chosen and the blinking
    /// phase runs.
    /// </summary>
    bool _isSelectCharacter = false;
    int _selectCharacterIndex = 0;
    int _selectCharacterEffectCount = 0;
    /// <summary>
    /// Number of slots the current set uses (2, 3 or 4), set in _updateWeeklyMissionPopup and used
    /// to bound the loops in showWeeklyPopup.
    /// </summary>
    int _maxCharacterCount = 0;

    void Start()
    {
        _selectCharacterIndex = 0;
        _selectWeeklySet();
    }

    /// <summary>
    /// Returns the saved current set if one exists; otherwise picks uniformly among the sets
    /// flagged incomplete, or returns null when every set is complete.
    /// </summary>
    GameData.WEEKLY_MISSION_SET? _getWeeklyMissionSet()
    {
        GameData.WEEKLY_MISSION_SET? weeklyMissionSet;

        if (Singleton<UserData>.Instance.missionWeeklyNowSet == null)
        {
            List<GameData.WEEKLY_MISSION_SET> weeklyMissionSetList = new List<GameData.WEEKLY_MISSION_SET>();

            foreach (KeyValuePair<GameData.WEEKLY_MISSION_SET, bool> item in Singleton<UserData>.Instance.isCompleteWeeklySet)
            {
                if (item.Value == false)
                {
                    Debug.Log("WEEKLY MISSION ACTIVE = " + item.Key);
                    weeklyMissionSetList.Add(item.Key);
                }
            }

            if(weeklyMissionSetList.Count == 0)
            {
                return null;
            }

            // Random.Range with int bounds excludes the upper bound, so the result is always a
            // valid index; for example, 3 candidates give 0, 1 or 2.
            weeklyMissionSet = weeklyMissionSetList[Random.Range(0, weeklyMissionSetList.Count)];
        }
        else
        {
            weeklyMissionSet = Singleton<UserData>.Instance.missionWeeklyNowSet;
        }

        return weeklyMissionSet;
    }

    /// <summary>
    /// Decides which set the popup shows, closing the popup when no set is left.
    /// </summary>
    void _selectWeeklySet()
    {
        GameData.WEEKLY_MISSION_SET? weeklyMissionSet = _getWeeklyMissionSet();

        if(weeklyMissionSet == null)
        {
            closePopup();
            return;
        }

        GameData.WEEKLY_MISSION_SET missionSet = (GameData.WEEKLY_MISSION_SET)weeklyMissionSet;

        // Stays true only if every character of the set is already unlocked; the first locked one
        // found clears it and ends the loop.
        bool isNoCharacter = true;

        List<GameData.WEEKLY_REWARD_CHARACTER_TYPE> characterList = _getWeeklyCharacterSet(missionSet);

        for (int i = 0; i < characterList.Count; i++)
        {
            GameData.CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(characterList[i]);

            if (Singleton<GameData>.Instance.getIsUnlockCharacter(charID) == false)
            {
                isNoCharacter = false;
                break;
            }
        }

        // A set with nothing left to win is marked complete and saved, and the method calls
        // itself. Because missionWeeklyNowSet is now null, the next call draws again from the
        // remaining incomplete sets. Each call removes one more set from the pool, so this ends
        // either on a set with a locked character or on null, which closes the popup.
        if(isNoCharacter == true)
        {
            Singleton<UserData>.Instance.missionWeeklyNowSet = null;
            Singleton<UserData>.Instance.isCompleteWeeklySet[missionSet] = true;

            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_COMPLETE, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.isCompleteWeeklySet));
            Singleton<SaveData>.Instance.updateSaveData();

            _selectWeeklySet();
        }
        else
        {
            // The chosen set is saved as its integer value, so reopening the popup picks the same
            // set instead of drawing again.
            Singleton<UserData>.Instance.missionWeeklyNowSet = missionSet;
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_NOW_SET, System.Convert.ToInt32(Singleton<UserData>.Instance.missionWeeklyNowSet).ToString());
            Singleton<SaveData>.Instance.updateSaveData();

            _updateWeeklyMissionPopup(missionSet);

            showWeeklyPopup();
        }
    }

    /// <summary>
    /// Points the title and set-name sprites at the chosen set, arranges the slots for the set's
    /// size and fills each slot's sprite, type and name.
    /// </summary>
    void _updateWeeklyMissionPopup(GameData.WEEKLY_MISSION_SET weeklyMissionSet)
    {

        string title = string.Empty;
        string setName = string.Empty;

        switch (weeklyMissionSet)
        {
            case GameData.WEEKLY_MISSION_SET.THREE_KINGDOM:
                {
                    setName = "ui_weekly_select_title";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.GREECE_GOD:
                {
                    setName = "ui_weekly_select_title_greece";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.HALLOWEEN:
                {
                    setName = "ui_weekly_select_title_halloween";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.SUPERNATURAL:
                {
                    setName = "ui_weekly_select_title_supernatural";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.OLYMPIC:
                {
                    setName = "ui_weekly_select_title_olympic";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.HALFMAN_HALFBEAST:
                {
                    setName = "ui_weekly_select_title_halfmanhalfbeast";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.RIDER:
                {
                    setName = "ui_weekly_select_title_rider";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.WEDDING:
                {
                    setName = "ui_weekly_select_title_wedding";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.FANTASY:
                {
                    setName = "ui_weekly_select_title_fantasy";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.OZ:
                {
                    setName = "ui_weekly_select_title_oz";
                }
                break;

            case GameData.WEEKLY_MISSION_SET.SHERLOCKHOLMES:
                {
                    setName = "ui_weekly_select_title_sherlockholmes";
                }
                break;
        }

        // The language picks the _ko or _en variant of both sprite names; for example, OZ in
        // English becomes "ui_weekly_select_title_oz_en".
        if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
        {
            title = "ui_weekly_select_text_ko";
            setName = setName + "_ko";
        }
        else
        {
            title = "ui_weekly_select_text_en";
            setName = setName + "_en";
        }

        weeklyTitle.GetComponent<UISprite>().spriteName = title;
        weeklySetName.GetComponent<UISprite>().spriteName = setName;

        List<GameData.WEEKLY_REWARD_CHARACTER_TYPE> weeklyCharacterSet = _getWeeklyCharacterSet(weeklyMissionSet);
        _maxCharacterCount = weeklyCharacterSet.Count;

        // Sets of four keep the inspector layout. With three, slot 0 moves to (0, 40) and slot 3
        // is hidden. With two, slots 0 and 1 sit side by side at y = -100 and slots 2 and 3 are
        // hidden.
        if (_maxCharacterCount == 3)
        {
            characterList[0].cell.transform.localPosition = new Vector3(0, 40, 0);
            characterList[3].cell.SetActive(false);
        }
        else if (_maxCharacterCount == 2)
        {
            characterList[0].cell.transform.localPosition = new Vector3(-150f, -100f, 0);
            characterList[1].cell.transform.localPosition = new Vector3(150f, -100f, 0);
            characterList[2].cell.SetActive(false);
            characterList[3].cell.SetActive(false);
        }

        // Slot i takes the i-th character of the set, so the slot order matches the order in
        // _getWeeklyCharacterSet.
        for (int i = 0; i < weeklyCharacterSet.Count; i++)
        {
            string weeklyItemName = Singleton<GameData>.Instance.getWeeklyItemName(weeklyCharacterSet[i]);

            string characterSpriteName = "ui_weekly_character_" + weeklyItemName;
            characterList[i].character.GetComponent<UISprite>().spriteName = characterSpriteName;
            characterList[i].characterType = weeklyCharacterSet[i];

            GameData.CHAR_ID characterID = Singleton<GameData>.Instance.getWeeklyCharacterID(weeklyCharacterSet[i]);

            // The name shown comes from the first skin entry of the character's path data.
            characterList[i].name.text = Singleton<GameData>.Instance.CharacterPath[characterID].skinList[0].aniName.getNameText();
        }
    }

    /// <summary>
    /// Maps a set to its reward characters in display order. GREECE_GOD has four, WEDDING has two
    /// and the other sets have three. A set not listed returns an empty list.
    /// </summary>
    List<GameData.WEEKLY_REWARD_CHARACTER_TYPE> _getWeeklyCharacterSet(GameData.WEEKLY_MISSION_SET weeklyMissionSet)
    {
        List<GameData.WEEKLY_REWARD_CHARACTER_TYPE> weeklyCharacterSet = new List<GameData.WEEKLY_REWARD_CHARACTER_TYPE>();

        switch (weeklyMissionSet)
        {
            case GameData.WEEKLY_MISSION_SET.THREE_KINGDOM:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.GREECE_GOD:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON);                  
                }
                break;

            case GameData.WEEKLY_MISSION_SET.HALLOWEEN:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.SUPERNATURAL:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.OLYMPIC:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.HALFMAN_HALFBEAST:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.RIDER:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.WEDDING:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.FANTASY:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.OZ:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION);
                }
                break;

            case GameData.WEEKLY_MISSION_SET.SHERLOCKHOLMES:
                {
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE);
                    weeklyCharacterSet.Add(GameData.WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT);
                }
                break;
        }

        return weeklyCharacterSet;
    }

    /// <summary>
    /// Drives the selection in two phases. While stepping, the highlight moves every 0.1 +
    /// _slowTime seconds. While blinking, the chosen cell's select overlay toggles every half
    /// second.
    /// </summary>
    void Update()
    {
        if (_startLoop == false)
            return;

        if (_isSelectCharacter == false)
        {
            // Before stop is pressed _slowTime is 0, so the highlight moves about ten times a
            // second; each slowdown step stretches the gap by 0.1 s.
            if(_nowTime >= 0.1f + _slowTime)
            {
                _nextCell();
                _nowTime = 0;
            }

            if (_isStartSlow == true)
            {
                // Every half second after stop the gap grows by 0.1 s, giving 0.2, 0.3 and so on.
                // Once _slowTime passes 0.5, every cell is turned off and the current index
                // becomes the pick.
                if(_slowNowTime >= 0.5)
                {
                    _slowTime = _slowTime + 0.1f;
                    _slowNowTime = 0;

                    if(_slowTime > 0.5f)
                    {
                        for (int i = 0; i < _activeCharacterList.Count; i++)
                        {
                            _activeCharacterList[i].cell.GetComponent<WeeklySelectCellManager>().cellOff();
                        }

                        _isSelectCharacter = true;
                    }
                }

                _slowNowTime += Time.deltaTime;
            }
        }
        else
        {
            // Each half second the select overlay is toggled and counted; the isOn flag records
            // which way the overlay last went.
            if(_nowTime > 0.5f)
            {
                if (_activeCharacterList[_selectCharacterIndex].isOn == true)
                {
                    _activeCharacterList[_selectCharacterIndex].select.SetActive(false);
                    _activeCharacterList[_selectCharacterIndex].isOn = false;
                }
                else
                {
                    _activeCharacterList[_selectCharacterIndex].select.SetActive(true);
                    _activeCharacterList[_selectCharacterIndex].isOn = true;
                }

                _selectCharacterEffectCount++;

                _nowTime = 0;
            }

            // After six toggles, about three seconds, the overlay is left on, the missions are
            // written for the chosen character and the popup closes. _startLoop is cleared first
            // so Update stops running.
            if(_selectCharacterEffectCount > 5)
            {
                _startLoop = false;

                _activeCharacterList[_selectCharacterIndex].select.SetActive(true);

                _updateWeeklyMission();

                closePopup();
            }
        }

        _nowTime += Time.deltaTime;
    }

    /// <summary>
    /// Rebuilds the weekly mission list around the chosen character, saves it with the update date,
    /// the days until reset and a zeroed item count, then refreshes the weekly tab of the mission
    /// UI.
    /// </summary>
    void _updateWeeklyMission()
    {
        GameData.WEEKLY_REWARD_CHARACTER_TYPE characterType = _activeCharacterList[_selectCharacterIndex].characterType;

        // The old list is cleared first, so the three entries added next fully replace the
        // previous week's missions.
        Singleton<UserData>.Instance.weeklyMissionDataList.Clear();

        Singleton<UserData>.Instance.addWeeklyMissionData(GameData.WEEKLY_REWARD_TYPE.COIN, characterType, 20, 1000);
        Singleton<UserData>.Instance.addWeeklyMissionData(GameData.WEEKLY_REWARD_TYPE.MYSTERYBOX, characterType, 70, 1);
        Singleton<UserData>.Instance.addWeeklyMissionData(GameData.WEEKLY_REWARD_TYPE.CHARACTER, characterType, 140, 1);

        // Each value is staged with setData and written once by the updateSaveData call further
        // down.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.weeklyMissionDataList));

        if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_UPDATE_NOW_DAY] == false)
        {
            Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.IS_UPDATE_NOW_DAY, false);
        }

        Singleton<UserData>.Instance.weeklyMissionUpdateDate = Singleton<GameData>.Instance.getNowWeeklyMissionDay();
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_UPDATE_DATE, Singleton<UserData>.Instance.weeklyMissionUpdateDate.ToString());

        // Counts days until the next Friday, with Friday itself counting as a full 7. For example,
        // Tuesday gives 3 and Thursday gives 1. Every weekday is covered by a branch, so the
        // starting 7 only matters as a default.
        int resetDay = 7;

        System.DayOfWeek day = System.DateTime.Today.DayOfWeek;

        if (day == System.DayOfWeek.Friday)
        {
            resetDay = 7;
        }
        else if (day == System.DayOfWeek.Saturday)
        {
            resetDay = 6;
        }
        else if (day == System.DayOfWeek.Sunday)
        {
            resetDay = 5;
        }
        else if (day == System.DayOfWeek.Monday)
        {
            resetDay = 4;
        }
        else if (day == System.DayOfWeek.Tuesday)
        {
            resetDay = 3;
        }
        else if (day == System.DayOfWeek.Wednesday)
        {
            resetDay = 2;
        }
        else if (day == System.DayOfWeek.Thursday)
        {
            resetDay = 1;
        }

        Singleton<UserData>.Instance.nextWeeklyMissionDay = resetDay;
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_NEXT_DAY, Singleton<UserData>.Instance.nextWeeklyMissionDay.ToString());

        Singleton<UserData>.Instance.weeklyItemCount = 0;
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.MISSION_WEEKLY_ITEM_COUNT, Singleton<UserData>.Instance.weeklyItemCount.ToString());

        // Flushes everything staged above in one write before the mission UI is refreshed.
        Singleton<SaveData>.Instance.updateSaveData();

        //미션 팝업 갱신
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.SetActive(true);
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().updateMissionPopup(GameData.MAIN_MISSION_TYPE.WEEKLY);
    }

    /// <summary>
    /// Resets the overlays of the slots in use and sorts the set's characters into locked ones,
    /// which join the roulette, and unlocked ones, which are shown off and complete. It then starts
    /// the Update loop.
    /// </summary>
    public void showWeeklyPopup()
    {
        int index = 0;

        Singleton<GameData>.Instance.isActiveWeeklySelectPopup = true;

        Debug.Log("SHOW WEEKLY POPUP");

        for (int i = 0; i < _maxCharacterCount; i++)
        {
            characterList[i].isOn = false;
            characterList[i].off.SetActive(false);
            characterList[i].select.SetActive(false);
            characterList[i].complete.SetActive(false);
        }

        //캐릭터 확인
        for (int i = 0; i < _maxCharacterCount; i++)
        {
            Debug.Log("WEEKLY MISSION CHARACTER = " + characterList[i].characterType);

            GameData.CHAR_ID charID = Singleton<GameData>.Instance.getWeeklyCharacterID(characterList[i].characterType);

            if (Singleton<GameData>.Instance.getIsUnlockCharacter(charID) == false)
            {
                // _activeCharacterList is only appended to here, so its order follows slot order
                // and it holds only characters that were locked when the popup opened.
                _activeCharacterList.Add(characterList[i]);
            }
            else
            {
                characterList[i].off.SetActive(true);
                characterList[i].complete.SetActive(true);
            }
        }

        //해당 세트 캐릭터 모두 획득 했으면
        if(_activeCharacterList.Count == 0)
        {
            //완료
            if (Singleton<UserData>.Instance.weeklyMissionIndex + 1 >= Singleton<GameData>.Instance.WEEKLY_MISSION_MAX)
            {
                closePopup();
            }
        }
        else if(_activeCharacterList.Count == 1)
        {
            // With a single locked character there is nothing to spin, so it is chosen at once and
            // Update goes straight to blinking.
            _selectCharacter(index);
        }

        _startLoop = true;
    }

    /// <summary>
    /// Moves the highlight to the next locked character, wrapping to 0 after the last. Because the
    /// index starts at 0 and is incremented first, three active cells light in the order 1, 2, 0, 1
    /// and so on.
    /// </summary>
    void _nextCell()
    {
        if (_selectCharacterIndex < _activeCharacterList.Count - 1)
        {
            _selectCharacterIndex++;
        }
        else
        {
            _selectCharacterIndex = 0;
        }

        _activeCharacterList[_selectCharacterIndex].cell.GetComponent<WeeklySelectCellManager>().cellOn();
    }

    /// <summary>
    /// Fixes the pick at the given index, turns off every active cell and switches Update to the
    /// blinking phase.
    /// </summary>
    void _selectCharacter(int index)
    {
        _selectCharacterIndex = index;

        for (int i = 0; i < _activeCharacterList.Count; i++)
        {
            _activeCharacterList[i].cell.GetComponent<WeeklySelectCellManager>().cellOff();
        }

        _isSelectCharacter = true;
    }

    //보상 캐릭터 획득 체크
    bool _isGetCharacter(int index)
    {
        // Reads the reward flag of the weekly mission entry at the given position in the user's
        // mission data.
        List<UserData.WeeklyMissionData> weeklyMissionDataList = Singleton<UserData>.Instance.getWeeklyMissionData();

        return weeklyMissionDataList[index].isGetReward;
    }

    /// <summary>
    /// Only starts the slowdown; the pick happens later in Update once the step gap has grown.
    /// Pressing it again has no further effect.
    /// </summary>
    public void onSelectStopButton()
    {
        _isStartSlow = true;
    }

    /// <summary>
    /// Clears the global popup flag before destroying the popup's GameObject, so other code no
    /// longer sees it as open.
    /// </summary>
    public void closePopup()
    {
        Singleton<GameData>.Instance.isActiveWeeklySelectPopup = false;

        Destroy(this.gameObject);
    }
}
