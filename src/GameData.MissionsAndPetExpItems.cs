/*
 * Fills two of the GameData singleton's lookup tables with fixed data: mission tiers grouped by
 * MISSION_TYPE, and pet experience items keyed by PET_EXP_ITEM_ID. Each private init method builds
 * its own dictionary from scratch, and neither reads the other's table. Every entry is a literal,
 * so changing a mission threshold or an item name means editing the matching line here. Within
 * each method, an entry must be stored under its key before any later line reads it back through
 * the indexer.
 */
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> {
    /// <summary>
    /// Builds g_mapMissionInfo as four lists: BEST with 15 entries, TOTAL with 30, PVP_WIN with 15
    /// and MODE with 15. Within every list the first MissionInfo argument counts up from 1 and
    /// equals the entry's position plus one, so an entry's list index is that number minus one. The
    /// fourth argument rises in steps of 10 further down each list. The fifth argument is
    /// MODE_ID.NORMAL everywhere except in the MODE list.
    /// </summary>
    private void _initMission() {
        // A new dictionary is assigned rather than the old one being cleared. Calling this again
        // therefore drops every list that was there before, and any reference held to the previous
        // dictionary still sees the old data.
        g_mapMissionInfo = new Dictionary<MISSION_TYPE, List<MissionInfo>> ();
		// Each list is created and stored before its Add calls, because g_mapMissionInfo
		// [MISSION_TYPE.BEST] reads through the dictionary indexer and would throw
		// KeyNotFoundException if the key had not been set. In this list the third argument is the
		// constant 3 for every entry. The second argument grows by 50 from 100 up to 600, then by
		// 100 up to 1000.
		g_mapMissionInfo [MISSION_TYPE.BEST] = new List<MissionInfo> (); //최고기록
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (1, 100, 3, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (2, 150, 3, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (3, 200, 3, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (4, 250, 3, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (5, 300, 3, 50, MODE_ID.NORMAL));
		// The fourth argument steps from 50 to 60 at entry 6 and to 70 at entry 11, so the fifteen
		// entries fall into three bands of five.
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (6, 350, 3, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (7, 400, 3, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (8, 450, 3, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (9, 500, 3, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (10, 550, 3, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (11, 600, 3, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (12, 700, 3, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (13, 800, 3, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (14, 900, 3, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.BEST].Add (new MissionInfo (15, 1000, 3, 70, MODE_ID.NORMAL));

		// In this list the second and third arguments are always equal, and both climb unevenly
		// from 500 to 93000 across 30 entries. The fourth argument moves up by 10 roughly every
		// five entries: 50 for entries 1 to 5, 60 for 6 to 11, 70 for 12 to 16, 80 for 17 to 21,
		// 90 for 22 to 26 and 100 for 27 to 30.
		g_mapMissionInfo [MISSION_TYPE.TOTAL] = new List<MissionInfo> (); //토탈기록
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (1, 500, 500, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (2, 1000, 1000, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (3, 1500, 1500, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (4, 2500, 2500, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (5, 3500, 3500, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (6, 4500, 4500, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (7, 6000, 6000, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (8, 7500, 7500, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (9, 9500, 9500, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (10, 11000, 11000, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (11, 13000, 13000, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (12, 16000, 16000, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (13, 18000, 18000, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (14, 21000, 21000, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (15, 24000, 24000, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (16, 27000, 27000, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (17, 31000, 31000, 80, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (18, 34000, 34000, 80, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (19, 38000, 38000, 80, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (20, 42000, 42000, 80, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (21, 46000, 46000, 80, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (22, 51000, 51000, 90, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (23, 55000, 55000, 90, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (24, 60000, 60000, 90, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (25, 65000, 65000, 90, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (26, 71000, 71000, 90, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (27, 76000, 76000, 100, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (28, 82000, 82000, 100, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (29, 87000, 87000, 100, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.TOTAL].Add (new MissionInfo (30, 93000, 93000, 100, MODE_ID.NORMAL));

		// The second and third arguments match here as well and follow ten times the triangular
		// number of the first argument, 10 * n * (n + 1) / 2. For n = 4 that gives 10 * 4 * 5 / 2
		// = 100, and for n = 15 it gives 1200. The fourth argument runs in bands of 50, 60 and 70,
		// five entries each.
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN] = new List<MissionInfo> (); //승수기록
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (1, 10, 10, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (2, 30, 30, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (3, 60, 60, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (4, 100, 100, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (5, 150, 150, 50, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (6, 210, 210, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (7, 280, 280, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (8, 360, 360, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (9, 450, 450, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (10, 550, 550, 60, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (11, 660, 660, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (12, 780, 780, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (13, 910, 910, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (14, 1050, 1050, 70, MODE_ID.NORMAL));
		g_mapMissionInfo [MISSION_TYPE.PVP_WIN].Add (new MissionInfo (15, 1200, 1200, 70, MODE_ID.NORMAL));

		// Only this list uses modes other than NORMAL. The fifth argument cycles TIME_ATTACK,
		// WAVE, MEGAVOLT, so entry n uses TIME_ATTACK when n mod 3 is 1, WAVE when it is 2 and
		// MEGAVOLT when it is 0. Each group of three shares one fourth-argument value, rising from
		// 40 to 80 by 10, and the third argument is 3 throughout.
		g_mapMissionInfo [MISSION_TYPE.MODE] = new List<MissionInfo> (); //모드
		// Across the TIME_ATTACK entries (1, 4, 7, 10, 13) the second argument falls by 200, from
		// 3000 to 2200. The WAVE entries rise by 100 from 100 to 500, and the MEGAVOLT entries
		// rise by 50 from 150 to 350. The direction of change therefore depends on the mode, not
		// on the position in the list.
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (1, 3000, 3, 40, MODE_ID.TIME_ATTACK));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (2, 100, 3, 40, MODE_ID.WAVE));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (3, 150, 3, 40, MODE_ID.MEGAVOLT));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (4, 2800, 3, 50, MODE_ID.TIME_ATTACK));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (5, 200, 3, 50, MODE_ID.WAVE));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (6, 200, 3, 50, MODE_ID.MEGAVOLT));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (7, 2600, 3, 60, MODE_ID.TIME_ATTACK));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (8, 300, 3, 60, MODE_ID.WAVE));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (9, 250, 3, 60, MODE_ID.MEGAVOLT));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (10, 2400, 3, 70, MODE_ID.TIME_ATTACK));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (11, 400, 3, 70, MODE_ID.WAVE));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (12, 300, 3, 70, MODE_ID.MEGAVOLT));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (13, 2200, 3, 80, MODE_ID.TIME_ATTACK));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (14, 500, 3, 80, MODE_ID.WAVE));
		g_mapMissionInfo [MISSION_TYPE.MODE].Add (new MissionInfo (15, 350, 3, 80, MODE_ID.MEGAVOLT));
    }

    /// <summary>
    /// Builds g_mapPetExpItemInfo with ten ItemInfo entries, from DINOSAUREGG to MASK. Each entry
    /// is created with a lowercase string, a bool and an int, then given two twelve-string arrays:
    /// one through setNameText and one through setLockNameText. Only BASEBALLS and BOUQUET are
    /// built with true and 3; every other item gets false and 0.
    /// </summary>
    private void _initPetExpItem() {
        // As with the mission table, a fresh dictionary replaces any earlier one. The indexer set
        // used below would overwrite rather than throw if a key were assigned twice.
        g_mapPetExpItemInfo = new Dictionary<PET_EXP_ITEM_ID, ItemInfo>();
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.DINOSAUREGG] = new ItemInfo("dinosauregg", false, 0);
		// The setter calls reach the item by looking up the key just stored, so they must stay
		// after the assignment above or the lookup throws. Every array in this method holds twelve
		// strings in one shared order. Here that order begins with Korean, Japanese, Simplified
		// Chinese and Traditional Chinese, followed by two identical English strings.
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.DINOSAUREGG].setNameText(new string[]{"원시인의 공룡알","原始人, 恐竜の卵","原始人, 恐龙蛋","洞穴人, 恐龍蛋","Caveman, Dinosaur egg","Caveman, Dinosaur egg","Homem das cavernas, Oeuf de dinosaure","Homme des cavernes, Uovo di dinosauro","Пещерный человек, Динозавр яйцо","Cavernicolo,  Dinosaurier-Ei","Höhlenmensch, Huevo de dinosaurio","Cavernícola, Ovo de dinossauro" });
		// For items built with false and 0, the lock-name array is an exact copy of the name
		// array, so both texts are identical for this item.
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.DINOSAUREGG].setLockNameText(new string[]{"원시인의 공룡알","原始人, 恐竜の卵","原始人, 恐龙蛋","洞穴人, 恐龍蛋","Caveman, Dinosaur egg","Caveman, Dinosaur egg","Homem das cavernas, Oeuf de dinosaure","Homme des cavernes, Uovo di dinosauro","Пещерный человек, Динозавр яйцо","Cavernicolo,  Dinosaurier-Ei","Höhlenmensch, Huevo de dinosaurio","Cavernícola, Ovo de dinossauro" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SLED] = new ItemInfo("sled", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SLED].setNameText(new string[]{"산타클로스의 썰매","サンタクロース, そり","圣诞老人, 雪橇","聖誕老人, 雪橇","Santa Claus, Sled","Santa Claus, Sled","Père Noël, Traîneau","Babbo natale, Slitta","Санта-Клаус, Сани","Weihnachtsmann, Schlitten","Santa Claus, Trineo","Papai Noel, Trenó" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SLED].setLockNameText(new string[]{"산타클로스의 썰매","サンタクロース, そり","圣诞老人, 雪橇","聖誕老人, 雪橇","Santa Claus, Sled","Santa Claus, Sled","Père Noël, Traîneau","Babbo natale, Slitta","Санта-Клаус, Сани","Weihnachtsmann, Schlitten","Santa Claus, Trineo","Papai Noel, Trenó" });
        // BASEBALLS is one of only two items built with true and 3 instead of false and 0.
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BASEBALLS] = new ItemInfo("baseballs", true, 3);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BASEBALLS].setNameText(new string[]{"포수의 싸인볼","捕手, 野球のボール","捕手, 棒球球","捕手, 棒球球","Catcher, Baseballs","Catcher, Baseballs","Receveur, Balle de baseball","Ricevitore, Palla da baseball","Кэтчер, Бейсбольный мяч","Catcher, Baseball","Receptor, Pelota de béisbol","Receptor, Bola de beisebol" });
		// Unlike the items built with false and 0, the lock-name text here differs from the name.
		// The part before the comma, or before 의 in the Korean string, is replaced by ???, while
		// the object part stays the same in every language.
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BASEBALLS].setLockNameText(new string[]{"???의 싸인볼","???, 野球のボール","???, 棒球球","???, 棒球球","???, Baseballs","???, Baseballs","???, Balle de baseball","???, Palla da baseball","???, Бейсбольный мяч","???, Baseball","???, Pelota de béisbol","???, Bola de beisebol" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.TREELIFE] = new ItemInfo("treelife", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.TREELIFE].setNameText(new string[]{"요정의 생명나무","妖精, 生命の樹","精灵, 生命之树","精靈, 生命之樹","Fairy, Tree of life","Fairy, Tree of life","Fée, Arbre de vie","Fata, L'albero della vita","Фея, Древо жизни","Fee, Baum des Lebens","Hada, Árbol de la vida","Fada, Árvore da Vida" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.TREELIFE].setLockNameText(new string[]{"요정의 생명나무","妖精, 生命の樹","精灵, 生命之树","精靈, 生命之樹","Fairy, Tree of life","Fairy, Tree of life","Fée, Arbre de vie","Fata, L'albero della vita","Фея, Древо жизни","Fee, Baum des Lebens","Hada, Árbol de la vida","Fada, Árvore da Vida" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.ARMPAD] = new ItemInfo("armpad", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.ARMPAD].setNameText(new string[]{"조련사의 팔 보호대","調教師, アームガード","驯兽师, 护臂","訓獸師, 護臂","Trainer, Arm guards","Trainer, Arm guards","Enseignant, Garde-bras","Allenatore, Guardie del braccio","Тренер, Arm охранники","Trainer, Armschützer","Entrenador, Protectores de brazo","Treinador, Guarda-braços" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.ARMPAD].setLockNameText(new string[]{"조련사의 팔 보호대","調教師, アームガード","驯兽师, 护臂","訓獸師, 護臂","Trainer, Arm guards","Trainer, Arm guards","Enseignant, Garde-bras","Allenatore, Guardie del braccio","Тренер, Arm охранники","Trainer, Armschützer","Entrenador, Protectores de brazo","Treinador, Guarda-braços" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BAND] = new ItemInfo("band", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BAND].setNameText(new string[]{"간호사의 반창고","看護師, バンドエイド","护士, 邦迪","護士, 邦迪","Nurse, Band-Aid","Nurse, Band-Aid","Infirmière, Pansement","Infermiera, Cerotto","Медсестра, Лейкопластырь","Krankenschwester, Pflaster","Enfermera, Tirita","Enfermeira, Curativo" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BAND].setLockNameText(new string[]{"간호사의 반창고","看護師, バンドエイド","护士, 邦迪","護士, 邦迪","Nurse, Band-Aid","Nurse, Band-Aid","Infirmière, Pansement","Infermiera, Cerotto","Медсестра, Лейкопластырь","Krankenschwester, Pflaster","Enfermera, Tirita","Enfermeira, Curativo" });
        // BOUQUET is the other item built with true and 3. Like BASEBALLS, its lock-name array
        // below masks the first part of each string with ???.
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BOUQUET] = new ItemInfo("bouquet", true, 3);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BOUQUET].setNameText(new string[]{"플로리스트의 꽃다발","フローリスト, ブーケ","花卉研究者, 花束","花卉研究者, 花束","Florist, Bouquet","Florist, Bouquet","Art floral, Bouquet","Fiorista, Mazzo di fiori","Флористика, Букет","Florist, Blumenstrauß","Diseño floral, Ramillete","Florística, buquê" });
		// This array holds twelve strings in the same order as the name array above, so position k
		// in one matches position k in the other.
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.BOUQUET].setLockNameText(new string[]{"???의 꽃다발","???, ブーケ","???, 花束","???, 花束","???, Bouquet","???, Bouquet","???, Bouquet","???, Mazzo di fiori","???, Букет","???, Blumenstrauß","???, Ramillete","???, buquê" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SWISSKNIFE] = new ItemInfo("swissknife", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SWISSKNIFE].setNameText(new string[]{"사냥꾼의 만능칼","狩人, アーミーナイフ","猎人, 瑞士军刀","獵人, 瑞士軍刀","Hunter, Swiss Army knife","Hunter, Swiss Army knife","Caçador, Couteau suisse","Chasseur, Coltellino svizzero","Охотник, Швейцарский армейский нож","Cacciatore, Schweizer Taschenmesser","Jäger, Navaja suiza","Cazador, Canivete suíço" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.SWISSKNIFE].setLockNameText(new string[]{"사냥꾼의 만능칼","狩人, アーミーナイフ","猎人, 瑞士军刀","獵人, 瑞士軍刀","Hunter, Swiss Army knife","Hunter, Swiss Army knife","Caçador, Couteau suisse","Chasseur, Coltellino svizzero","Охотник, Швейцарский армейский нож","Cacciatore, Schweizer Taschenmesser","Jäger, Navaja suiza","Cazador, Canivete suíço" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.HAT] = new ItemInfo("hat", false, 0);
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.HAT].setNameText(new string[]{"마술사의 신비한 모자","魔術師, ファンタスティックハット","魔术师, 神奇的帽子","魔術師, 神奇的帽子","Magician, Fantastic Hat","Magician, Fantastic Hat","Magicienne, Chapeau Fantastique","Mago, Fantastic Cappello","Чародейка, Фантастическая Hat","Magier, Fantastischer Hut","Mago, Sombrero fantástico","Mágico, Chapéu fantástico" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.HAT].setLockNameText(new string[]{"마술사의 신비한 모자","魔術師, ファンタスティックハット","魔术师, 神奇的帽子","魔術師, 神奇的帽子","Magician, Fantastic Hat","Magician, Fantastic Hat","Magicienne, Chapeau Fantastique","Mago, Fantastic Cappello","Чародейка, Фантастическая Hat","Magier, Fantastischer Hut","Mago, Sombrero fantástico","Mágico, Chapéu fantástico" });
        g_mapPetExpItemInfo[PET_EXP_ITEM_ID.MASK] = new ItemInfo("mask", false, 0);
		// MASK, the last entry, follows the false and 0 pattern, so its lock-name array on the
		// next line repeats this name array word for word. Adding an item takes a PET_EXP_ITEM_ID
		// key, one constructor line, and both setter calls in this same order.
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.MASK].setNameText(new string[]{"늑대소녀의 가면","狼少女, 仮面","狼族少女, 面具","狼少女, 面具","Wolf Girl, Mask","Wolf Girl, Mask","Fille-louve, Masque","Ragazza lupo, Maschera","Девочка-волчица, Маска","Wolfsmädchen, Maske","Chica lobo, Máscara","Garota loba, Máscara" });
		g_mapPetExpItemInfo[PET_EXP_ITEM_ID.MASK].setLockNameText(new string[]{"늑대소녀의 가면","狼少女, 仮面","狼族少女, 面具","狼少女, 面具","Wolf Girl, Mask","Wolf Girl, Mask","Fille-louve, Masque","Ragazza lupo, Maschera","Девочка-волчица, Маска","Wolfsmädchen, Maske","Chica lobo, Máscara","Garota loba, Máscara" });
    }
}
