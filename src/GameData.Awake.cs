/*
 * Builds the game's fixed tables and restores session state when the GameData singleton wakes. It
 * fills the price, item-cost, relay-character and stage lists from literal rows, runs the other
 * init helpers, and copies the player's saved selections and settings out of UserData. It then
 * hides characters and skins whose unlock checks fail and sets unlock flags for players whose
 * progress already qualifies. Last, it rolls over the day-based counters: access count, daily
 * missions, ad and video counts, daily completion and featured offers. Each rollover block writes
 * its values through SaveData.setData and raises one shared isSave flag, so the store is flushed
 * at most once, at the very end, with updateSaveData.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using LitJson;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Unity calls Awake once per component instance as it loads, before that instance's Start. The
    /// order inside matters: tables come first, then the init helpers, then the passes that index
    /// g_mapCharacterInfo, and last the date checks that end with the single save.
    /// </summary>
    void Awake()
    {
		Debug.Log("INIT GAME DATA");
		// _priceDic is the only collection built fresh here; the dictionaries and lists below are
		// written into as they already exist. Prices are plain ints keyed by INAPP_ID, and
		// INIT_MISSION carries the same value as GEM_01.
		_priceDic = new Dictionary<GameData.INAPP_ID, int>();
        _priceDic[INAPP_ID.GEM_01] = 2200;
        _priceDic[INAPP_ID.GEM_02] = 5500;
        _priceDic[INAPP_ID.GEM_03] = 11000;
        _priceDic[INAPP_ID.INIT_MISSION] = 2200;

        // Each GameItemInfo pairs a currency type with an amount. For example, ELEVATOR costs 200
        // in GOLD while ELEVATOR_HIGH costs 600 in GEM. Indexer assignment overwrites, so if a key
        // were repeated only the last row would count.
        _gameItemInfoDic[GAME_ITEM.ADD_GAUGE] = new GameItemInfo(GameData.MONEY_TYPE.GEM, 30);
        _gameItemInfoDic[GAME_ITEM.PET_EXP] = new GameItemInfo(GameData.MONEY_TYPE.GEM, 5);
        _gameItemInfoDic[GAME_ITEM.ELEVATOR] = new GameItemInfo(GameData.MONEY_TYPE.GOLD, 200);
        _gameItemInfoDic[GAME_ITEM.ELEVATOR_HIGH] = new GameItemInfo(GameData.MONEY_TYPE.GEM, 600);

        // Relay rows are appended in order with the first argument running from 1 to 100, so list
        // index i holds the row numbered i+1. The fourth argument falls by 0.01 per row, from 0.29
        // at row 1 to 0.20 at row 10. The fifth argument is 0.005 for these first ten rows.
        _relayCharacterList.Add(new RelayCharacterInfo(1, CHAR_ID.CHAR_SHERIFF, 0, 0.29f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(2, CHAR_ID.CHAR_PLUMBER, 0, 0.28f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(3, CHAR_ID.CHAR_SALESWOMAN, 0, 0.27f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(4, CHAR_ID.CHAR_MISCHIEVOUSBOY, 0, 0.26f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(5, CHAR_ID.CHAR_BOXER, 0, 0.25f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(6, CHAR_ID.CHAR_RAPPER, 0, 0.24f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(7, CHAR_ID.CHAR_TENNIS, 0, 0.23f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(8, CHAR_ID.CHAR_VAMPIRE, 0, 0.22f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(9, CHAR_ID.CHAR_VOLLEYBALL, 0, 0.21f, 0.005f));
        _relayCharacterList.Add(new RelayCharacterInfo(10, CHAR_ID.CHAR_MARATHONRUNNER, 0, 0.20f, 0.005f));
        // From row 11 the fourth argument steps by 0.005 instead, from 0.195 down to 0.15 at row
        // 20, and the fifth argument drops to 0.002.
        _relayCharacterList.Add(new RelayCharacterInfo(11, CHAR_ID.CHAR_KUNGFU, 0, 0.195f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(12, CHAR_ID.CHAR_SECRETAGENT, 0, 0.19f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(13, CHAR_ID.CHAR_MAGICIAN, 0, 0.185f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(14, CHAR_ID.CHAR_BALLERINA, 0, 0.18f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(15, CHAR_ID.CHAR_SPECIAL, 0, 0.175f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(16, CHAR_ID.CHAR_CONDUCTING, 0, 0.17f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(17, CHAR_ID.CHAR_RHYTHMIC, 0, 0.165f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(18, CHAR_ID.CHAR_LUMBERJACK, 0, 0.16f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(19, CHAR_ID.CHAR_MUAYTHAI, 0, 0.155f, 0.002f));
        _relayCharacterList.Add(new RelayCharacterInfo(20, CHAR_ID.CHAR_WINEMAKER, 0, 0.15f, 0.002f));
        // From row 21 the fourth argument steps by 0.002, from 0.148 down to 0.118 at row 36, and
        // the fifth argument drops to 0.001.
        _relayCharacterList.Add(new RelayCharacterInfo(21, CHAR_ID.CHAR_WELDER, 0, 0.148f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(22, CHAR_ID.CHAR_TOMBOY, 0, 0.146f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(23, CHAR_ID.CHAR_HULA, 0, 0.144f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(24, CHAR_ID.CHAR_FOOTBALL, 0, 0.142f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(25, CHAR_ID.CHAR_ENT, 0, 0.14f, 0.001f));

        // The blank lines between groups of five rows only group the code visually; the list
        // itself is one flat sequence in add order.
        _relayCharacterList.Add(new RelayCharacterInfo(26, CHAR_ID.CHAR_ICEHOCKEY, 0, 0.138f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(27, CHAR_ID.CHAR_RUNNER, 0, 0.136f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(28, CHAR_ID.CHAR_IDOL, 0, 0.134f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(29, CHAR_ID.CHAR_GUANYU, 0, 0.132f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(30, CHAR_ID.CHAR_ASSASSIN, 0, 0.13f, 0.001f));

        _relayCharacterList.Add(new RelayCharacterInfo(31, CHAR_ID.CHAR_XIAN, 0, 0.128f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(32, CHAR_ID.CHAR_HUNTER, 0, 0.126f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(33, CHAR_ID.CHAR_WIZARD, 0, 0.124f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(34, CHAR_ID.CHAR_WEATHERMASTER, 0, 0.122f, 0.001f));
        _relayCharacterList.Add(new RelayCharacterInfo(35, CHAR_ID.CHAR_SNOWMAN, 0, 0.12f, 0.001f));

        _relayCharacterList.Add(new RelayCharacterInfo(36, CHAR_ID.CHAR_ROCKER, 0, 0.118f, 0.001f));
        // From row 37 the fourth argument steps by 0.001, from 0.117 down to 0.054 at row 100, and
        // the fifth argument stays at 0.0005 to the end.
        _relayCharacterList.Add(new RelayCharacterInfo(37, CHAR_ID.CHAR_SAILOR, 0, 0.117f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(38, CHAR_ID.CHAR_SUNWUKONG, 0, 0.116f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(39, CHAR_ID.CHAR_VIKING, 0, 0.115f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(40, CHAR_ID.CHAR_YOGA, 0, 0.114f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(41, CHAR_ID.CHAR_BILLIONAIRE, 0, 0.113f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(42, CHAR_ID.CHAR_INVISIBLE, 0, 0.112f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(43, CHAR_ID.CHAR_SKELETON, 0, 0.111f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(44, CHAR_ID.CHAR_CAPOEIRA, 0, 0.110f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(45, CHAR_ID.CHAR_ARCHER, 0, 0.109f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(46, CHAR_ID.CHAR_ALIEN, 0, 0.108f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(47, CHAR_ID.CHAR_SURFER, 0, 0.107f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(48, CHAR_ID.CHAR_GRIMREAPER, 0, 0.106f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(49, CHAR_ID.CHAR_PAINTER, 0, 0.105f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(50, CHAR_ID.CHAR_BUNNY, 0, 0.104f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(51, CHAR_ID.CHAR_GHOST, 0, 0.103f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(52, CHAR_ID.CHAR_SWORDSMEN, 0, 0.102f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(53, CHAR_ID.CHAR_PUPPET, 0, 0.101f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(54, CHAR_ID.CHAR_MADSCIENTIST, 0, 0.10f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(55, CHAR_ID.CHAR_WEIGHTLIFTING, 0, 0.099f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(56, CHAR_ID.CHAR_PRINCESS, 0, 0.098f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(57, CHAR_ID.CHAR_KENDO, 0, 0.097f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(58, CHAR_ID.CHAR_MUMMY, 0, 0.096f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(59, CHAR_ID.CHAR_BODYBUILDER, 0, 0.095f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(60, CHAR_ID.CHAR_GYMNAST, 0, 0.094f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(61, CHAR_ID.CHAR_WITCH, 0, 0.093f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(62, CHAR_ID.CHAR_OFFICER, 0, 0.092f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(63, CHAR_ID.CHAR_SPACE, 0, 0.091f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(64, CHAR_ID.CHAR_NURSE, 0, 0.09f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(65, CHAR_ID.CHAR_SOLARDEITY, 0, 0.089f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(66, CHAR_ID.CHAR_TROUBADO, 0, 0.088f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(67, CHAR_ID.CHAR_ZOMBIE, 0, 0.087f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(68, CHAR_ID.CHAR_HERMES, 0, 0.086f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(69, CHAR_ID.CHAR_PHARAOH, 0, 0.085f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(70, CHAR_ID.CHAR_FRANKENSTEIN, 0, 0.084f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(71, CHAR_ID.CHAR_BGIRL, 0, 0.083f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(72, CHAR_ID.CHAR_DEVIL, 0, 0.082f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(73, CHAR_ID.CHAR_ZHANGFEI, 0, 0.081f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(74, CHAR_ID.CHAR_NUTCRACKER, 0, 0.080f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(75, CHAR_ID.CHAR_SPACECOP, 0, 0.079f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(76, CHAR_ID.CHAR_ANIMAL, 0, 0.078f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(77, CHAR_ID.CHAR_ESKIMO, 0, 0.077f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(78, CHAR_ID.CHAR_MEDUSA, 0, 0.076f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(79, CHAR_ID.CHAR_DIAOCHAN, 0, 0.075f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(80, CHAR_ID.CHAR_CUPID, 0, 0.074f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(81, CHAR_ID.CHAR_KNIGHT, 0, 0.073f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(82, CHAR_ID.CHAR_SANTA, 0, 0.072f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(83, CHAR_ID.CHAR_CYBORG, 0, 0.071f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(84, CHAR_ID.CHAR_STEWARDESS, 0, 0.070f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(85, CHAR_ID.CHAR_PROGAMER, 0, 0.069f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(86, CHAR_ID.CHAR_ATHENA, 0, 0.068f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(87, CHAR_ID.CHAR_FIREFIGHTER, 0, 0.067f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(88, CHAR_ID.CHAR_SWIMMER, 0, 0.066f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(89, CHAR_ID.CHAR_ZEUS, 0, 0.065f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(90, CHAR_ID.CHAR_CHINESEFAIRY, 0, 0.064f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(91, CHAR_ID.CHAR_GLADIATOR, 0, 0.063f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(92, CHAR_ID.CHAR_KARATE, 0, 0.062f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(93, CHAR_ID.CHAR_WRESTLERS, 0, 0.061f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(94, CHAR_ID.CHAR_SORCERER, 0, 0.060f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(95, CHAR_ID.CHAR_POSEIDON, 0, 0.059f, 0.0005f));

        _relayCharacterList.Add(new RelayCharacterInfo(96, CHAR_ID.CHAR_SWORDMAN, 0, 0.058f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(97, CHAR_ID.CHAR_PSYCHOKINESIS, 0, 0.057f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(98, CHAR_ID.CHAR_TAEKWONDO, 0, 0.056f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(99, CHAR_ID.CHAR_EXORCIST, 0, 0.055f, 0.0005f));
        _relayCharacterList.Add(new RelayCharacterInfo(100, CHAR_ID.CHAR_CENTAUR, 0, 0.054f, 0.0005f));

        // Stage rows run from 1 to 100 in order, all of type BATTLE, and each names one CHAR_ID.
        // The fourth argument cycles through 50, 100, 200 and 300 every four stages, so stage 5
        // returns to 50 and stage 8 is 300 again. The fifth argument starts at 0.2 and falls by
        // 0.005 per stage to 0.17 at stage 7.
        _stageModeList.Add(new StageModeInfo(1, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_BILLIONAIRE, 50, 0.2f, 0.05f, 0.005f));
        _stageModeList.Add(new StageModeInfo(2, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PIZZA, 100, 0.195f, 0.05f, 0.005f));
        _stageModeList.Add(new StageModeInfo(3, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MADSCIENTIST, 200, 0.19f, 0.05f, 0.005f));
        _stageModeList.Add(new StageModeInfo(4, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_BGIRL, 300, 0.185f, 0.05f, 0.005f));
        _stageModeList.Add(new StageModeInfo(5, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PAINTER, 50, 0.18f, 0.05f, 0.005f));
        // At stage 6 the last two arguments drop from 0.05 and 0.005 to 0.01 and 0.002. From stage
        // 8 the fifth argument falls by 0.002 per stage, reaching 0.122 at stage 31.
        _stageModeList.Add(new StageModeInfo(6, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FOOTBALL, 100, 0.175f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(7, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_GLADIATOR, 200, 0.17f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(8, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_KNIGHT, 300, 0.168f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(9, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_TROUBADO, 50, 0.166f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(10, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ALIEN, 100, 0.164f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(11, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_RHYTHMIC, 200, 0.162f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(12, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_HULA, 300, 0.16f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(13, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FIREFIGHTER, 50, 0.158f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(14, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_TOMBOY, 100, 0.156f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(15, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MUAYTHAI, 200, 0.154f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(16, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WOLFGIRL, 300, 0.152f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(17, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CUPID, 50, 0.150f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(18, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WIZARD, 100, 0.148f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(19, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SORCERER, 200, 0.146f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(20, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_JESTER, 300, 0.144f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(21, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SANTA, 50, 0.142f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(22, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SPACECOP, 100, 0.140f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(23, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SURFER, 200, 0.138f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(24, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SECRETAGENT, 300, 0.136f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(25, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FRANKENSTEIN, 50, 0.134f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(26, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_VOLLEYBALL, 100, 0.132f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(27, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ZOMBIE, 200, 0.130f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(28, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CAPOEIRA, 300, 0.128f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(29, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MUMMY, 50, 0.126f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(30, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ROCKER, 100, 0.124f, 0.01f, 0.002f));
        _stageModeList.Add(new StageModeInfo(31, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CHEF, 200, 0.122f, 0.01f, 0.002f));
        // At stage 32 the last two arguments drop again, to 0.005 and 0.001, and stay there
        // through stage 100. The fifth argument starts at 0.12 here and falls by 0.001 per stage
        // through stage 64, where it is 0.088.
        _stageModeList.Add(new StageModeInfo(32, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SKATING, 300, 0.12f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(33, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_NURSE, 50, 0.119f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(34, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MOUNTAINEER, 100, 0.118f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(35, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WRESTLERS, 200, 0.117f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(36, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_STEWARDESS, 300, 0.116f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(37, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CONDUCTING, 50, 0.115f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(38, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_LUMBERJACK, 100, 0.114f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(39, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_BODYBUILDER, 200, 0.113f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(40, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SNOWMAN, 300, 0.112f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(41, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_IDOL, 50, 0.111f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(42, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PHARAOH, 100, 0.110f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(43, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_YOGA, 200, 0.109f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(44, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MINER, 300, 0.108f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(45, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MISCHIEVOUSBOY, 50, 0.107f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(46, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WEIGHTLIFTING, 100, 0.106f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(47, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_RACINGDRIVER, 200, 0.105f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(48, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_KENDO, 300, 0.104f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(49, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_DEVIL, 50, 0.103f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(50, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SAILOR, 100, 0.102f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(51, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ICEHOCKEY, 200, 0.101f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(52, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PRIMITIVEMAN, 300, 0.100f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(53, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_VIKING, 50, 0.099f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(54, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_GUANYU, 100, 0.098f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(55, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ZHANGFEI, 200, 0.097f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(56, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_KARATE, 300, 0.096f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(57, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ESKIMO, 50, 0.095f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(58, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_XIAN, 100, 0.094f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(59, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_GRIMREAPER, 200, 0.093f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(60, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_GHOST, 300, 0.092f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(61, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PUPPET, 50, 0.091f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(62, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PROGAMER, 100, 0.090f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(63, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SOLARDEITY, 200, 0.089f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(64, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CHINESEFAIRY, 300, 0.088f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(65, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WELDER, 50, 0.097f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(66, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_OFFICER, 100, 0.086f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(67, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WINEMAKER, 200, 0.085f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(68, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MONK, 300, 0.084f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(69, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_DIAOCHAN, 50, 0.083f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(70, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WEREWOLF, 100, 0.082f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(71, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MECHANICAL, 200, 0.081f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(72, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_INVISIBLE, 300, 0.080f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(73, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_WEATHERMASTER, 50, 0.079f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(74, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PSYCHOKINESIS, 100, 0.078f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(75, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_EXORCIST, 200, 0.077f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(76, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_HERMES, 300, 0.076f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(77, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ATHENA, 50, 0.075f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(78, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_HADES, 100, 0.074f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(79, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_POSEIDON, 200, 0.073f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(80, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FORTUNETELLER, 300, 0.072f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(81, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_MEDUSA, 50, 0.071f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(82, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CENTAUR, 100, 0.070f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(83, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ENT, 200, 0.069f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(84, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_JOUSTER, 300, 0.068f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(85, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ARCHER, 50, 0.067f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(86, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_GYMNAST, 100, 0.066f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(87, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SWIMMER, 200, 0.065f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(88, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_PILOT, 300, 0.064f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(89, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SCULPTOR, 50, 0.063f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(90, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SWORDSMEN, 100, 0.062f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(91, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_BASKETBALL, 200, 0.061f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(92, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_SKATEBOARDER, 300, 0.060f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(93, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_CYCLIST, 50, 0.059f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(94, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_INLINE, 100, 0.058f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(95, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_DRAGONRIDER, 200, 0.057f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(96, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_BLACKSMITH, 300, 0.056f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(97, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FAIRY, 50, 0.055f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(98, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_TROLL, 100, 0.054f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(99, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_ORC, 200, 0.053f, 0.005f, 0.001f));
        _stageModeList.Add(new StageModeInfo(100, MODE_STAGE_TYPE.BATTLE, CHAR_ID.CHAR_FALLENANGEL, 300, 0.052f, 0.005f, 0.001f));

        // The steps below index g_mapCharacterInfo and g_mapMissionInfo directly, so these init
        // calls must stay ahead of them.
        _initCharacterAndroid();
        _initItem();
        _initPetExpItem();
		_initPet();
        _initMap();
        _initMission();

        // Assigning a new list replaces anything already stored under CHAR_TOTAL. After this line
        // the key holds exactly the one MissionInfo added next.
        g_mapMissionInfo[MISSION_TYPE.CHAR_TOTAL] = new List<MissionInfo>();
        g_mapMissionInfo[MISSION_TYPE.CHAR_TOTAL].Add(new MissionInfo(0, 3000, 3000, 30, MODE_ID.NORMAL));

        // Copies each saved skin choice onto its character's info. The ContainsKey check skips
        // saved keys that have no entry in g_mapCharacterInfo instead of indexing them. Characters
        // with no saved choice keep whatever selectedSkinIndex they already had. The saved index
        // is copied as it is, without being compared to the length of the character's skinList.
        foreach (KeyValuePair<GameData.CHAR_ID, int> charSkinSelect in Singleton<UserData>.Instance.charSkinSelectDictionary)
        {
            if (g_mapCharacterInfo.ContainsKey(charSkinSelect.Key))
            {
                g_mapCharacterInfo[charSkinSelect.Key].selectedSkinIndex = charSkinSelect.Value;
            }
        }

		// The popup and play flags start from fixed values on every launch and are not read from
		// saved data.
		isActiveConnectPopup = false;
        isActiveWeeklySelectPopup = false;
        // The character, pet, map and mode selections are taken from UserData, so the player
        // resumes with the choices stored there.
        g_SelectCharacter = Singleton<UserData>.Instance.selectedCharID;
		g_SelectPet = Singleton<UserData>.Instance.selectedPetID;
        g_SelectMap = Singleton<UserData>.Instance.selectedMapID;
        g_SelectMode = Singleton<UserData>.Instance.selectedModeID;
        g_UIScene = UI_SCENE.UI_START;
        g_bChangeUI = true;
        g_bFiled = false;
        g_fGuage = 0.5f;
        g_bGamePlay = false;

        // These four settings are copied as bool values. A later change in UserData does not show
        // up in these fields until it is copied again.
        g_bVibration = Singleton<UserData>.Instance.bVibration;
        g_bSound = Singleton<UserData>.Instance.bSound;
        g_bMusic = Singleton<UserData>.Instance.bMusic;
        g_bSwap = Singleton<UserData>.Instance.bSwap;

        g_bPause = false;

        // The ad count, limit and percent reset on every launch and are not read from UserData.
        // This differs from the adColony and video counts further down, which are stored and reset
        // only when the day changes.
        g_nUnityAdsCount = 0;
        g_nUnityAdsMax = 2;
        g_nUnityAdsPercent = 50;

        // The game and video counters also restart at zero each launch.
        g_nGameCount = 0;
        g_nVideoCount = 0;

        // All four timers start from Time.time, the seconds since the app started, so any interval
        // later measured against them counts from this Awake. _minTimeRevive starts at zero.
        _startTime = Time.time;
        _startTimeUnityAds = Time.time;
        _startTimeVideoAds = Time.time;
        _startTimeRevive = Time.time;
        _minTimeRevive = 0f;

        _isActiveReviewPopup = false;

        //// 언어 설정해주기.
        Singleton<LanguageMgr>.Instance.AppLanguageType("en");
        // LanguageText is called after the language type is set, so it runs with "en" in place.
        Singleton<LanguageMgr>.Instance.LanguageText();

        //하드모드 기존 유저 해금
        if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE_HARD]
            && Singleton<UserData>.Instance.BestScore >= MODE_HARD_UNLOCK_COUNT)
        {
            // Unlike the flags set through updateIconNew further down, this one is written
            // straight into iconDictionary, and on its own it does not raise isSave. Example: with
            // the flag false and BestScore equal to MODE_HARD_UNLOCK_COUNT, the >= test passes and
            // the flag becomes true. If the flag is already true, the && test stops at the first
            // check and BestScore is not read.
            Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE_HARD] = true;
        }

        //맵 해금 캐릭터
        List<CHAR_ID> unlockMapCharList = new List<CHAR_ID>();
        // Every character added here goes through getIsUnlockCharacter in the pass below, whatever
        // the player's map ownership. A listed character is deactivated only when that check
        // fails.
        unlockMapCharList.Add(CHAR_ID.CHAR_RANDOM);
        unlockMapCharList.Add(CHAR_ID.CHAR_WEREWOLF);
        unlockMapCharList.Add(CHAR_ID.CHAR_MECHANICAL);
        unlockMapCharList.Add(CHAR_ID.CHAR_DRAGONRIDER);
        unlockMapCharList.Add(CHAR_ID.CHAR_MAGICALGIRL);
        unlockMapCharList.Add(CHAR_ID.CHAR_PROGAMER);
        unlockMapCharList.Add(CHAR_ID.CHAR_GUANYU);
        unlockMapCharList.Add(CHAR_ID.CHAR_ZHANGFEI);
        unlockMapCharList.Add(CHAR_ID.CHAR_DIAOCHAN);
        unlockMapCharList.Add(CHAR_ID.CHAR_HERMES);
        unlockMapCharList.Add(CHAR_ID.CHAR_ATHENA);
        unlockMapCharList.Add(CHAR_ID.CHAR_HADES);
        unlockMapCharList.Add(CHAR_ID.CHAR_POSEIDON);
        unlockMapCharList.Add(CHAR_ID.CHAR_GRIMREAPER);
        unlockMapCharList.Add(CHAR_ID.CHAR_GHOST);
        unlockMapCharList.Add(CHAR_ID.CHAR_PUPPET);
        unlockMapCharList.Add(CHAR_ID.CHAR_INVISIBLE);
        unlockMapCharList.Add(CHAR_ID.CHAR_WEATHERMASTER);
        unlockMapCharList.Add(CHAR_ID.CHAR_PSYCHOKINESIS);
        unlockMapCharList.Add(CHAR_ID.CHAR_ARCHER);
        unlockMapCharList.Add(CHAR_ID.CHAR_GYMNAST);
        unlockMapCharList.Add(CHAR_ID.CHAR_SWIMMER);
        unlockMapCharList.Add(CHAR_ID.CHAR_MEDUSA);
        unlockMapCharList.Add(CHAR_ID.CHAR_CENTAUR);
        unlockMapCharList.Add(CHAR_ID.CHAR_ENT);
        unlockMapCharList.Add(CHAR_ID.CHAR_MARATHONRUNNER);
        unlockMapCharList.Add(CHAR_ID.CHAR_ASSASSIN);
        unlockMapCharList.Add(CHAR_ID.CHAR_SKATEBOARDER);
        unlockMapCharList.Add(CHAR_ID.CHAR_CYCLIST);
        unlockMapCharList.Add(CHAR_ID.CHAR_INLINE);
        unlockMapCharList.Add(CHAR_ID.CHAR_RANDOMCHARACTER);
        unlockMapCharList.Add(CHAR_ID.CHAR_FISHERMAN);
        unlockMapCharList.Add(CHAR_ID.CHAR_SOCCER);
        unlockMapCharList.Add(CHAR_ID.CHAR_ELEMENTALIST);
        unlockMapCharList.Add(CHAR_ID.CHAR_ICEQUEEN);
        unlockMapCharList.Add(CHAR_ID.CHAR_FIGHTER);
        unlockMapCharList.Add(CHAR_ID.CHAR_JUGGLER);
        unlockMapCharList.Add(CHAR_ID.CHAR_DOKKAEBI);
        unlockMapCharList.Add(CHAR_ID.CHAR_FLORIST);
        unlockMapCharList.Add(CHAR_ID.CHAR_CATCHER);
        unlockMapCharList.Add(CHAR_ID.CHAR_GROOM);
        unlockMapCharList.Add(CHAR_ID.CHAR_BRIDE);
        unlockMapCharList.Add(CHAR_ID.CHAR_ORC);
        unlockMapCharList.Add(CHAR_ID.CHAR_TROLL);
        unlockMapCharList.Add(CHAR_ID.CHAR_FAIRY);
        unlockMapCharList.Add(CHAR_ID.CHAR_KID);
        unlockMapCharList.Add(CHAR_ID.CHAR_TINWOODMAN);
        unlockMapCharList.Add(CHAR_ID.CHAR_DOROTHY);
        unlockMapCharList.Add(CHAR_ID.CHAR_COWARDLYLION);
        unlockMapCharList.Add(CHAR_ID.CHAR_HOLMES);
        unlockMapCharList.Add(CHAR_ID.CHAR_LESTRADE);
        unlockMapCharList.Add(CHAR_ID.CHAR_CLIENT);

        // The rows from CHAR_REDDRAGON on belong to the same unconditional set. They are added
        // before the map-dependent characters.
        unlockMapCharList.Add(CHAR_ID.CHAR_REDDRAGON);
        unlockMapCharList.Add(CHAR_ID.CHAR_BLUEDRAGON);
        unlockMapCharList.Add(CHAR_ID.CHAR_FALLENANGEL);
        unlockMapCharList.Add(CHAR_ID.CHAR_MOUNTAINDRAGON);
        unlockMapCharList.Add(CHAR_ID.CHAR_SKELETONKING);
        unlockMapCharList.Add(CHAR_ID.CHAR_FLOWERDRAGON);

        //맵 해금 캐릭터
        if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MAP_CHARACTER])
        {
            //정글
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_JUNGLE])
            {
                // Map characters are added only while UNLOCK_MAP_CHARACTER is still false. For
                // each map whose mapDictionary value is false, that map's characters join the list
                // and are checked below. Once a map's value is true, its characters stay out of
                // the list, so the pass never deactivates them. Each block reads mapDictionary by
                // indexer, so all seven map keys must be present.
                unlockMapCharList.Add(CHAR_ID.CHAR_HUNTER);
                unlockMapCharList.Add(CHAR_ID.CHAR_WOLFGIRL);
                unlockMapCharList.Add(CHAR_ID.CHAR_SORCERER);
            }

            //우주
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_SPACECITY])
            {
                unlockMapCharList.Add(CHAR_ID.CHAR_SPACECOP);
                unlockMapCharList.Add(CHAR_ID.CHAR_ALIEN);
                unlockMapCharList.Add(CHAR_ID.CHAR_CYBORG);
            }

            //타워
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_TOWER])
            {
                unlockMapCharList.Add(CHAR_ID.CHAR_WIZARD);
                unlockMapCharList.Add(CHAR_ID.CHAR_KNIGHT);
                unlockMapCharList.Add(CHAR_ID.CHAR_PRINCESS);
            }

            //숲
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_TREE])
            {
                unlockMapCharList.Add(CHAR_ID.CHAR_SWORDMAN);
                unlockMapCharList.Add(CHAR_ID.CHAR_TROUBADO);
                unlockMapCharList.Add(CHAR_ID.CHAR_WITCH);
            }

            //과자
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_CANDY])
            {
                unlockMapCharList.Add(CHAR_ID.CHAR_SANTA);
                unlockMapCharList.Add(CHAR_ID.CHAR_CUPID);
                unlockMapCharList.Add(CHAR_ID.CHAR_TOMBOY);
            }

            //무덤
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_CEMETERY])
            {
                // The cemetery and China blocks add two characters each, while the other five maps
                // add three.
                unlockMapCharList.Add(CHAR_ID.CHAR_ZOMBIE);
                unlockMapCharList.Add(CHAR_ID.CHAR_MUMMY);
            }

            //중국
            if (!Singleton<UserData>.Instance.mapDictionary[MAP_ID.MAP_CHINA])
            {
                unlockMapCharList.Add(CHAR_ID.CHAR_CHINESEFAIRY);
                unlockMapCharList.Add(CHAR_ID.CHAR_XIAN);
            }
        }

        //락 or 숨기 처리
        for(int i=0; i < unlockMapCharList.Count; ++i)
        {
            // The pass only ever clears isActive. A character whose check passes keeps the flag it
            // already had, so this loop cannot re-enable one hidden earlier. Every listed ID is
            // indexed without a ContainsKey guard, unlike the skin restore above, so each must be
            // a key in g_mapCharacterInfo. A duplicate ID would simply be checked twice.
            if (!getIsUnlockCharacter(unlockMapCharList[i]))
            {
                g_mapCharacterInfo[unlockMapCharList[i]].isActive = false;
            }
        }

        //스킨 락 or 숨기 처리
        Dictionary<CHAR_ID, int> unlockMapCharSkinDic = new Dictionary<CHAR_ID, int>();
        // Maps a character to the one skin index that getIsUnlockSkin gates. Because this is a
        // dictionary keyed by character, it can hold only one gated skin per character. For
        // example, if the BOXER check fails, that character's skinList[3] is marked inactive, so
        // its skinList needs at least four entries; PIZZA needs at least three.
        unlockMapCharSkinDic[CHAR_ID.CHAR_BOXER] = 3;
        unlockMapCharSkinDic[CHAR_ID.CHAR_PIZZA] = 2;

        foreach (KeyValuePair<GameData.CHAR_ID, int> entry in unlockMapCharSkinDic)
        {
            if (!getIsUnlockSkin(entry.Key, entry.Value))
            {
                g_mapCharacterInfo[entry.Key].skinList[entry.Value].isActive = false;
            }
        }

        updateHiddenItem();

        // When UNLOCK_MODE is false, these eight characters are hidden outright, with no
        // per-character unlock check. When it is true, the three later mode flags are forced on
        // for players who already have the mode. Those flags are written straight into
        // iconDictionary, like the hard-mode flag, and they do not raise isSave.
        if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE])
        {
            g_mapCharacterInfo[CHAR_ID.CHAR_FOOTBALL].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_MUAYTHAI].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_RHYTHMIC].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_SURFER].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_VOLLEYBALL].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN].isActive = false;
            g_mapCharacterInfo[CHAR_ID.CHAR_OFFICER].isActive = false;
        }
        else
        {
            //기존 유저들 기존 캐릭 해금 체크.
            //단계2
            Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE_WAVE] = true;
            //단계3
            Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE_THIEF] = true;
            //단계4
            Singleton<UserData>.Instance.iconDictionary[ICON_ID.UNLOCK_MODE_VOLT] = true;
        }

        // day drives the daily resets below. updateDate comes from getNowWeeklyMissionDay and is
        // compared only with updateAccessDate for the access count. Several tests below use <, so
        // these values must be integers that grow with time for a new day to be detected.
        int day = getNowDay();
        int updateDate = getNowWeeklyMissionDay();

        // isSave records whether any block below staged values through setData. This lets
        // updateSaveData run once, after all of the blocks.
        bool isSave = false;
        if (updateDate != Singleton<UserData>.Instance.updateAccessDate)
        {
            //접속일자 +1
            if(!Singleton<UserData>.Instance.iconDictionary[ICON_ID.IS_SHOW_EXIT_PROMOTION]
                && Singleton<UserData>.Instance.accessDate >= 1)
            {
                // The promotion flag is raised only from the second counted access on, because
                // accessDate is tested before it is incremented. If accessDate is 0, it simply
                // becomes 1. On the next change of updateDate it is 1, so the flag is set and the
                // count becomes 2. The test is != rather than <, so any change in updateDate, even
                // backwards, counts as a new access.
                Singleton<UserData>.Instance.updateIconNew(ICON_ID.IS_SHOW_EXIT_PROMOTION, true);
            }
            Singleton<UserData>.Instance.accessDate += 1;
            Singleton<UserData>.Instance.updateAccessDate = updateDate;
            // Both values are passed to setData as strings, and isSave is set so the final flush
            // keeps them.
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ACCESS_DATE, Singleton<UserData>.Instance.accessDate.ToString());
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.UPDATE_ACCESS_DATE, Singleton<UserData>.Instance.updateAccessDate.ToString());
            isSave = true;
        }

        //투데이 퀘스트 초기화
        if (Singleton<UserData>.Instance.dailyMissionDataList.Count == 0)
        {
            // An empty list means there are no daily missions to keep, so a fresh set is built for
            // today whatever the other flags say.
            initDailyMission(day);
        }
        else
        {
            //첫 업데이트때만 초기화 처리해준다.
            if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.IS_UPDATE_DAILY_MISSION])
            {
                // This branch runs only once, because the IS_UPDATE_DAILY_MISSION flag set below
                // sends every later launch to the else branch. On that one pass, the existing
                // missions are replaced only if their reward was already claimed; unclaimed
                // missions are kept.
                if (Singleton<UserData>.Instance.isGetDailyMissionReward)
                {
                    initDailyMission(day);
                }
                Singleton<UserData>.Instance.updateIconNew(ICON_ID.IS_UPDATE_DAILY_MISSION, true);
            }
            else
            {
                // On later launches, missions are rebuilt only when both tests hold: the stored
                // completion day differs from today and the reward has been claimed. For example,
                // if the reward was claimed and missionDailyCompleteDate equals today, the list
                // stays as it is until the day changes. None of the mission branches sets isSave.
                if (Singleton<UserData>.Instance.missionDailyCompleteDate != day
                    && Singleton<UserData>.Instance.isGetDailyMissionReward)
                {
                    initDailyMission(day);
                }
            }
        }

        //애드 콜로니 감소
        if (day != Singleton<UserData>.Instance.adColonyUpdateDate)
        {
            // Resets the daily adColony show count whenever the stored day differs from today.
            // Because the comparison is !=, a date that moves backwards also resets it. The count
            // and the new day are both staged for saving.
            Singleton<UserData>.Instance.adColonyShowCount = 0;
            Singleton<UserData>.Instance.adColonyUpdateDate = day;
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ADCOLONY_SHOW_COUNT, Singleton<UserData>.Instance.adColonyShowCount.ToString());
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ADCOLONY_UPDATE_DATE, Singleton<UserData>.Instance.adColonyUpdateDate.ToString());
            isSave = true;
        }

        //순영상 감소
        if (day != Singleton<UserData>.Instance.videoUpdateDate)
        {
            // Uses the same != reset for the video count. It keeps its own stored day, so it rolls
            // over independently of the adColony count.
            Singleton<UserData>.Instance.showVideoCount = 0;
            Singleton<UserData>.Instance.videoUpdateDate = day;

            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SHOW_VIDEO_COUNT, Singleton<UserData>.Instance.showVideoCount.ToString());
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VIDEO_UPDATE_DATE, Singleton<UserData>.Instance.videoUpdateDate.ToString());
            isSave = true;
        }

        //데일리
        Singleton<GameData>.Instance.isActiveMission = true;

        // The outer test needs a completed daily from an earlier day, and the inner test also
        // needs dailyMissionDate to be earlier than today. Example: with isDailyComplete true,
        // dailyCompleteDate 5, dailyMissionDate 5 and day 6, both tests pass. isDailyComplete then
        // becomes false, dailyCount becomes 0 and dailyMissionDate becomes 6. Those three values
        // are staged, and PVP_NEW is flagged. On a second launch the same day, isDailyComplete is
        // already false, so the block is skipped until it becomes true again.
        if (Singleton<UserData>.Instance.dailyCompleteDate < day 
            && Singleton<UserData>.Instance.isDailyComplete)
        {
            if (Singleton<UserData>.Instance.isDailyComplete
                && Singleton<UserData>.Instance.isDailyComplete)
            {
                if (Singleton<UserData>.Instance.dailyMissionDate < day)
                {
                    Singleton<UserData>.Instance.isDailyComplete = false;
                    Singleton<UserData>.Instance.dailyCount = 0;
                    Singleton<UserData>.Instance.dailyMissionDate = day;

                    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_DAILY_COMPLETE, Singleton<UserData>.Instance.isDailyComplete.ToString());
                    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DAILY_COUNT, Singleton<UserData>.Instance.dailyCount.ToString());
                    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DAILY_MISSION_DATE, Singleton<UserData>.Instance.dailyMissionDate.ToString());
                    isSave = true;

                    // PVP_NEW is raised only when the reset above actually happens, not on every
                    // new day.
                    Singleton<UserData>.Instance.updateIconNew(ICON_ID.PVP_NEW, true);
                }
            }
        }

        if (Singleton<UserData>.Instance.featuredDate < day)
        {
            // featuredDate only moves forward because of the < test. It is updated before
            // updateInitIsShowFeatured is called, so that call runs at most once per new day.
            Singleton<UserData>.Instance.featuredDate = day;
            Singleton<UserData>.Instance.updateInitIsShowFeatured();
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.FEATURED_DATE, Singleton<UserData>.Instance.featuredDate.ToString());
            isSave = true;
        }

        if(isSave)
        {
            // This one flush covers every block above that called setData. If no rollover
            // happened, it is skipped. The updateIconNew calls and the directly written icon flags
            // do not set isSave themselves.
            Singleton<SaveData>.Instance.updateSaveData();
        }
    }
}
