/*
 * Fills two lookup tables on the GameData singleton with fixed content: one keyed by PET_ID
 * holding a PetAniInfo per pet, and one keyed by MAP_ID holding a MapAniInfo per map. Each entry
 * is built with a constructor call, then given its localized display names through setNameText on
 * the same dictionary slot. Both methods assign a fresh dictionary before filling it, so each
 * table holds only what these lines add, and calling either method again rebuilds its table from
 * scratch. Nothing here reads the tables back; they are plain data to be looked up by enum key.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> 
{
    /// <summary>
    /// Registers every pet in g_mapPetInfo. Each entry passes its PET_ID, a lowercase string, a
    /// whole number, a list of integers and a PET_UNLOCK_TYPE to the PetAniInfo constructor, and
    /// the id given to the object matches the key it is stored under. Entries are written through
    /// the indexer, so a repeated PET_ID would silently replace the earlier entry instead of
    /// throwing as Add would.
    /// </summary>
    private void _initPet()
    {
        // Assigning a new dictionary rather than clearing the old one means a rerun never mutates
        // the previous table; anything still holding a reference to that earlier object keeps its
        // old contents.
        g_mapPetInfo = new Dictionary<PET_ID, PetAniInfo>();

        // The dog is the only pet whose whole-number argument is 0; every later entry uses a value
        // from 1000 to 3500. COIN entries pass a non-empty ascending list, here 2000 then 3000.
        g_mapPetInfo[PET_ID.PET_DOG] = new PetAniInfo(PET_ID.PET_DOG, "dog", 0, new List<int> { 2000, 3000 }, PET_UNLOCK_TYPE.COIN);
        // setNameText is reached through the indexer right after the assignment, so the lookup
        // cannot miss. Every name array in this file has twelve slots in one fixed order: Korean,
        // Japanese, simplified Chinese, traditional Chinese, English twice, then French, Italian,
        // Russian, German, Spanish and Portuguese. A new entry needs all twelve slots in that same
        // order to line up with its neighbours.
        g_mapPetInfo[PET_ID.PET_DOG].setNameText(new string[] { "강아지", "犬", "小狗", "小狗", "Puppy", "Puppy", "Chiot", "Cagnolino", "Щенок", "Welpe", "Cachorro", "Cãozinho" });

        // The cat starts the 1000 tier with a list of 3000 and 4000, while the pig and penguin
        // after it share the same number but use 4500 and 6000.
        g_mapPetInfo[PET_ID.PET_CAT] = new PetAniInfo(PET_ID.PET_CAT, "cat", 1000, new List<int> { 3000, 4000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_CAT].setNameText(new string[] { "고양이", "猫", "小猫", "小貓", "Cat", "Cat", "Chat", "Gatto", "Кошка", "Katze", "Gato", "Gato" });

        g_mapPetInfo[PET_ID.PET_PIG] = new PetAniInfo(PET_ID.PET_PIG, "pig", 1000, new List<int> { 4500, 6000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_PIG].setNameText(new string[] { "돼지", "豚", "小猪", "小豬", "Pig", "Pig", "Cochon", "Maiale", "Свинья", "Schwein", "Cerdo", "Porco" });

        g_mapPetInfo[PET_ID.PET_PENGUIN] = new PetAniInfo(PET_ID.PET_PENGUIN, "penguin", 1000, new List<int> { 4500, 6000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_PENGUIN].setNameText(new string[] { "펭귄", "ペンギン", "企鹅", "企鵝", "Penguin", "Penguin", "Pingouin", "Pinguino", "Пингвин", "Pinguin", "Pingüino", "Pinguim" });

        // From here pets come in runs that share both the number and the list: flower, gorilla and
        // snail all pass 1500 with 6500 and 8500.
        g_mapPetInfo[PET_ID.PET_FLOWER] = new PetAniInfo(PET_ID.PET_FLOWER, "flower", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_FLOWER].setNameText(new string[] { "꽃", "花", "生花", "小花", "Flower", "Flower", "Fleur", "Fiore", "Цветок", "Blume", "Flor", "Flor" });

        g_mapPetInfo[PET_ID.PET_GORILLA] = new PetAniInfo(PET_ID.PET_GORILLA, "gorilla", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_GORILLA].setNameText(new string[] { "고릴라", "ゴリラ", "大猩猩", "大猩猩", "Gorilla", "Gorilla", "Gorille", "Gorilla", "Горилла", "Gorilla", "Gorila", "Gorila" });

        g_mapPetInfo[PET_ID.PET_SNAIL] = new PetAniInfo(PET_ID.PET_SNAIL, "snail", 1500, new List<int> { 6500, 8500 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_SNAIL].setNameText(new string[] { "달팽이", "カタツムリ", "蜗牛", "蝸牛", "Snail", "Snail", "Escargot", "Lumaca", "Улитка", "Schnecke", "Caracol", "Caracol" });

        g_mapPetInfo[PET_ID.PET_PARROT] = new PetAniInfo(PET_ID.PET_PARROT, "parrot", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_PARROT].setNameText(new string[] { "앵무새", "オウム", "鹦鹉", "鸚鵡", "Parrot", "Parrot", "Perroquet", "Pappagallo", "Попугай", "Papagei", "Loro", "Papagaio" });

        g_mapPetInfo[PET_ID.PET_TUNA] = new PetAniInfo(PET_ID.PET_TUNA, "tuna", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_TUNA].setNameText(new string[] { "참치", "マグロ", "金枪鱼", "鮪魚", "Tuna", "Tuna", "Thon", "Tonno", "Тунец", "Thunfisch", "Atún", "Atum" });

        g_mapPetInfo[PET_ID.PET_RABBIT] = new PetAniInfo(PET_ID.PET_RABBIT, "rabbit", 2000, new List<int> { 9000, 12000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_RABBIT].setNameText(new string[] { "토끼", "ウサギ", "兔子", "小兔", "Rabbit", "Rabbit", "Lapin", "Coniglio", "Кролик", "Hase", "Conejo", "Coelho" });

        g_mapPetInfo[PET_ID.PET_DINOSAUR] = new PetAniInfo(PET_ID.PET_DINOSAUR, "dinosaur", 2500, new List<int> { 12000, 15000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_DINOSAUR].setNameText(new string[] { "공룡", "恐竜", "恐龙", "恐龍", "Dinosaur", "Dinosaur", "Dinosaure", "Dinosauro", "Динозавр", "Dinosaurier", "Dinosaurio", "Dinossauro" });

        g_mapPetInfo[PET_ID.PET_ROBOT] = new PetAniInfo(PET_ID.PET_ROBOT, "robot", 2500, new List<int> { 12000, 15000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_ROBOT].setNameText(new string[] { "로봇", "ロボット", "机器人", "機器人", "Robot", "Robot", "Robot", "Robot", "Робот", "Roboter", "Robot", "Robô" });

        // The chameleon and the tree after it are the only entries with three values in their list
        // (8000, 9000, 10000); every other COIN pet has exactly two. These values also sit below
        // the 16000 and 20000 used by the kangaroo group that follows, so the lists do not rise
        // steadily down the file.
        g_mapPetInfo[PET_ID.PET_CHAMELEON] = new PetAniInfo(PET_ID.PET_CHAMELEON, "chameleon", 2500, new List<int> { 8000, 9000, 10000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_CHAMELEON].setNameText(new string[] { "카멜레온", "カメレオン", "变色龙", "變色龍", "Chameleon", "Chameleon", "Caméléon", "Camaleonte", "Хамелеон", "Chamäleon", "Camaleón", "Camaleão" });

        g_mapPetInfo[PET_ID.PET_TREE] = new PetAniInfo(PET_ID.PET_TREE, "tree", 2500, new List<int> { 8000, 9000, 10000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_TREE].setNameText(new string[] { "나무", "木", "大树", "大樹", "Tree", "Tree", "Arbre", "Albero", "Дерево", "Baum", "Árbol", "Árvore" });

        g_mapPetInfo[PET_ID.PET_KANGAROO] = new PetAniInfo(PET_ID.PET_KANGAROO, "kangaroo", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_KANGAROO].setNameText(new string[] { "캥거루", "カンガルー", "袋鼠", "袋鼠", "Kangaroo", "Kangaroo", "Kangourou", "Canguro", "Кенгуру", "Känguru", "Canguro", "Canguru" });

        g_mapPetInfo[PET_ID.PET_SCARECROW] = new PetAniInfo(PET_ID.PET_SCARECROW, "scarecrow", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_SCARECROW].setNameText(new string[] { "허수아비", "カカシ", "稻草人", "稻草人", "Scarecrow", "Scarecrow", "Épouvantail", "Spaventapasseri", "Пугало", "Vogelscheuche", "Espantapájaros", "Espantalho" });

        g_mapPetInfo[PET_ID.PET_FROG] = new PetAniInfo(PET_ID.PET_FROG, "frog", 2500, new List<int> { 16000, 20000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_FROG].setNameText(new string[] { "개구리", "蛙", "青蛙", "青蛙", "Frog", "Frog", "Grenouille", "Rana", "Лягушка", "Frosch", "Rana", "Rã" });

        // The mole opens the longest shared run: mole, seal, crocodile, flying squirrel, blowfish
        // and genie all pass 3000 with 20000 and 24000.
        g_mapPetInfo[PET_ID.PET_MOLE] = new PetAniInfo(PET_ID.PET_MOLE, "mole", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_MOLE].setNameText(new string[] { "두더지", "モグラ", "鼹鼠", "鼴鼠", "Mole", "Mole", "Taupe", "Talpa", "Крот", "Maulwurf", "Topo", "Toupeira" });

        g_mapPetInfo[PET_ID.PET_SEAL] = new PetAniInfo(PET_ID.PET_SEAL, "seal", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_SEAL].setNameText(new string[] { "바다표범", "アザラシ", "海豹", "海豹", "Seal", "Seal", "Phoque", "Foca", "Тюлень", "Seehund", "Foca", "Foca" });

        g_mapPetInfo[PET_ID.PET_CROCODILE] = new PetAniInfo(PET_ID.PET_CROCODILE, "crocodile", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_CROCODILE].setNameText(new string[] { "악어", "ワニ", "鳄鱼", "鱷魚", "Crocodile", "Crocodile", "Crocodile", "Coccodrillo", "Крокодил", "Krokodil", "Cocodrilo", "Crocodilo" });

        g_mapPetInfo[PET_ID.PET_FLYINGSQUIRREL] = new PetAniInfo(PET_ID.PET_FLYINGSQUIRREL, "flyingsquirrel", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_FLYINGSQUIRREL].setNameText(new string[] { "날다람쥐", "むささび", "飞鼠", "飛鼠", "Flying Squirrel", "Flying Squirrel", "Écureuil volant", "Scoiattolo volante", "Белка-летяга", "Flughörnchen", "Ardilla voladora", "Esquilo voador" });

        g_mapPetInfo[PET_ID.PET_BLOWFISH] = new PetAniInfo(PET_ID.PET_BLOWFISH, "blowfish", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_BLOWFISH].setNameText(new string[] { "복어", "フグ", "河豚", "河豚", "Puffer Fish", "Puffer Fish", "Poisson-globe", "Pesce palla", "Рыба фугу", "Kugelfisch", "Pez globo", "Peixe-bola" });

        g_mapPetInfo[PET_ID.PET_GENIE] = new PetAniInfo(PET_ID.PET_GENIE, "genie", 3000, new List<int> { 20000, 24000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_GENIE].setNameText(new string[] { "지니", "ジーニー", "吉尼", "精靈", "Jinn", "Jinn", "Djinn", "Genio", "Джинн", "Dschinn", "Genio", "Jinn" });

        g_mapPetInfo[PET_ID.PET_RAIKY] = new PetAniInfo(PET_ID.PET_RAIKY, "raiky", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN);
        // The raiky entry keeps the same lowercase string in eleven of its twelve name slots; only
        // the Korean slot differs.
        g_mapPetInfo[PET_ID.PET_RAIKY].setNameText(new string[] { "라이키", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky", "raiky" });

        g_mapPetInfo[PET_ID.PET_FOX] = new PetAniInfo(PET_ID.PET_FOX, "fox", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_FOX].setNameText(new string[] { "구미호", "キツネ", "狐狸", "狐狸", "Fox", "Fox", "Renard", "Volpe", "Лисица", "Fuchs", "Zorro", "Raposa" });

        // Rudolph, wolf, donkey and polar bear use PET_UNLOCK_TYPE.COMBINE, and the golden pig
        // uses GEM; these five pass an empty list, while every COIN entry passes at least two
        // values. For these pets the list has no first element.
        g_mapPetInfo[PET_ID.PET_RUDOLPH] = new PetAniInfo(PET_ID.PET_RUDOLPH, "rudolph", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE);
        g_mapPetInfo[PET_ID.PET_RUDOLPH].setNameText(new string[] { "루돌프", "ルドルフ", "鲁道夫", "魯道夫", "Rudolph", "Rudolph", "Rêne", "Rodolfo", "Рудольф", "Rudolph", "Rodolfo", "Rudolph" });

        g_mapPetInfo[PET_ID.PET_WOLF] = new PetAniInfo(PET_ID.PET_WOLF, "wolf", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE);
        g_mapPetInfo[PET_ID.PET_WOLF].setNameText(new string[] { "늑대", "狼", "大灰狼", "大灰狼", "Wolf", "Wolf", "Loup", "Lupo", "Волк", "Wolf", "Lobo", "Lobo" });

        g_mapPetInfo[PET_ID.PET_DONKEY] = new PetAniInfo(PET_ID.PET_DONKEY, "donkey", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE);
        g_mapPetInfo[PET_ID.PET_DONKEY].setNameText(new string[] { "당나귀", "ロバ", "笨驴", "笨驢", "Donkey", "Donkey", "Âne", "Asino", "Осел", "Esel", "Burro", "Asno" });

        // The golden pig sits among the COMBINE entries but is the only GEM pet, and its whole
        // number, 1000, is lower than the 3500 of the entries around it.
        g_mapPetInfo[PET_ID.PET_GOLDENPIG] = new PetAniInfo(PET_ID.PET_GOLDENPIG, "goldenpig", 1000, new List<int> { }, PET_UNLOCK_TYPE.GEM);
        g_mapPetInfo[PET_ID.PET_GOLDENPIG].setNameText(new string[] { "황금돼지", "黄金豚", "黄金猪", "黃金豬", "Gold Pig", "Gold Pig", "Cochon doré", "Maiale d'oro", "Золотой поросенок", "Goldschwein", "Cerdo dorado", "Porco de ouro" });

        g_mapPetInfo[PET_ID.PET_POLARBEAR] = new PetAniInfo(PET_ID.PET_POLARBEAR, "polarbear", 3500, new List<int> { }, PET_UNLOCK_TYPE.COMBINE);
        g_mapPetInfo[PET_ID.PET_POLARBEAR].setNameText(new string[] { "북극곰", "北極熊", "北极熊", "北極熊", "Polar Bear", "Polar Bear", "Ours polaire", "Orso polare", "Белый медведь", "Eisbär", "Oso polar", "Urso polar" });

        // The list returns to COIN entries here: skunk, meerkat and gargoyle share the 3500 value
        // and the 24000 and 29000 list already used by raiky and fox.
        g_mapPetInfo[PET_ID.PET_SKUNK] = new PetAniInfo(PET_ID.PET_SKUNK, "skunk", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_SKUNK].setNameText(new string[] { "스컹크", "スカンク", "臭鼬", "臭鼬", "Skunk", "Skunk", "Mouffette", "Puzzola", "Скунс", "Stinktier", "Mofeta", "Doninha Fedorenta" });

        g_mapPetInfo[PET_ID.PET_MEERKAT] = new PetAniInfo(PET_ID.PET_MEERKAT, "meerkat", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_MEERKAT].setNameText(new string[] { "미어캣", "ミーアキャット", "狐獴", "狐獴", "Meerkat", "Meerkat", "Suricate", "Suricata suricatta", "Сурикат", "Erdmännchen", "Suricata suricatta", "Suricata suricatta" });

        g_mapPetInfo[PET_ID.PET_GARGOYLE] = new PetAniInfo(PET_ID.PET_GARGOYLE, "gargoyle", 3500, new List<int> { 24000, 29000 }, PET_UNLOCK_TYPE.COIN);
        g_mapPetInfo[PET_ID.PET_GARGOYLE].setNameText(new string[] { "가고일", "ガーゴイル", "石像鬼", "石像鬼", "Gargoyle", "Gargoyle", "Gargouille", "Gargolla", "Гаргулья", "Wasserspeier", "Gárgola", "Gárgula" });
    }

    /// <summary>
    /// Registers every map in g_mapMapInfo. Every entry uses UNLOCK_TYPE.TOTAL and passes two whole
    /// numbers, a lowercase string and a final whole number to the MapAniInfo constructor. Unlike
    /// the PetAniInfo constructor, it is not given the MAP_ID, so the object does not receive its
    /// own key here.
    /// </summary>
    private void _initMap()
    {
        // As with the pet table, a new dictionary replaces the previous one, so only the ten maps
        // below are present after this runs.
        g_mapMapInfo = new Dictionary<MAP_ID, MapAniInfo>();

        // The city is the only map whose two leading numbers are both 0; every other map passes at
        // least 100000 and 5000.
        g_mapMapInfo[MAP_ID.MAP_CITY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 0, 0, "city", 0);
        g_mapMapInfo[MAP_ID.MAP_CITY].setNameText(new string[] { "도시", "都会", "城市", "城市", "City", "City", "Ville", "Città", "Город", "Stadt", "Ciudad", "Cidade" });

        // The jungle is the only map with a nonzero last argument (60) and the only one whose
        // first number is 100000; every map after it uses 200000.
        g_mapMapInfo[MAP_ID.MAP_JUNGLE] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 100000, 5000, "jungle", 60);
        g_mapMapInfo[MAP_ID.MAP_JUNGLE].setNameText(new string[] { "정글", "ジャングル", "密林", "叢林", "Jungle", "Jungle", "Jungle", "Giungla", "Джунгли", "Dschungel", "Selva", "Selva" });

        g_mapMapInfo[MAP_ID.MAP_SPACECITY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "spacecity", 0);
        g_mapMapInfo[MAP_ID.MAP_SPACECITY].setNameText(new string[] { "우주도시", "宇宙都市", "太空城市", "太空城市", "Space City", "Space City", "Ville spatiale", "Città spaziale", "Космический город", "Weltraumstadt", "Ciudad espacial", "Espaço urbano" });

        // The string passed for a map need not match its enum name. MAP_TOWER uses infinitetower,
        // MAP_TREE uses infinitetree, MAP_CANDY uses candycountry and MAP_ARCADE uses arcadetower,
        // so a search for one name will not find the other.
        g_mapMapInfo[MAP_ID.MAP_TOWER] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "infinitetower", 0);
        g_mapMapInfo[MAP_ID.MAP_TOWER].setNameText(new string[] { "무한의 탑", "無限の塔", "无限之塔", "無限之塔", "Infinite Tower", "Infinite Tower", "Tour infinie", "Torre infinita", "Бесконечная башня", "Unendlicher Turm", "Torre infinita", "Torre infinita" });

        // MAP_TREE belongs to MAP_ID and has no link to PET_ID.PET_TREE; the two enums key
        // separate dictionaries.
        g_mapMapInfo[MAP_ID.MAP_TREE] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "infinitetree", 0);
        g_mapMapInfo[MAP_ID.MAP_TREE].setNameText(new string[] { "무한의 나무", "無限の木", "无限之树", "無限之樹", "Infinite Tree", "Infinite Tree", "Arbre infini", "Albero infinito", "Бесконечное дерево", "Unendlicher Baum", "Árbol infinito", "Árvore infinita" });

        g_mapMapInfo[MAP_ID.MAP_CANDY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "candycountry", 0);
        g_mapMapInfo[MAP_ID.MAP_CANDY].setNameText(new string[] { "과자 나라", "お菓子の国", "饼干王国", "餅乾王國", "Cookie Land", "Cookie Land", "Pays des biscuits", "Terra dei dolcetti", "Земля печенья", "Keksland", "Tierra de las galletas", "Terra do biscoito" });

        g_mapMapInfo[MAP_ID.MAP_CEMETERY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "cemetery", 0);
        g_mapMapInfo[MAP_ID.MAP_CEMETERY].setNameText(new string[] { "공동묘지", "霊園", "公墓", " 公墓", "Cemetery", "Cemetery", "Cimetière", "Cimitero", "Кладбище", "Friedhof", "Cementerio", "Cemitério" });


        // China and the winter map after it are the only entries whose second number is 15000
        // instead of 5000.
        g_mapMapInfo[MAP_ID.MAP_CHINA] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 15000, "china", 0);
        g_mapMapInfo[MAP_ID.MAP_CHINA].setNameText(new string[] { "중국", "中国", "中国", " 中國", "China", "China", "Chine", "Cina", "Кита́й", "China", "China", "China" });

        g_mapMapInfo[MAP_ID.MAP_WINTER] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 15000, "winter", 0);
        g_mapMapInfo[MAP_ID.MAP_WINTER].setNameText(new string[] { "겨울밤", "冬の夜", "冬夜", " 冬夜", "Winter Night", "Winter Night", "Nuit d’hiver", "Notte d'Inverno", "Зимняя ночь", "Winternacht", "Noche de invierno", "Noite de Inverno" });

        g_mapMapInfo[MAP_ID.MAP_ARCADE] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000, "arcadetower", 0);
        // The arcade map keeps the same English name in every slot except the first, Korean one.
        g_mapMapInfo[MAP_ID.MAP_ARCADE].setNameText(new string[] { "아케이드 타워", "Arcade Tower", "Arcade Tower", " Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower", "Arcade Tower" });
    }
}
