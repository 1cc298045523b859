/*
 * Keeps per-character progress and visuals in step with play, working on the UserData singleton
 * and on the player object's components. updateCharacterMission seeds the user's mission records
 * from _characterMissionTable. After each run, checkCharacterMission adds that run's result.
 * Transform toggles are tallied in transformCount by updateTransformCharacter and later credited
 * by checkCharacterTransformMission. Only the first four incomplete missions, in the user
 * dictionary's enumeration order, take progress, and each update ends by calling
 * updateCharacterMissionDataList. The remaining methods are standalone lookups: battle stage and
 * relay tables, hidden item unlocking, skin button atlas choice, random character choice and
 * weekly reward item names.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Overwrites the UserData singleton with fixed gem, coin and score values and sets five bonus
    /// flags to true. Values are assigned, not added, so whatever the user held before is replaced.
    /// </summary>
    void _setDebugData()
    {
        Singleton<UserData>.Instance.gemCount = 5000;
        Singleton<UserData>.Instance.BestScore = 550;
        Singleton<UserData>.Instance.TotalScore = 10000;
        Singleton<UserData>.Instance.coinCount = 500000;
        Singleton<UserData>.Instance.bonusDictionary[BONUS_TYPE.B] = true;
        Singleton<UserData>.Instance.bonusDictionary[BONUS_TYPE.O] = true;
        Singleton<UserData>.Instance.bonusDictionary[BONUS_TYPE.N] = true;
        Singleton<UserData>.Instance.bonusDictionary[BONUS_TYPE.U] = true;
        Singleton<UserData>.Instance.bonusDictionary[BONUS_TYPE.S] = true;
    }

    /// <summary>
    /// 캐릭터 미션 표 (골드 캐릭터): 미션 종류, 보상, 진행(0), 조건 점수, 달성 수.
    /// *_BEST 는 조건 점수를 넘긴 판 수, *_TOTAL 은 점수 합, TRANSFORM/PVP_WIN 은 횟수를 셉니다.
    /// </summary>
    readonly Dictionary<CHAR_ID, UserData.CharacterMissionData> _characterMissionTable = new Dictionary<CHAR_ID, UserData.CharacterMissionData>
    {
        { CHAR_ID.CHAR_BILLIONAIRE, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.TOTAL, CHARACTER_MISSION_REWARD.GOLD, 0, 0, 3000) },
        { CHAR_ID.CHAR_BGIRL, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.BEST, CHARACTER_MISSION_REWARD.GOLD, 0, 200, 3) },
        { CHAR_ID.CHAR_GLADIATOR, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.BEST, CHARACTER_MISSION_REWARD.GOLD, 0, 300, 1) },
        { CHAR_ID.CHAR_MADSCIENTIST, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.TOTAL, CHARACTER_MISSION_REWARD.GOLD, 0, 0, 10000) },
        { CHAR_ID.CHAR_HULA, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.WAVE_BEST, CHARACTER_MISSION_REWARD.GOLD, 0, 100, 1) },
        { CHAR_ID.CHAR_FIREFIGHTER, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.VOLT_TOTAL, CHARACTER_MISSION_REWARD.GOLD, 0, 0, 3000) },
        { CHAR_ID.CHAR_CAPOEIRA, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.JUNGLE_TOTAL, CHARACTER_MISSION_REWARD.GOLD, 0, 0, 3000) },
        { CHAR_ID.CHAR_CHEF, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.HARD_BEST, CHARACTER_MISSION_REWARD.GOLD, 0, 100, 1) },
        { CHAR_ID.CHAR_SUNWUKONG, new UserData.CharacterMissionData(CHARACTER_MISSION_TYPE.TRANSFORM, CHARACTER_MISSION_REWARD.GOLD, 0, 0, 3) },
    };

    // 미션 종류별로 세는 모드와 맵 (표에 없는 종류는 모든 판을 셉니다)
    readonly Dictionary<CHARACTER_MISSION_TYPE, MODE_ID> _characterMissionMode = new Dictionary<CHARACTER_MISSION_TYPE, MODE_ID>
    {
        { CHARACTER_MISSION_TYPE.BEST, MODE_ID.NORMAL }, { CHARACTER_MISSION_TYPE.TIME_BEST, MODE_ID.TIME_ATTACK },
        { CHARACTER_MISSION_TYPE.WAVE_BEST, MODE_ID.WAVE }, { CHARACTER_MISSION_TYPE.VOLT_BEST, MODE_ID.MEGAVOLT },
        { CHARACTER_MISSION_TYPE.HARD_BEST, MODE_ID.HARD }, { CHARACTER_MISSION_TYPE.RELAY_BEST, MODE_ID.RELAY },
        { CHARACTER_MISSION_TYPE.WAVE_TOTAL, MODE_ID.WAVE }, { CHARACTER_MISSION_TYPE.THIEF_TOTAL, MODE_ID.THIEF },
        { CHARACTER_MISSION_TYPE.VOLT_TOTAL, MODE_ID.MEGAVOLT }, { CHARACTER_MISSION_TYPE.HARD_TOTAL, MODE_ID.HARD },
        { CHARACTER_MISSION_TYPE.RELAY_TOTAL, MODE_ID.RELAY }, { CHARACTER_MISSION_TYPE.TIME_TOTAL, MODE_ID.TIME_ATTACK },
    };
    /// <summary>
    /// Map-restricted mission types appear only here and not in the mode table, so they count in
    /// any mode but only when SelectMap matches. Types found in neither table, such as TOTAL, count
    /// in every run.
    /// </summary>
    readonly Dictionary<CHARACTER_MISSION_TYPE, MAP_ID> _characterMissionMap = new Dictionary<CHARACTER_MISSION_TYPE, MAP_ID>
    {
        { CHARACTER_MISSION_TYPE.JUNGLE_TOTAL, MAP_ID.MAP_JUNGLE }, { CHARACTER_MISSION_TYPE.SPACE_TOTAL, MAP_ID.MAP_SPACECITY },
        { CHARACTER_MISSION_TYPE.TOWER_TOTAL, MAP_ID.MAP_TOWER }, { CHARACTER_MISSION_TYPE.TREE_TOTAL, MAP_ID.MAP_TREE },
        { CHARACTER_MISSION_TYPE.CANDY_TOTAL, MAP_ID.MAP_CANDY }, { CHARACTER_MISSION_TYPE.CEMETERY_TOTAL, MAP_ID.MAP_CEMETERY },
        { CHARACTER_MISSION_TYPE.CHINA_TOTAL, MAP_ID.MAP_CHINA },
    };

    /// <summary>
    /// 표에 있는 캐릭터면 진행 0 인 새 미션을, 없으면 null 을 돌려줍니다.
    /// </summary>
    public UserData.CharacterMissionData getCharacterMissionInfo(CHAR_ID charID)
    {
        // Reads the template entry without touching it; a character missing from the table yields
        // null, so callers must null-check.
        UserData.CharacterMissionData info;
        if (!_characterMissionTable.TryGetValue(charID, out info))
            return null;

        // Builds a fresh object from the template's fields with progress forced to 0. Counting
        // code later mutates nowCount on the user's records, so handing out a new instance keeps
        // the shared table's entries from collecting progress.
        return new UserData.CharacterMissionData(info.characterMissionType, info.characterMissionReward, 0, info.condition, info.achieveCount);
    }

    /// <summary>
    /// 변신은 변신과 해제가 각각 transformCount 를 올리므로 두 번을 한 번으로 셉니다. 센 뒤 0 으로 돌립니다.
    /// </summary>
    public void checkCharacterTransformMission(CHAR_ID charID)
    {
        // Each transform and each revert bumps transformCount, so toggles are halved, rounding up:
        // 4 toggles give 2, 3 give 2, 1 gives 1 and 0 gives 0.
        _addCharacterMissionCount(CHARACTER_MISSION_TYPE.TRANSFORM, (transformCount + 1) / 2);
        // Reset after crediting so the next flush does not count the same toggles twice.
        transformCount = 0;
    }

    /// <summary>
    /// Credits one win per call to every active, incomplete PVP_WIN mission, through the same path
    /// as transform counting.
    /// </summary>
    public void checkCharacterPvpWinMission(CHAR_ID charID)
    {
        _addCharacterMissionCount(CHARACTER_MISSION_TYPE.PVP_WIN, 1);
    }

    /// <summary>
    /// Adds count to every incomplete, active mission of the given type, whichever character owns
    /// it, then saves the mission list.
    /// </summary>
    void _addCharacterMissionCount(CHARACTER_MISSION_TYPE type, int count)
    {
        foreach (KeyValuePair<CHAR_ID, UserData.CharacterMissionData> item in Singleton<UserData>.Instance.getCharacterMissionData())
        {
            // Progress is changed in place on the record held by UserData, so nothing needs to be
            // written back into the dictionary.
            if (!item.Value.isComplete && item.Value.characterMissionType == type && _isActiveCharacterMission(item.Key))
                item.Value.nowCount += count;
        }
        // Called after the loop, so one batch of changes is saved once even when several missions
        // were touched.
        Singleton<UserData>.Instance.updateCharacterMissionDataList();
    }

    /// <summary>
    /// A mission is active when fewer than four incomplete missions come before it in the
    /// dictionary's enumeration order. With incomplete missions A, B, C, D and E, A to D return
    /// true and E returns false because four precede it. Completing B lets E become active on the
    /// next check.
    /// </summary>
    bool _isActiveCharacterMission(CHAR_ID charID)
    {
        int completeCount = 0;

        Dictionary<CHAR_ID, UserData.CharacterMissionData> missionDictionary = Singleton<UserData>.Instance.getCharacterMissionData();
        foreach (KeyValuePair<CHAR_ID, UserData.CharacterMissionData> item in missionDictionary)
        {
            // Completed missions are skipped before the key test, so they never take up one of the
            // four active slots.
            if (item.Value.isComplete)
                continue;

            // Stops at the asked character, so completeCount holds only the incomplete missions
            // ahead of it. If the character is missing or already complete, the loop keeps going
            // and the result depends only on the total number of incomplete missions.
            if(item.Key == charID)
                break;

            completeCount++;

            // Stopping early at four is enough, because any further count still leads to false.
            if (completeCount >= 4)
            {
                break;
            }
        }

        // Four is the size of the active window; changing it here changes how many missions can
        // advance at once.
        if(completeCount < 4)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 진행 중인 캐릭터 미션(완료 안 된 앞의 4개)에 한 판의 결과를 더하고 저장합니다.
    /// </summary>
    public void checkCharacterMission(CHAR_ID charID, MODE_ID modeID, int score)
    {
        // Iterates the user's records, not _characterMissionTable, so a table character gets no
        // progress until updateCharacterMission has added its record.
        foreach (KeyValuePair<CHAR_ID, UserData.CharacterMissionData> item in Singleton<UserData>.Instance.getCharacterMissionData())
        {
            UserData.CharacterMissionData data = item.Value;
            MODE_ID missionMode;
            MAP_ID missionMap;
            // Completed or inactive missions are skipped before any mode or map test.
            if (data.isComplete || !_isActiveCharacterMission(item.Key))
                continue;
            // When the type has a required mode and the run was in a different mode, the mission
            // is skipped. Types with no mode entry pass. For example, BEST needs MODE_ID.NORMAL,
            // while TOTAL counts in any mode.
            if (_characterMissionMode.TryGetValue(data.characterMissionType, out missionMode) && missionMode != modeID)
                continue;
            // The map test compares against the current SelectMap, so that field must still hold
            // the run's map when this is called.
            if (_characterMissionMap.TryGetValue(data.characterMissionType, out missionMap) && missionMap != SelectMap)
                continue;

            // Relies on enum order: types up to RELAY_BEST count one qualifying run, and types
            // from TOTAL on sum scores. With the table's CHAR_BGIRL entry (BEST, condition 200), a
            // NORMAL run scoring 250 adds 1 and a run scoring 150 adds nothing. With
            // CHAR_BILLIONAIRE (TOTAL), a 250 score in any mode adds 250 toward 3000.
            if (data.characterMissionType <= CHARACTER_MISSION_TYPE.RELAY_BEST && score >= data.condition)
                data.nowCount++;
            else if (data.characterMissionType >= CHARACTER_MISSION_TYPE.TOTAL)
                data.nowCount += score;
        }
        // Saves once after every mission has been updated for this run.
        Singleton<UserData>.Instance.updateCharacterMissionDataList();
    }

    /// <summary>
    /// 표의 캐릭터마다 캐릭터 미션을 만들고(이미 있으면 그대로) 저장합니다.
    /// </summary>
    public void updateCharacterMission()
    {
        // Walks every character in the template table, so adding a row there is enough for that
        // character's mission to be created on the next call.
        foreach (CHAR_ID charID in _characterMissionTable.Keys)
        {
            // addCharcterMissionData is called for each table character on every call; the method
            // summary above says existing records are kept.
            Singleton<UserData>.Instance.addCharcterMissionData(charID);
        }
        // Persists the possibly extended list. Running this before checkCharacterMission ensures
        // that table characters have records to receive progress.
        Singleton<UserData>.Instance.updateCharacterMissionDataList();
    }

    // 변신 갱신
    public void updateTransformCharacter(CHAR_ID charID, bool isTransform)
    {
        // Incremented before the character test, so every call counts as a toggle, including calls
        // for characters that have no branch below.
        transformCount++;

        // Each supported character has one branch with the same shape. It swaps the left and right
        // run animation names stored in CharacterPath, plays the matching speed effect, sets move
        // and turn effect names for some characters, and then flags the player to play an on or
        // off transition.
        if(charID == CHAR_ID.CHAR_WEREWOLF)
        {
            if(isTransform)
            {
                // CharacterPath is changed in place, so the transformed animation names stay in
                // effect until the revert branch restores the base names.
                CharacterPath[charID].aniName.aniLeft = "werewolf_transform_left";
                CharacterPath[charID].aniName.aniRight = "werewolf_transform_right";
                // The speed effect is played right away on its own tk2dSpriteAnimator, while the
                // body transition is only flagged below for PlayerMove to pick up.
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_werewolf_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_werewolf_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_werewolf_transform_turn");

                // The player is reached through GameMgr here but through GameManager.Player a few
                // lines above. Both paths are written so that PlayerMove receives the flag
                // together with the clip name.
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "werewolf_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "werewolf_left";
                CharacterPath[charID].aniName.aniRight = "werewolf_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_werewolf_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_werewolf_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_werewolf_turn");

                // The revert branch also sets isTransformAnimation to true; the flag marks a
                // pending transition in either direction, and the clip name tells on from off.
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "werewolf_transform_off";
            }
        }
        else if(charID == CHAR_ID.CHAR_MECHANICAL)
        {
            // Unlike most branches, this branch does not call setMoveEffectName or
            // setTurnEffectName, so the mechanical character keeps whatever move and turn effects
            // were already set.
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "mechanical_transform_left";
                CharacterPath[charID].aniName.aniRight = "mechanical_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_mechanical_transform_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "mechanical_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "mechanical_left";
                CharacterPath[charID].aniName.aniRight = "mechanical_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_mechanical_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "mechanical_transform_off";
            }
        }
        else if(charID == CHAR_ID.CHAR_DRAGONRIDER)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "dragonrider_transform_left";
                CharacterPath[charID].aniName.aniRight = "dragonrider_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dragonrider_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dragonrider_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dragonrider_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dragonrider_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "dragonrider_left";
                CharacterPath[charID].aniName.aniRight = "dragonrider_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dragonrider_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dragonrider_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dragonrider_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dragonrider_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MAGICALGIRL)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "magicalgirl_transform_left";
                CharacterPath[charID].aniName.aniRight = "magicalgirl_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magicalgirl_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_magicalgirl_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_magicalgirl_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "magicalgirl_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "magicalgirl_left";
                CharacterPath[charID].aniName.aniRight = "magicalgirl_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magicalgirl_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_magicalgirl_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_magicalgirl_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "magicalgirl_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_ELEMENTALIST)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "elementalist_transform_left";
                CharacterPath[charID].aniName.aniRight = "elementalist_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_elementalist_transform_speed");
                
                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_elementalist_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_elementalist_transform_turn");
                
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "elementalist_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "elementalist_left";
                CharacterPath[charID].aniName.aniRight = "elementalist_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_elementalist_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_elementalist_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_elementalist_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "elementalist_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_ICEQUEEN)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "icequeen_transform_left";
                CharacterPath[charID].aniName.aniRight = "icequeen_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_icequeen_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_icequeen_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_icequeen_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "icequeen_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "icequeen_left";
                CharacterPath[charID].aniName.aniRight = "icequeen_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_icequeen_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_icequeen_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_icequeen_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "icequeen_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_DOKKAEBI)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "dokkaebi_transform_left";
                CharacterPath[charID].aniName.aniRight = "dokkaebi_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dokkaebi_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dokkaebi_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dokkaebi_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dokkaebi_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "dokkaebi_left";
                CharacterPath[charID].aniName.aniRight = "dokkaebi_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dokkaebi_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dokkaebi_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dokkaebi_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dokkaebi_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_FALLENANGEL)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "fallenangel_transform_left";
                CharacterPath[charID].aniName.aniRight = "fallenangel_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_fallenangel_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_fallenangel_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_fallenangel_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "fallenangel_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "fallenangel_left";
                CharacterPath[charID].aniName.aniRight = "fallenangel_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_fallenangel_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_fallenangel_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_fallenangel_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "fallenangel_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_SKELETONKING)
        {
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "skeletonking_transform_left";
                CharacterPath[charID].aniName.aniRight = "skeletonking_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeletonking_transform_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_skeletonking_transform_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_skeletonking_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "skeletonking_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "skeletonking_left";
                CharacterPath[charID].aniName.aniRight = "skeletonking_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeletonking_speed");

                // Move Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_skeletonking_move");
                // Turn Effect Name
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_skeletonking_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "skeletonking_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_SUNWUKONG)
        {
            // Like the mechanical branch, this one changes only the animation, speed effect and
            // transition, leaving the move and turn effect names as they were.
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "sunwukong_transform_left";
                CharacterPath[charID].aniName.aniRight = "sunwukong_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_sunwukong_transform_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "sunwukong_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "sunwukong_left";
                CharacterPath[charID].aniName.aniRight = "sunwukong_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_sunwukong_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "sunwukong_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MONK)
        {
            // Also has no move or turn effect change. Characters not named in any branch only get
            // the counter increment.
            if (isTransform)
            {
                CharacterPath[charID].aniName.aniLeft = "monk_transform_left";
                CharacterPath[charID].aniName.aniRight = "monk_transform_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_monk_transform_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "monk_transform_on";
            }
            else
            {
                CharacterPath[charID].aniName.aniLeft = "monk_left";
                CharacterPath[charID].aniName.aniRight = "monk_right";
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_monk_speed");
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "monk_transform_off";
            }
        }
    }

    /// <summary>
    /// Unhides normal items whose reward getIsGetReward reports as received. Items are never hidden
    /// again here, so repeated calls only ever reveal more.
    /// </summary>
    public void updateHiddenItem()
    {
        // Normal Item
        foreach (KeyValuePair<ITEM_ID, ItemInfo> item in ItemPath)
        {
            // Only hidden items are checked, so the reward lookup is skipped for items that are
            // already visible.
            if(item.Value.isHidden)
            {
                if(getIsGetReward(item.Key))
                {
                    // Only a member of the stored value is changed and no dictionary entry is
                    // replaced, so this does not disturb the enumeration in progress.
                    ItemPath[item.Key].isHidden = false;
                }
            }
        }
    }

    /// <summary>
    /// Stages below 100 index _stageModeList directly, so the list needs an entry for each of them,
    /// and a negative stage makes the List indexer throw.
    /// </summary>
    public StageModeInfo getStageMode(int stage)
    {
        if(stage < 100)
        {
            return _stageModeList[stage];
        }
        else
        {
            // From stage 100 on, conditions repeat from the last entry of the list, which acts as
            // the endless stage template.
            StageModeInfo infiniteInfo = _stageModeList[_stageModeList.Count - 1];
            // Builds a new BATTLE stage each time. The character cycles through the first hundred
            // entries, so stage 237 uses entry 37's character with the last entry's conditions and
            // the fixed trailing values.
            return new StageModeInfo(100, MODE_STAGE_TYPE.BATTLE, _stageModeList[stage % 100].charID, infiniteInfo.condition1, infiniteInfo.condition2, 0.005f, 0.001f);
        }
    }

    /// <summary>
    /// Prepares the next battle-mode stage from the user's BattleScore, which serves as the stage
    /// index. In any other mode it changes nothing.
    /// </summary>
    public void updateStageMode()
    {
        if (Singleton<GameData>.Instance.SelectMode == MODE_ID.BATTLE)
        {
            Debug.Log("UPDATE STAGE MODE !!");

            // Stages of 100 or more get a synthesized BATTLE entry from getStageMode, so they
            // never take the TIME branch.
            StageModeInfo info = getStageMode(Singleton<UserData>.Instance.BattleScore);

            int condition = 0;
            // Every branch takes condition1 as the goal. Only TIME stages also read condition2, as
            // a start time in hundredths, so 3000 becomes 30.0.
            if (info.type == MODE_STAGE_TYPE.TIME)
            {
                condition = info.condition1;
                // timeModeStartTime is assigned before updateTimeMode is called, so that call sees
                // this stage's value.
                Singleton<GameData>.Instance.timeModeStartTime = info.condition2 / 100.0f;
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateTimeMode();
            }
            else if (info.type == MODE_STAGE_TYPE.BATTLE)
            {
                condition = info.condition1;
            }
            else
            {
                condition = info.condition1;
            }

            // Clear and win flags are reset for each new stage so a previous stage's result does
            // not carry over.
            Singleton<GameData>.Instance.isClearStage = false;
            Singleton<GameData>.Instance.stageModeType = info.type;
            Singleton<GameData>.Instance.isBattlePlayerWin = false;
            Singleton<GameData>.Instance.stageCondition = condition;
            // The same goal is written to both stageCondition and timeModeCount, whatever the
            // stage type.
            Singleton<GameData>.Instance.timeModeCount = condition;
        }
    }

    /// <summary>
    /// Same unhiding pass as updateHiddenItem, but for pet experience items checked with
    /// getIsGetPetExpReward.
    /// </summary>
    public void updatePetExpHiddenItem()
    {
        // Exp Item
        foreach (KeyValuePair<PET_EXP_ITEM_ID, ItemInfo> item in PetExpItemPath)
        {
            if (item.Value.isHidden)
            {
                if (getIsGetPetExpReward(item.Key))
                {
                    // Changes only the stored item's flag and replaces no entry, so the loop over
                    // PetExpItemPath is unaffected.
                    PetExpItemPath[item.Key].isHidden = false;
                }
            }
        }
    }

    /// <summary>
    /// Indexes past the end of _relayCharacterList get one fixed fallback entry. A negative index
    /// still passes the Count test and makes the List indexer throw.
    /// </summary>
    public RelayCharacterInfo getRelayCharacterInfo(int index)
    {
        if(_relayCharacterList.Count > index)
        {
            return _relayCharacterList[index];
        }
        else
        {
            // A new instance is built on each call, so callers may change the returned fallback
            // without affecting later calls.
            return new RelayCharacterInfo(101, CHAR_ID.CHAR_SWORDSMEN, 1, 0.05f, 0.0005f);
        }
    }

    /// <summary>
    /// The atlas is chosen by comparing the given character against enum thresholds from the
    /// highest down. The enum order must therefore keep ICEQUEEN before JESTER before CHAR_NON.
    /// Example: a character at or after JESTER but before CHAR_NON gets SkinButton3_Atlas.
    /// Characters before ICEQUEEN fall through to the first atlas. SkinButton4_Atlas starts past
    /// the last character (CHAR_NON), so no character of this build uses it yet.
    /// </summary>
    public string getSpecialButtonAtlasName(CHAR_ID charID)
    {
        // Characters below CHAR_ICEQUEEN match none of the tests below and keep this first atlas.
        BUTTON_ATLAS atlasID = BUTTON_ATLAS.FIRST;
        // The tests must run from the highest threshold down; checking ICEQUEEN first would put
        // every later character on the second atlas.
        if (charID >= CHAR_ID.CHAR_NON)
        {
            atlasID = BUTTON_ATLAS.FOURTH;
        }
        else if (charID >= CHAR_ID.CHAR_JESTER)
        {
            atlasID = BUTTON_ATLAS.THIRD;
        }
        else if (charID >= CHAR_ID.CHAR_ICEQUEEN)
        {
            atlasID = BUTTON_ATLAS.SECOND;
        }

        // The result is a path prefix plus the atlas name, for example "Atlas/SkinButton2_Atlas"
        // for a character from ICEQUEEN up to, but not including, JESTER.
        string atlasName = "Atlas/";

        if (atlasID == BUTTON_ATLAS.FIRST)
        {
            atlasName += "SkinButton_Atlas";
        }
        else if (atlasID == BUTTON_ATLAS.SECOND)
        {
            atlasName += "SkinButton2_Atlas";
        }
        else if (atlasID == BUTTON_ATLAS.THIRD)
        {
            atlasName += "SkinButton3_Atlas";
        }
        else
        {
            atlasName += "SkinButton4_Atlas";
        }

        // Adding another atlas needs a new threshold above and a new name branch here, since the
        // enum step and the name step are separate ladders.
        return atlasName;
    }

    /// <summary>
    /// Picks uniformly among characters that the user owns (dictionary value true), that are not
    /// already in randomCharacterList and that getIsInvisibleCharacter does not report. The pick is
    /// not added to randomCharacterList here.
    /// </summary>
    public CHAR_ID getRandomNextCharacter()
    {
        List<CHAR_ID> charList = new List<CHAR_ID>();

        foreach (KeyValuePair<CHAR_ID, bool> item in Singleton<UserData>.Instance.charDictionary)
        {
            // All three conditions must hold; an owned character already picked before, or one
            // reported invisible, is left out.
            if (item.Value 
                && !Singleton<UserData>.Instance.randomCharacterList.Contains(item.Key)
                && !Singleton<GameData>.Instance.getIsInvisibleCharacter(item.Key))
            {
                charList.Add(item.Key);
            }
        }

        // UnityEngine.Random.Range with int arguments excludes the upper bound, so the index runs
        // from 0 to Count - 1.
        int randomIndex = Random.Range(0, charList.Count);
        // Callers must ensure that at least one candidate remains; with none, Range(0, 0) returns
        // 0 and indexing the empty list throws.
        return charList[randomIndex];
    }

    public void completeCloseInterstitial()
    {
    }

    /// <summary>
    /// Maps a weekly reward character to a lowercase item name string.
    /// </summary>
    public string getWeeklyItemName(WEEKLY_REWARD_CHARACTER_TYPE characterType)
    {
        string itemName = string.Empty;
        // Each case assigns a fixed name and breaks; a type with no case leaves itemName as
        // string.Empty.
        switch (characterType)
        {
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GWANU:
                itemName = "guanyu";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_JANGBI:
                itemName = "zhangfei";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DIAOCHAN:
                itemName = "diaochan";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HERMES:
                itemName = "hermes";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ATHENA:
                itemName = "athena";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HADES:
                itemName = "hades";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_POSEIDON:
                itemName = "poseidon";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GRIMREAPER:
                itemName = "grimreaper";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GHOST:
                itemName = "ghost";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PUPPET:
                itemName = "puppet";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INVISIBLE:
                itemName = "invisible";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_WEATHERMASTER:
                itemName = "weathermaster";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_PSYCHOKINESIS:
                itemName = "psychokinesis";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ARCHER:
                itemName = "archer";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GYMNAST:
                itemName = "gymnast";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SWIMMER:
                itemName = "swimmer";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_MEDUSA:
                itemName = "medusa";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CENTAUR:
                itemName = "centaur";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ENT:
                itemName = "ent";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_SKATEBOARDER:
                itemName = "skateboarder";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CYCLIST:
                itemName = "cyclist";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_INLINE:
                itemName = "inline";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_GROOM:
                itemName = "groom";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_BRIDE:
                itemName = "bride";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_ORC:
                itemName = "orc";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TROLL:
                itemName = "troll";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_FAIRY:
                itemName = "fairy";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_TINWOODMAN:
                itemName = "tinwoodman";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_DOROTHY:
                itemName = "dorothy";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_COWARDLYLION:
                itemName = "cowardlylion";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_HOLMES:
                itemName = "holmes";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_LESTRADE:
                itemName = "lestrade";
                break;
            case WEEKLY_REWARD_CHARACTER_TYPE.CHAR_CLIENT:
                itemName = "client";
                break;
        }

        // Callers receive string.Empty for any unlisted type, so they should check for it before
        // building a resource name.
        return itemName;
    }
}
