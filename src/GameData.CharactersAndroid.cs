/*
 * Builds the in-memory character catalogue as a fresh Dictionary keyed by CHAR_ID, holding one
 * CharacterAniInfo per character. Each entry is constructed and stored first, and only then is its
 * default skin at index 0 given twelve display names. Extra skins are appended with Add and named
 * by the index they just took, and two entries also get a pet condition. The whole table is
 * written top to bottom, so each setNameText call on a skin index depends on the order and number
 * of Add calls just before it for the same character. A final pass numbers every stored entry's
 * sequence field from 1, following the dictionary's enumeration order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// Takes no arguments and returns nothing; its result is the replaced g_mapCharacterInfo field.
    /// Any code that held a reference to the previous dictionary keeps that old object, because the
    /// field is pointed at a new one. Code that reads the catalogue must run after this method, or
    /// it will see the old map or an unset field. Running it twice rebuilds every entry and
    /// renumbers every sequence from scratch.
    /// </summary>
    private void _initCharacterAndroid()
    {
        // A new dictionary is created before any entry is written, so nothing from an earlier
        // build is merged in. Every write below uses the indexer rather than Add. The indexer
        // inserts a new key, or silently overwrites an existing one. So if a CHAR_ID were written
        // twice, the later definition would win and no exception would be raised. The later write
        // would also throw away any skins or pet conditions attached to the first object.
        g_mapCharacterInfo = new Dictionary<CHAR_ID, CharacterAniInfo>();

        // Every entry follows the same shape. The constructor gets the entry's own CHAR_ID again,
        // a lowercase string key, three integers and an UNLOCK_TYPE, then optionally one more
        // integer, a CHAR_SPECIAL_TYPE and a ninth integer. The first argument must match the
        // dictionary key, or the object would describe a different character from the slot it sits
        // in. This random entry is the only one with UNLOCK_TYPE.RANDOM, and all three integers
        // are 0.
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOM] = new CharacterAniInfo(CHAR_ID.CHAR_RANDOM, "random", 0, 0, 0, UNLOCK_TYPE.RANDOM);
        // Indexing skinList[0] right after construction relies on the constructor having created
        // one default skin. With an empty list, this call would throw ArgumentOutOfRangeException.
        // setNameText takes twelve positional strings. Going by their content, the order is
        // Korean, Japanese, Simplified Chinese, Traditional Chinese, English twice, French,
        // Italian, Russian, German, Spanish and Portuguese. This entry repeats the English text in
        // every non-Korean slot.
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOM].skinList[0].setNameText("랜덤 캐릭터", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character", "Random Character");

        // First entry of the UNLOCK_TYPE.BEST run, which continues through the bunny. In that run
        // the first integer rises in steps of 100, from 0 here to 700 for the bunny, and the other
        // two integers stay 0. The steps are written by hand, not computed, so inserting a
        // character in the middle means choosing its value explicitly.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SALESMAN, "salesman", 0, 0, 0, UNLOCK_TYPE.BEST);
        // In these calls the fifth and sixth strings carry the same English text, here
        // "Businessman" twice. Because the arguments are positional, swapping two of them would
        // swap two languages with no compiler error. Only a count of twelve is enforced, by the
        // method's parameter list.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList[0].setNameText("비지니스맨", "ビジネスマン", "白领", "白領", "Businessman", "Businessman", "Homme d'affaires", "Uomo d'affari", "Бизнесмен", "Geschäftsmann", "Hombre de negocios", "Empresário");
        // The first extra skin is appended, so it lands at index 1, right behind the constructor's
        // default skin. CharacterSkinInfo repeats the owning CHAR_ID, takes its own string key,
        // and is unlocked with GEM at 200. The owning id is passed by hand, so copying this line
        // to another character means changing both the id inside the constructor call and the
        // dictionary key in front of skinList.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESMAN, "vacationbusinessman", UNLOCK_TYPE.GEM, 200));
        // Index 1 is correct only because exactly one skin existed before the Add above: the
        // default at index 0. If another Add were placed ahead of it, this call would rename the
        // wrong skin instead of failing.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList[1].setNameText("휴가 비지니스맨", "休暇中のサラリーマン", "休假中的白领", "休假中的商人", "Vacationing Businessman", "Vacationing Businessman", "Homme d'affaires en vacances", "Uomo d'affari in vacanza", "Бизнесмен на отдыхе", "erfolgreiche(r) Geschäftsmann", "Hombre de negocios de vacaciones", "Empresário de férias");
        // The second Add brings the list to three items, so the new "success" skin takes index 2.
        // That is the index named on the next line. Its GEM price is 600, three times the 200 of
        // the skin at index 1. Nothing ties prices to positions; each value is written directly.
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SALESMAN, "success", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN].skinList[2].setNameText("성공한 비지니스맨", "出世したサラリーマン", "成功的白领", "成功的商人", "Established Businessman", "Established Businessman", "Homme d'affaires établi", "Uomo d'affari affermato", "Состоявшийся бизнесмен", "Erfolgreiche(r) Geschäftsmann", "Hombre de negocios establecido", "Empresário estabelecido");
        // The cheerleader has only the default skin, so its naming call is the only skinList
        // access it makes. Its first integer of 100 continues the BEST run: salesman 0,
        // cheerleader 100, sheriff 200, boxer 300, and so on.
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER] = new CharacterAniInfo(CHAR_ID.CHAR_CHEERLEADER, "cheerleader", 100, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER].skinList[0].setNameText("치어리더", "チアリーダー", "啦啦队长", "啦啦隊長", "Cheerleader", "Cheerleader", "Pom-pom girl", "Cheerleader", "Черлидер", "Cheerleader", "Porrista", "Chefe de torcida");
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF] = new CharacterAniInfo(CHAR_ID.CHAR_SHERIFF, "sheriff", 200, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF].skinList[0].setNameText("보안관", "保安官", "保安", "保安官", "Sheriff", "Sheriff", "Shérif", "Sceriffo", "Шериф", "Sheriff", "Shérif", "Xerife");
        // This appended skin becomes index 1 for the sheriff, because the list held just the
        // default when Add ran. Its key is independent of the key given to the constructor. Here
        // "wanderersheriff" sits beside "sheriff", and nothing derives one from the other.
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SHERIFF, "wanderersheriff", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF].skinList[1].setNameText("떠돌이 보안관", "さすらいの保安官", "流浪保安", "流浪保安官", "Vagabond Cowboy", "Vagabond Cowboy", "Cowboy vagabond", "Cowboy Vagabondo", "Ковбой-бродяга", "Vagabundencowboy", "Vaquero vagabundo", "Cowboy Vagabundo");
        // The boxer ends up with four skins, more than any other character here. The default comes
        // from the constructor, and three Adds follow, each named right away by the next index: 1,
        // 2 and 3.
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER] = new CharacterAniInfo(CHAR_ID.CHAR_BOXER, "boxer", 300, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList[0].setNameText("복서", "ボクサー", "拳击手", "拳擊手", "Boxer", "Boxer", "Boxeur", "Pugile", "Боксер", "Boxer(in)", "Boxeador", "Pugilista");
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, "championboxer", UNLOCK_TYPE.GEM, 400));
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList[1].setNameText("챔피언 복서", "チャンピオンボクサー", "冠军拳击手", "拳擊冠軍", "Boxing Champion", "Boxing Champion", "Champion de boxe", "Campione di pugilato", "Чемпион по боксу", "Boxchampion", "Campeón de boxeo", "Campeão de boxe");
        // "legend" becomes index 2 and costs 1000 gems. The next skin costs the same amount, so
        // GEM prices are not unique per character, and code looking skins up by price would find
        // two matches.
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, "legend", UNLOCK_TYPE.GEM, 1000));
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList[2].setNameText("전설의 복서", "伝説のボクサー", "传说中的拳击手", "傳奇拳擊手", "Legendary Boxer", "Legendary Boxer", "Légende de la boxe", "Pugile leggendario", "Легендарный боксер", "Legendärer Boxer", "Boxeador legendario", "Pugilista lendário");
        // The fourth skin goes to index 3. The index in the following naming call must match the
        // running count, which is 4 after this Add. Naming it as index 2 would overwrite the text
        // just set for "legend" and leave this skin with whatever text its constructor gave it.
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BOXER, "goldenboxer", UNLOCK_TYPE.GEM, 1000));
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER].skinList[3].setNameText("황금 복서", "ゴールデンボクサー", "黄金拳击手", "黃金拳擊手", "Golden Boxer", "Golden Boxer", "Boxeur d’or", "Pugile Dorato", "Золотой боксер", "Goldener Boxer", "Boxeador dorado", "Pugilista de Ouro");
        // Tennis continues the BEST run with 400. It has only the default skin, as do the vampire,
        // taekwondo and bunny entries after it. Those three end the run at 500, 600 and 700.
        g_mapCharacterInfo[CHAR_ID.CHAR_TENNIS] = new CharacterAniInfo(CHAR_ID.CHAR_TENNIS, "tennis", 400, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_TENNIS].skinList[0].setNameText("테니스 선수", "テニスプレイヤー", "网球运动员", "網球選手", "Tennis Player", "Tennis Player", "Joueur de tennis", "Tennista", "Теннисист", "Tennisspieler(in)", "Jugador de tenis", "Jogador de tênis");
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE] = new CharacterAniInfo(CHAR_ID.CHAR_VAMPIRE, "vampire", 500, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE].skinList[0].setNameText("드라큘라", "ドラキュラ", "德拉库拉", "吸血鬼德古拉", "Dracula", "Dracula", "Dracula", "Dracula", "Дракула", "Dracula", "Drácula", "Drácula");
        g_mapCharacterInfo[CHAR_ID.CHAR_TAEKWONDO] = new CharacterAniInfo(CHAR_ID.CHAR_TAEKWONDO, "taekwondo", 600, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_TAEKWONDO].skinList[0].setNameText("태권소녀", "テコン少女", "跆拳少女", "跆拳少女", "Taekwon Girl", "Taekwon Girl", "Fille Teakwon", "Ragazza taekwon", "Тхэквондистка", "Taekwon-Girl", "Chica taekwondo", "Garota Taekwon");
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY] = new CharacterAniInfo(CHAR_ID.CHAR_BUNNY, "bunny", 700, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY].skinList[0].setNameText("바니걸", "バニーガール", "兔女郎", "兔女郎", "Bunny Girl", "Bunny Girl", "Bunny Girl", "Coniglietta", "Девочка-зайка", "Häschenmädchen", "Chica conejo", "Coelhinha");
        // The PVP run moves its value to the third integer and leaves the first two at 0: skating
        // 100, viking 300, stewardess 500. The position that holds the non-zero value differs
        // between unlock types, so code reading these entries has to know which integer a given
        // UNLOCK_TYPE uses.
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATING] = new CharacterAniInfo(CHAR_ID.CHAR_SKATING, "skating", 0, 0, 100, UNLOCK_TYPE.PVP);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATING].skinList[0].setNameText("스케이팅 선수", "スケート選手", "滑冰运动员", "溜冰選手", "Skater", "Skater", "Skateur", "Pattinatore", "Скейтер", "Skater(in)", "Patinador", "Skatista");
        g_mapCharacterInfo[CHAR_ID.CHAR_VIKING] = new CharacterAniInfo(CHAR_ID.CHAR_VIKING, "viking", 0, 0, 300, UNLOCK_TYPE.PVP);
        g_mapCharacterInfo[CHAR_ID.CHAR_VIKING].skinList[0].setNameText("바이킹", "バイキング", "维京人", "維京人", "Viking", "Viking", "Viking", "Vichingo", "Викинг", "Wikinger", "Vikingo", "Viking");
        g_mapCharacterInfo[CHAR_ID.CHAR_STEWARDESS] = new CharacterAniInfo(CHAR_ID.CHAR_STEWARDESS, "stewardess", 0, 0, 500, UNLOCK_TYPE.PVP);
        g_mapCharacterInfo[CHAR_ID.CHAR_STEWARDESS].skinList[0].setNameText("스튜어디스", "スチュワーデス", "空姐", "空服員", "Flight Attendant", "Flight Attendant", "Steward", "Assistente di volo", "Бортпроводник", "Flugbegleiter(in)", "Azafata", "Aeromoça");
        // The constructor form with eight arguments appends 5000 and CHAR_SPECIAL_TYPE.BUTTON. The
        // four medal entries here use SILVER, GOLD, DIAMOND and RAINBOW, with third integers of
        // 30, 50, 70 and 100. They share the same 5000 and BUTTON.
        g_mapCharacterInfo[CHAR_ID.CHAR_SAILOR] = new CharacterAniInfo(CHAR_ID.CHAR_SAILOR, "sailor", 0, 0, 30, UNLOCK_TYPE.MEDAL_SILVER, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SAILOR].skinList[0].setNameText("선원", "船員", "海员", "海員", "Sailor", "Sailor", "Marin", "Marinaio", "Моряк", "Seemann", "Marino", "Marinheiro");
        g_mapCharacterInfo[CHAR_ID.CHAR_IDOL] = new CharacterAniInfo(CHAR_ID.CHAR_IDOL, "teenidol", 0, 0, 50, UNLOCK_TYPE.MEDAL_GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_IDOL].skinList[0].setNameText("아이돌 가수", "アイドル", "梦之声", "夢之聲", "Teen Idol", "Teen Idol", "Idole des jeunes", "Cantante", "Кумир подростков", "Sängerin", "Cantante", "Cantor");
        g_mapCharacterInfo[CHAR_ID.CHAR_DEVIL] = new CharacterAniInfo(CHAR_ID.CHAR_DEVIL, "devil", 0, 0, 70, UNLOCK_TYPE.MEDAL_DIAMOND, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_DEVIL].skinList[0].setNameText("꼬마 악마", "小悪魔", "小恶魔", "小惡魔", "Little Devil", "Little Devil", "Petit diable", "Piccolo diavolo", "Дьяволенок", "Kleiner Teufel", "Pequeño diablo", "Pequeno demônio");
        g_mapCharacterInfo[CHAR_ID.CHAR_CATGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_CATGIRL, "catgirl", 0, 0, 100, UNLOCK_TYPE.MEDAL_RAINBOW, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CATGIRL].skinList[0].setNameText("캣 걸", "猫耳", "貓人", "貓人", "Catgirl", "Catgirl", "Nekomimi", "Catgirl", "Девушка-кошка", "Kemonomimi", "Kemonomimi", "Kemonomimi");
        // The form with seven arguments adds one integer but no special type, so the constructor's
        // default special type applies. In the TIME run the third integer falls from 3500 to 3000
        // to 2600, while the extra integer rises from 1000 to 3000 to 5000. The two numbers move
        // independently and are set by hand.
        g_mapCharacterInfo[CHAR_ID.CHAR_FOOTBALL] = new CharacterAniInfo(CHAR_ID.CHAR_FOOTBALL, "americanfootball", 0, 0, 3500, UNLOCK_TYPE.TIME, 1000);
        g_mapCharacterInfo[CHAR_ID.CHAR_FOOTBALL].skinList[0].setNameText("미식축구 선수", "アメリカンフットボール選手", "美式足球运动员", "美式足球選手", "American Football Player", "American Football Player", "Joueur de football américain", "Giocatore di football americano", "Игрок в американский футбол", "American-Football-Spieler(in)", "Jugador de fútbol americano", "Jogador de futebol americano");
        g_mapCharacterInfo[CHAR_ID.CHAR_MUAYTHAI] = new CharacterAniInfo(CHAR_ID.CHAR_MUAYTHAI, "muaythai", 0, 0, 3000, UNLOCK_TYPE.TIME, 3000);
        g_mapCharacterInfo[CHAR_ID.CHAR_MUAYTHAI].skinList[0].setNameText("무에타이", "ムエタイ", "泰拳", "泰拳", "Muay Thai", "Muay Thai", "Muay Thai", "Muay thai", "Муай-тай", "Muay-Thai", "Muay Thai", "Muay Thai");
        g_mapCharacterInfo[CHAR_ID.CHAR_RHYTHMIC] = new CharacterAniInfo(CHAR_ID.CHAR_RHYTHMIC, "rhythmicgymnast", 0, 0, 2600, UNLOCK_TYPE.TIME, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_RHYTHMIC].skinList[0].setNameText("리듬체조 선수", "新体操選手", "艺术体操运动员", "體操選手", "Rhythmic Gymnast", "Rhythmic Gymnast", "Gymnaste", "Ginnasta ritmica", "Гимнастка", "Rhythmische(r) Sportgymnast(in)", "Gimnasta rítmica", "Ginasta rítmico");
        // The WAVE run holds two entries: the surfer with 150 and 3000, then volleyball with 300
        // and 5000. Only the surfer gets an extra skin.
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER] = new CharacterAniInfo(CHAR_ID.CHAR_SURFER, "surfer", 0, 0, 150, UNLOCK_TYPE.WAVE, 3000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER].skinList[0].setNameText("서퍼", "サーファー", "冲浪运动员", "衝浪手", "Surfer", "Surfer", "Surfeur", "Surfista", "Серфер", "Surfer(in)", "Surfista", "Surfista");
        // The shark skin is the surfer's only Add, so it becomes index 1 and is named on the next
        // line. Its GEM price of 600 is the most common skin price in this table.
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SURFER, "shark", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_SURFER].skinList[1].setNameText("상어 서퍼", "サメサーファー", "鲨鱼冲浪运动员", "鯊魚衝浪手", "Shark Surfer", "Shark Surfer", "Surfeur requin", "Surfista degli squali", "Серфер с акулаим", "Haitaucher(in)", "Surfista de tiburones", "Tubarão surfista");
        g_mapCharacterInfo[CHAR_ID.CHAR_VOLLEYBALL] = new CharacterAniInfo(CHAR_ID.CHAR_VOLLEYBALL, "volleyball", 0, 0, 300, UNLOCK_TYPE.WAVE, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_VOLLEYBALL].skinList[0].setNameText("비치발리볼 선수", "ビーチバレー選手", "沙滩排球运动员", "海灘排球選手", "Beach Volleyball Player", "Beach Volleyball Player", "Joueur de volley-ball", "Giocatore di pallavolo", "Игрок в пляжный волейбол", "Beach-Volleyball-Spieler(in)", "Jugador de voleibol de playa", "Jogador de vôlei de praia");
        // The secret agent is the only THIEF entry, with a third integer of 11 and the extra 5000.
        // Its stakeout skin is appended right after naming the default, which keeps the indices at
        // 0 and 1.
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT] = new CharacterAniInfo(CHAR_ID.CHAR_SECRETAGENT, "secretagent", 0, 0, 11, UNLOCK_TYPE.THIEF, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT].skinList[0].setNameText("비밀요원", "秘密要員", "特工", "秘密探員", "Secret Agent", "Secret Agent", "Agent secret", "Agente segreto", "Тайный агент", "Geheimagent(in)", "Agente secreto", "Agente secreto");
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SECRETAGENT, "stakeout", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_SECRETAGENT].skinList[1].setNameText("잠복중 비밀요원", "潜伏中の秘密要員", "潜伏中的特工", "潛伏中的秘密特工", "Stakeout Secret Agent", "Stakeout Secret Agent", "Agent secret en filature", "Agente segreto di sorveglianza", "Тайный агент наружного наблюдения", "Observierungsagent(in)", "Agente secreto de vigilancia", "Agente secreto de emboscadas");
        // Frankenstein is the only MEGAVOLT entry. Its "gentleman" skin is added at index 1 for
        // 600 gems, in the same order as the other single-skin characters: default named first,
        // then Add, then name index 1.
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN] = new CharacterAniInfo(CHAR_ID.CHAR_FRANKENSTEIN, "frankenstein", 0, 0, 200, UNLOCK_TYPE.MEGAVOLT, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN].skinList[0].setNameText("프랑켄슈타인", "フランケンシュタイン", "人形怪物", "科學怪人", "Frankenstein", "Frankenstein", "Frankenstein", "Frankestein", "Франкенштейн", "Frankenstein", "Frankenstein", "Frankenstein");
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_FRANKENSTEIN, "gentleman", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_FRANKENSTEIN].skinList[1].setNameText("신사 프랑켄슈타인", "紳士フランケンシュタイン", "绅士人形怪物", "紳士科學怪人", "Gentleman Frankenstein", "Gentleman Frankenstein", "Frankenstein gentleman", "Frankestein gentiluomo", "Джентльмен Франкенштейн", "Höflicher Frankenstein", "Frankenstein caballero", "Cavalheiro Frankenstein");
        // The officer is the only HARD entry. The two RELAY entries after it differ only in their
        // third integer, 10 for the marathon runner and 30 for the assassin. The jester is the
        // only BATTLE entry, with 20.
        g_mapCharacterInfo[CHAR_ID.CHAR_OFFICER] = new CharacterAniInfo(CHAR_ID.CHAR_OFFICER, "officer", 0, 0, 200, UNLOCK_TYPE.HARD, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_OFFICER].skinList[0].setNameText("장교", "将校", "军官", "軍官", "Officer", "Officer", "Officier", "Ufficiale", "Офицер", "Offizier", "Oficial", "Oficial ");
        g_mapCharacterInfo[CHAR_ID.CHAR_MARATHONRUNNER] = new CharacterAniInfo(CHAR_ID.CHAR_MARATHONRUNNER, "marathonrunner", 0, 0, 10, UNLOCK_TYPE.RELAY, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_MARATHONRUNNER].skinList[0].setNameText("마라토너", "マラソンランナー", "马拉松运动员", "馬拉松", "Marathoner", "Marathoner", "Marathonien", "Maratoneta", "Mарафонец", "Marathonläufer", "Corredor de maratón", "Maratonista");
        g_mapCharacterInfo[CHAR_ID.CHAR_ASSASSIN] = new CharacterAniInfo(CHAR_ID.CHAR_ASSASSIN, "assassin", 0, 0, 30, UNLOCK_TYPE.RELAY, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_ASSASSIN].skinList[0].setNameText("어쌔신", "アサシン", "暗杀者", "暗殺刺客", "Assassin", "Assassin", "Assassin", "Assassina", "Ассасин", "Attentäterin", "Asesina", "Assassina");
        g_mapCharacterInfo[CHAR_ID.CHAR_JESTER] = new CharacterAniInfo(CHAR_ID.CHAR_JESTER, "jester", 0, 0, 20, UNLOCK_TYPE.BATTLE, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_JESTER].skinList[0].setNameText("어릿광대", "宮廷道化師", "小丑", "小丑", "Jester", "Jester", "Bouffon", "Giullare", "Шут", "Narr", "Bufón", "Bobo da corte");
        // The TOTAL run puts its threshold in the second integer and leaves the third at 0. The
        // values climb 2500, 5000, 7500, 10000, 15000, 20000, 25000, 30000, 40000, 50000, 60000,
        // 70000, 80000, while the extra integer climbs from 1000 to 3500. That order exists only
        // in how the lines are written; nothing here sorts or checks it.
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA] = new CharacterAniInfo(CHAR_ID.CHAR_PIZZA, "pizza", 0, 2500, 0, UNLOCK_TYPE.TOTAL, 1000);
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList[0].setNameText("피자 배달부", "ピザ配達員", "比萨送餐员", "披薩外送員", "Pizza Deliveryman", "Pizza Deliveryman", "Livreur de pizza", "Fattorino delle pizze", "Разносчик пиццы", "Pizza-Lieferant(in)", "Repartidor de pizza", "Entregador de pizza");
        // The pizza deliveryman gets two extra skins. "macho" at 400 takes index 1. The next Add
        // puts "girlpizza" at index 2 for 800. Each naming call follows its own Add, so the index
        // always equals Count minus one at that moment.
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_PIZZA, "macho", UNLOCK_TYPE.GEM, 400));
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList[1].setNameText("마초 피자배달부", "マッチョピザ配達員", "肌肉男比萨送餐员", "肌肉男披薩外送員", "Macho Pizza Deliveryman", "Macho Pizza Deliveryman", "Livreur de pizza macho", "Fattorino delle pizze maschiaccio", "Разносчик пиццы-мачо", "Macho-Pizza-Lieferant", "Repartidor de Macho Pizza", "Entregador de pizza");
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_PIZZA, "girlpizza", UNLOCK_TYPE.GEM, 800));
        g_mapCharacterInfo[CHAR_ID.CHAR_PIZZA].skinList[2].setNameText("소녀 피자배달부", "ピザ配達少女", "比萨饼少女派送员", "宅配披薩的少女", "Pizza Delivery Girl", "Pizza Delivery Girl", "Livreuse de pizzas", "Ragazza delle Consegne delle Pizze", "Разносчица пиццы", "Pizzalieferantin", "Repartidora de pizzas", "Entregadora de Pizzas");
        g_mapCharacterInfo[CHAR_ID.CHAR_PLUMBER] = new CharacterAniInfo(CHAR_ID.CHAR_PLUMBER, "plumber", 0, 5000, 0, UNLOCK_TYPE.TOTAL, 1000);
        g_mapCharacterInfo[CHAR_ID.CHAR_PLUMBER].skinList[0].setNameText("배관공", "配管工", "水管工", "水管工", "Plumber", "Plumber", "Plombier", "Idraulico", "Сантехник", "Klempner(in)", "Plomero", "Encanador");
        g_mapCharacterInfo[CHAR_ID.CHAR_MISCHIEVOUSBOY] = new CharacterAniInfo(CHAR_ID.CHAR_MISCHIEVOUSBOY, "mischievousboy", 0, 7500, 0, UNLOCK_TYPE.TOTAL, 1000);
        g_mapCharacterInfo[CHAR_ID.CHAR_MISCHIEVOUSBOY].skinList[0].setNameText("개구쟁이", "いたずらっ子", "淘气的孩子", "淘氣的孩子", "Mischievous Boy", "Mischievous Boy", "Boy Mischievous", "Malizioso Ragazzo", "Озорной мальчик", "Boshafte Boy", "Niño Travieso", "Garoto Travesso");
        // The rapper's threshold of 10000 sits in the second integer, like the other TOTAL
        // entries. Its extra integer steps up to 1500 here, from the 1000 used by the three
        // entries before it.
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER] = new CharacterAniInfo(CHAR_ID.CHAR_RAPPER, "rapper", 0, 10000, 0, UNLOCK_TYPE.TOTAL, 1500);
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList[0].setNameText("래퍼", "ラッパー", "说唱艺人", "說唱藝人", "Rapper", "Rapper", "Rappeur", "Rapper", "Рэпер", "Rapper", "Rapero", "Rapper");
        // The "luxury" and "dj" skins go to indices 1 and 2 at 400 and 800 gems. They mirror the
        // pizza entry's prices, but each entry holds its own list, so the two sets never share
        // objects.
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_RAPPER, "luxury", UNLOCK_TYPE.GEM, 400));
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList[1].setNameText("럭셔리 래퍼", "お洒落ラッパー", "奢华说唱艺人", "奢侈的說唱藝人", "Luxurious Rapper", "Luxurious Rapper", "Rappeur blingbling", "Rapper lussurioso", "Стильный рэпер", "Luxus-Rapper(in)", "Rapero de lujo", "Rapper luxuoso");
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_RAPPER, "dj", UNLOCK_TYPE.GEM, 800));
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER].skinList[2].setNameText("DJ 래퍼", "DJラッパー", "DJ说唱歌手", "DJ饒舌歌手", "DJ Rapper", "DJ Rapper", "DJ Rapper", "DJ Rapper", "Диджей Рэпер", "DJ Rapper", "DJ Rapero", "DJ Rapper");
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESWOMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SALESWOMAN, "saleswoman", 0, 15000, 0, UNLOCK_TYPE.TOTAL, 1500);
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESWOMAN].skinList[0].setNameText("비서", "秘書", "秘书", "秘書", "Secretary", "Secretary", "Secrétaire !", "Segretaria!", "Секретарь!", "Sekretär(in)!", "¡Secretaria!", "Secretária!");
        g_mapCharacterInfo[CHAR_ID.CHAR_NUTCRACKER] = new CharacterAniInfo(CHAR_ID.CHAR_NUTCRACKER, "nutcracker", 0, 20000, 0, UNLOCK_TYPE.TOTAL, 2000);
        g_mapCharacterInfo[CHAR_ID.CHAR_NUTCRACKER].skinList[0].setNameText("호두까기인형", "くるみ割り人形", "胡桃夹子", "胡桃鉗娃娃", "Nutcracker", "Nutcracker", "Casse-noisette", "Schiaccianoci", "Щелкунчик", "Nussknacker", "Cascanueces", "Quebra-nozes");
        g_mapCharacterInfo[CHAR_ID.CHAR_DELIVERY] = new CharacterAniInfo(CHAR_ID.CHAR_DELIVERY, "delivery", 0, 25000, 0, UNLOCK_TYPE.TOTAL, 2000);
        g_mapCharacterInfo[CHAR_ID.CHAR_DELIVERY].skinList[0].setNameText("택배기사", "宅配便の配達員", "快递员", "快遞員", "Deliveryman", "Deliveryman", "Livreur", "Fattorino", "Курьер", "Lieferant(in)", "Repartidor", "Entregador");
        // The elf's English display text is "Fairy". The later CHAR_FAIRY entry uses the same
        // English text. Display names are not unique across the catalogue, so anything that must
        // tell characters apart has to go by CHAR_ID or the string key.
        g_mapCharacterInfo[CHAR_ID.CHAR_ELF] = new CharacterAniInfo(CHAR_ID.CHAR_ELF, "elf", 0, 30000, 0, UNLOCK_TYPE.TOTAL, 2500);
        g_mapCharacterInfo[CHAR_ID.CHAR_ELF].skinList[0].setNameText("요정", "妖精", "精灵", "精靈", "Fairy", "Fairy", "Fée", "Fata", "Фея", "Fee", "Hada", "Fada");
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS] = new CharacterAniInfo(CHAR_ID.CHAR_ZEUS, "zeus", 0, 40000, 0, UNLOCK_TYPE.TOTAL, 2500);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS].skinList[0].setNameText("제우스", "ゼウス", "宙斯", "宙斯", "Zeus", "Zeus", "Zeus", "Zeus", "Зевс", "Zeus", "Zeus", "Zeus");
        // Zeus gets one extra skin, "battle", at index 1 for 600 gems. Zeus sits at 40000 in the
        // TOTAL run, the step after the elf's 30000.
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ZEUS, "battle", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS].skinList[1].setNameText("전투 제우스", "戦闘ゼウス", "战斗宙斯", "格鬥宙斯", "Combat Zeus", "Combat Zeus", "Zeus combattant", "Zeus da combattimento", "Воинственный Зевс", "Kampf-Zeus", "Zeus de combate", "Zeus de combate");
        g_mapCharacterInfo[CHAR_ID.CHAR_BEAR] = new CharacterAniInfo(CHAR_ID.CHAR_BEAR, "bear", 0, 50000, 0, UNLOCK_TYPE.TOTAL, 3000);
        g_mapCharacterInfo[CHAR_ID.CHAR_BEAR].skinList[0].setNameText("곰인형", "テディベア", "玩具熊", "泰迪熊", "Teddy Bear", "Teddy Bear", "Nounours", "Orsetto", "Плюшевый мишка", "Teddybär", "Oso de peluche", "Urso de pelúcia");
        // The teddy bear's "tiger" skin is appended at index 1 for 400. The bear entry itself uses
        // 50000 and 3000, the first TOTAL value above the 40000 and 2500 of Zeus.
        g_mapCharacterInfo[CHAR_ID.CHAR_BEAR].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BEAR, "tiger", UNLOCK_TYPE.GEM, 400));
        g_mapCharacterInfo[CHAR_ID.CHAR_BEAR].skinList[1].setNameText("호랑이 인형", "虎のぬいぐるみ", "老虎玩偶", "老虎玩偶", "Tiger Plushie", "Tiger Plushie", "Tigre en peluche", "Tigrotto", "Плюшевый тигр", "Tiger-Plüschtier", "Tigre de felpa", "Tigre de pelúcia");
        g_mapCharacterInfo[CHAR_ID.CHAR_RUNNER] = new CharacterAniInfo(CHAR_ID.CHAR_RUNNER, "runner", 0, 60000, 0, UNLOCK_TYPE.TOTAL, 3000);
        g_mapCharacterInfo[CHAR_ID.CHAR_RUNNER].skinList[0].setNameText("육상선수", "陸上選手", "田径运动员", "田徑選手", "Athlete", "Athlete", "Athlète", "Atleta", "Атлет", "Athlet(in)", "Atleta", "Atleta");
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACE] = new CharacterAniInfo(CHAR_ID.CHAR_SPACE, "space", 0, 70000, 0, UNLOCK_TYPE.TOTAL, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACE].skinList[0].setNameText("우주인", "宇宙人", "太空人", "太空人", "Astronaut", "Astronaut", "Astronaute", "Astronauta", "Космонавт", "Astronaut(in)", "Astronauta", "Astronauta");
        // The string key "skeleton" is paired with display text meaning Pirate. The separate
        // CHAR_SKELETONKING entry further down uses "skeletonkey" in no place; its key is
        // "skeletonking" and its English text is "Skeleton". Keys and display text are set
        // independently, so neither can be derived from the other.
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETON] = new CharacterAniInfo(CHAR_ID.CHAR_SKELETON, "skeleton", 0, 80000, 0, UNLOCK_TYPE.TOTAL, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETON].skinList[0].setNameText("해적", "海賊", "海盗", "海盜", "Pirate", "Pirate", "Pirate", "Pirata", "Пират", "Pirat(in)", "Pirata", "Pirata");
        // The PET run keeps its threshold in the second integer, like TOTAL, with 150000 here and
        // 200000 for the ballerina. Unlike TOTAL entries, these also get a pet condition on the
        // entry object after it is stored in the dictionary.
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER] = new CharacterAniInfo(CHAR_ID.CHAR_EXPLORER, "explorer", 0, 150000, 0, UNLOCK_TYPE.PET, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER].skinList[0].setNameText("탐험가", "冒険家", "探险家", "探險家", "Explorer", "Explorer", "Explorateur", "Esploratore", "Исследователь", "Entdecker(in)", "Explorador", "Explorador");
        // The explorer and the ballerina are the only entries with a pet condition, and both pass
        // 2 as the second argument. The call goes to the stored object through the indexer, so the
        // condition is attached to the same instance the dictionary holds.
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER].addPetCondition(PET_ID.PET_DINOSAUR, 2);
        // The ballerina is built like the explorer, but its steps are ordered differently. The
        // default skin is named first, then the pet condition is added, and only after that is the
        // trainee skin appended.
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA] = new CharacterAniInfo(CHAR_ID.CHAR_BALLERINA, "ballerina", 0, 200000, 0, UNLOCK_TYPE.PET, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].skinList[0].setNameText("발레리나", "バレリーナ", "芭蕾舞女", "芭蕾舞者", "Ballerina", "Ballerina", "Ballerine", "Ballerina", "Балерина", "Ballerina", "Bailarina", "Bailarina");
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].addPetCondition(PET_ID.PET_RABBIT, 2);
        // The trainee skin is named as index 1 on the next line. That holds only if nothing
        // between the constructor and this Add has appended to skinList, since the addPetCondition
        // call in between is on the entry and not on the list.
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BALLERINA, "trainee", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].skinList[1].setNameText("연습생 발레리나", "見習いバレリーナ", "芭蕾伶娜练习生", "芭蕾伶娜練習生", "Training Ballerina", "Training Ballerina", "Prof de danse classique", "Ballerina da allenamento", "Репетирующая балерина", "Ballerina im Training", "Bailarina en entrenamiento", "Bailarina formada");
        // Kung-fu girl is the only DAY entry, with a third integer of 7. The special forces entry
        // below is the only GAMEOVER one, at 200. The magician is the only WEEK entry, at 3.
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU] = new CharacterAniInfo(CHAR_ID.CHAR_KUNGFU, "kungfu", 0, 0, 7, UNLOCK_TYPE.DAY, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU].skinList[0].setNameText("쿵푸걸", "カンフーガール", "功夫女郎", "功夫少女", "Kung-fu Girl", "Kung-fu Girl", "Fille Kung fu", "Ragazza kung-fu", "Кунгфуистка", "Kungfu-Girl", "Chica Kung Fu", "Garota do Kung fu");
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL] = new CharacterAniInfo(CHAR_ID.CHAR_SPECIAL, "special", 0, 0, 200, UNLOCK_TYPE.GAMEOVER, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL].skinList[0].setNameText("특수부대원", "特殊部隊員", "特种部队成员", "特種部隊士兵", "Special Forces Soldier", "Special Forces Soldier", "Soldat des forces spéciales", "Soldato delle forze speciali", "Спецназовец", "Soldat(in) einer Spezialeinheit", "Soldado de fuerzas especiales", "Soldado das Forças Especiais");
        // The sniper skin is appended at index 1 for 600 gems. That gives the special forces
        // character two skins: the default named just above and this one.
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SPECIAL, "sniper", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL].skinList[1].setNameText("저격 특수부대원", "狙撃特殊部隊員", "特种部队狙击手", "特種部隊狙擊手", "Special Forces Sniper", "Special Forces Sniper", "Sniper des forces spéciales", "Cecchino forze speciali", "Снайпер-спецназовец", "Scharfschütze einer Spezialeinheit", "Francotirador de fuerzas especiales", "Atirador das forças especiais");
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICIAN] = new CharacterAniInfo(CHAR_ID.CHAR_MAGICIAN, "magician", 0, 0, 3, UNLOCK_TYPE.WEEK, 3500);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICIAN].skinList[0].setNameText("마술사", "魔術師", "魔术师", "魔術師", "Magician", "Magician", "Magicienne", "Mago", "Чародейка", "Magier(in)", "Mago", "Mágico");
        // The MAP run covers the hunter through the Chinese fairy, 19 entries, all with the first
        // two integers at 0. The first fifteen come in triples of 10000 with 4000, 30000 with
        // 4500, and 50000 with 5000. The last four come in pairs of 20000 with 4500 and 50000 with
        // 5000 (mummy and zombie, then xian and Chinese fairy).
        g_mapCharacterInfo[CHAR_ID.CHAR_HUNTER] = new CharacterAniInfo(CHAR_ID.CHAR_HUNTER, "hunter", 0, 0, 10000, UNLOCK_TYPE.MAP, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_HUNTER].skinList[0].setNameText("사냥꾼", "狩人", "猎人", "獵人", "Hunter", "Hunter", "Chasseur", "Cacciatore", "Охотник", "Jäger(in)", "Cazador", "Caçador");
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_WOLFGIRL, "wolfgirl", 0, 0, 30000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL].skinList[0].setNameText("늑대소녀", "狼少女", "狼族少女", "狼少女", "Wolf Girl", "Wolf Girl", "Fille-louve", "Ragazza lupo", "Девочка-волчица", "Wolfsmädchen", "Chica lobo", "Garota loba");
        // "moonlightwolfgirl" goes to index 1 at 1200 gems, the highest skin price in this table
        // along with the space nurse. The wolf girl itself is the 30000 member of its MAP triple.
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_WOLFGIRL, "moonlightwolfgirl", UNLOCK_TYPE.GEM, 1200));
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL].skinList[1].setNameText("달빛 늑대소녀", "月光のオオカミ少女", "月光狼人少女", "月光狼少年", "Moonlight Wolf Girl", "Moonlight Wolf Girl", "Fille loup-garou", "Donna Lupo al Chiaro di Luna", "Лунная волчица", "Mondlicht Wolfsmädchen", "Chica lobo de luz lunar", "Menina do Lobo do Luar");
        g_mapCharacterInfo[CHAR_ID.CHAR_SORCERER] = new CharacterAniInfo(CHAR_ID.CHAR_SORCERER, "sorcerer", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SORCERER].skinList[0].setNameText("주술사", "呪術師", "巫师", "巫師", "Shaman", "Shaman", "Chaman", "Sciamano", "Шаман", "Schamane", "Chamán", "Xamã");
        g_mapCharacterInfo[CHAR_ID.CHAR_CYBORG] = new CharacterAniInfo(CHAR_ID.CHAR_CYBORG, "cyborg", 0, 0, 10000, UNLOCK_TYPE.MAP, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_CYBORG].skinList[0].setNameText("사이보그걸", "サイボーグガール", "电子女郎", "機器人少女", "Cyborg Girl", "Cyborg Girl", "Fille cyborg", "Ragazza cyborg", "Киборгша", "Cyborg-Girl", "Chica Cyborg", "Garota Cyborg");
        g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN] = new CharacterAniInfo(CHAR_ID.CHAR_ALIEN, "alien", 0, 0, 30000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN].skinList[0].setNameText("외계 로봇", "宇宙ロボット", "外星机器人", "外星機器人", "Alien Robot", "Alien Robot", "Robot alien", "Robot alieno", "Инопланетный робот", "Alien-Roboter", "Robot alienígena", "Robô alienígena");
        // The alien robot's "ufo" skin is appended at index 1 for 600. The alien sits second in
        // its triple, with 30000 and 4500, the same values as the wolf girl and the knight.
        g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_ALIEN, "ufo", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN].skinList[1].setNameText("외계 UFO", "宇宙UFO", "外星UFO", "外星人UFO", "Alien UFO", "Alien UFO", "Ovni alien", "Ufo alieno", "Инопланетный НЛО", "Alien-UFO", "OVNI alienígena", "UFO alienígena");
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACECOP] = new CharacterAniInfo(CHAR_ID.CHAR_SPACECOP, "spacecop", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACECOP].skinList[0].setNameText("우주 경찰", "宇宙警察", "宇宙警察", "太空警察", "Space Cop", "Space Cop", "Policier de l'espace", "Poliziotto spaziale", "Космический полицейский", "Weltraumpolizist(in)", "Policía espacial", "Policial do espaço");
        g_mapCharacterInfo[CHAR_ID.CHAR_PRINCESS] = new CharacterAniInfo(CHAR_ID.CHAR_PRINCESS, "princess", 0, 0, 10000, UNLOCK_TYPE.MAP, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_PRINCESS].skinList[0].setNameText("공주", "姫", "公主", "公主", "Princess", "Princess", "Princesse", "Principessa", "Принцесса", "Prinzessin", "Princesa", "Princesa");
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT] = new CharacterAniInfo(CHAR_ID.CHAR_KNIGHT, "knight", 0, 0, 30000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList[0].setNameText("기사", "騎士", "骑士", "騎士", "Knight", "Knight", "Chevalier", "Cavaliere", "Рыцарь", "Ritter", "Caballero", "Cavaleiro");
        // The knight gets two skins. "hero" costs 1000 and takes index 1; the next line names it.
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KNIGHT, "hero", UNLOCK_TYPE.GEM, 1000));
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList[1].setNameText("영웅 기사", "英雄騎士", "英雄骑士", "英雄騎士", "Hero Knight", "Hero Knight", "Chevalier héros", "Cavaliere eroe", "Героический рыцарь", "Heldenhafter Ritter", "Caballero héroe", "Herói cavaleiro");
        // "female" costs 500, less than "hero", but takes index 2 because it is appended later.
        // skinList keeps insertion order, not price order, so code showing skins by index shows
        // hero before female.
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_KNIGHT, "female", UNLOCK_TYPE.GEM, 500));
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT].skinList[2].setNameText("여 기사", "女騎士", "女骑士", "女騎士", "Dame", "Dame", "Dame", "Dama", "Дама", "Dame", "Dama", "Dama");
        g_mapCharacterInfo[CHAR_ID.CHAR_WIZARD] = new CharacterAniInfo(CHAR_ID.CHAR_WIZARD, "wizard", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_WIZARD].skinList[0].setNameText("대마법사", "大魔導士", "大魔法师", "魔法師", "Wizard", "Wizard", "Sorcier", "Stregone", "Волшебник", "Zauberer", "Hechicero", "Mago");
        g_mapCharacterInfo[CHAR_ID.CHAR_WITCH] = new CharacterAniInfo(CHAR_ID.CHAR_WITCH, "witch", 0, 0, 10000, UNLOCK_TYPE.MAP, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_WITCH].skinList[0].setNameText("마녀", "魔女", "魔女", "魔女", "Witch", "Witch", "Sorcière", "Strega", "Ведьма", "Hexe(r)", "Bruja", "Bruxa");
        g_mapCharacterInfo[CHAR_ID.CHAR_TROUBADO] = new CharacterAniInfo(CHAR_ID.CHAR_TROUBADO, "troubado", 0, 0, 30000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_TROUBADO].skinList[0].setNameText("음유시인", "吟遊詩人", "吟游诗人", "吟遊詩人", "Bard", "Bard", "Barde", "Shakespeare", "Трубадур", "Barde", "Bardo", "Poeta");
        // CHAR_SWORDMAN with key "swordman" is a different entry from CHAR_SWORDSMEN with key
        // "swordsmen" further down. The ids and keys are close in spelling but point to separate
        // objects with separate names and unlock data.
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SWORDMAN, "swordman", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDMAN].skinList[0].setNameText("검객 달타냥", "剣士　ダルタニャン", "剑客达塔尼昂", "三劍客", "Swordsman D'Artagnan", "Swordsman D'Artagnan", "d'Artagnan", "Spadaccino D'Artagnan", "Мушкетер д’Артаньян", "Schwertträger D'Artagnan", "Espadachín D'Artagnan", "Espadachim D'Artagnan");
        g_mapCharacterInfo[CHAR_ID.CHAR_TOMBOY] = new CharacterAniInfo(CHAR_ID.CHAR_TOMBOY, "tomboy", 0, 0, 10000, UNLOCK_TYPE.MAP, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_TOMBOY].skinList[0].setNameText("말괄량이", "おてんば娘", "野丫头", "野丫頭", "Hoyden", "Hoyden", "Garçon manqué", "Maschiaccio", "Бес в юбке", "Wildfang", "Marimacho", "Garota animada");
        g_mapCharacterInfo[CHAR_ID.CHAR_CUPID] = new CharacterAniInfo(CHAR_ID.CHAR_CUPID, "cupid", 0, 0, 30000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_CUPID].skinList[0].setNameText("큐피드", "キューピット", "丘比特", "邱比特", "Cupid", "Cupid", "Cupidon", "Cupido", "Амурчик", "Amor", "Cupido", "Cupido");
        g_mapCharacterInfo[CHAR_ID.CHAR_SANTA] = new CharacterAniInfo(CHAR_ID.CHAR_SANTA, "santa", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SANTA].skinList[0].setNameText("산타클로스", "サンタクロース", "圣诞老人", "聖誕老人", "Santa Claus", "Santa Claus", "Père Noël", "Babbo natale", "Санта-Клаус", "Weihnachtsmann", "Santa Claus", "Papai Noel");
        // The mummy starts the last four MAP entries, which break the earlier triple pattern by
        // using 20000 with 4500. The zombie after it returns to 50000 with 5000.
        g_mapCharacterInfo[CHAR_ID.CHAR_MUMMY] = new CharacterAniInfo(CHAR_ID.CHAR_MUMMY, "mummy", 0, 0, 20000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_MUMMY].skinList[0].setNameText("미라", "ミイラ", "木乃伊", "木乃伊", "Mummy", "Mummy", "Momie", "Mummia", "Мумия", "Mumie", "Momia", "Múmia");
        g_mapCharacterInfo[CHAR_ID.CHAR_ZOMBIE] = new CharacterAniInfo(CHAR_ID.CHAR_ZOMBIE, "zombie", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZOMBIE].skinList[0].setNameText("좀비", "ゾンビ", "僵尸", "殭屍", "Zombie", "Zombie", "Zombie", "Zombie", "Зомби", "Zombie", "Zombie", "Zumbi");
        g_mapCharacterInfo[CHAR_ID.CHAR_XIAN] = new CharacterAniInfo(CHAR_ID.CHAR_XIAN, "xian", 0, 0, 20000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_XIAN].skinList[0].setNameText("신선", "神仙", "神仙", "神仙", "Xian (Taoism)", "Xian (Taoism)", "Ermite Taoïste", "Eremita Taoista", "Hебожи́тель", "Das Götliche Wesen", "Semidiós", "Semidios");
        g_mapCharacterInfo[CHAR_ID.CHAR_CHINESEFAIRY] = new CharacterAniInfo(CHAR_ID.CHAR_CHINESEFAIRY, "chinesefairy", 0, 0, 50000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHINESEFAIRY].skinList[0].setNameText("선녀", "仙女", "仙女", "仙女", "Taoist fairy", "Taoist fairy", "fée taoïste", "fata taoista", "даосский фея", "Taoist Fee", "hada taoísta", "fadas taoísta");
        // The GOLD run starts here and makes up most of the table. Its entries use 300000 as the
        // third integer, the extra 5000 and CHAR_SPECIAL_TYPE.BUTTON. The same 300000 also appears
        // in the ITEM, ATTEND, WEEKLY_MISSION, DRAGON_MODE and GEM entries below, so that number
        // alone does not identify the unlock type.
        g_mapCharacterInfo[CHAR_ID.CHAR_BILLIONAIRE] = new CharacterAniInfo(CHAR_ID.CHAR_BILLIONAIRE, "billionaire", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BILLIONAIRE].skinList[0].setNameText("억만장자", "億万長者", "亿万富翁", "億萬富翁", "Millionaire", "Millionaire", "Millionnaire", "Milionario", "Миллионер", "Millionär(in)", "Millonario", "Milionário");
        g_mapCharacterInfo[CHAR_ID.CHAR_BGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_BGIRL, "bgirl", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BGIRL].skinList[0].setNameText("비걸", "ビーガル", "街舞女郎", "嘻哈女王", "B-girl", "B-girl", "B-girl", "Ragazza B", "Бигёрл", "B-Girl", "Chica B", "B-girl");
        g_mapCharacterInfo[CHAR_ID.CHAR_GLADIATOR] = new CharacterAniInfo(CHAR_ID.CHAR_GLADIATOR, "gladiator", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GLADIATOR].skinList[0].setNameText("검투사", "グラディエーター", "斗剑士", "西洋劍選手", "Gladiator", "Gladiator", "Gladiateur", "Gladiatore", "Гладиатор", "Gladiator(in)", "Gladiador", "Gladiador");
        g_mapCharacterInfo[CHAR_ID.CHAR_MADSCIENTIST] = new CharacterAniInfo(CHAR_ID.CHAR_MADSCIENTIST, "madscientist", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MADSCIENTIST].skinList[0].setNameText("미친 과학자", "マッドサイエンティスト", "疯狂科学家", "瘋狂科學家", "Mad Scientist", "Mad Scientist", "Savant fou", "Scienziato pazzo", "Чокнутый ученый", "Verrückter Professor", "Científico loco", "Cientista maluco");
        g_mapCharacterInfo[CHAR_ID.CHAR_HULA] = new CharacterAniInfo(CHAR_ID.CHAR_HULA, "hula", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_HULA].skinList[0].setNameText("훌라 댄서", "フラダンサー", "呼拉舞演员", "草裙舞者", "Hula Dancer", "Hula Dancer", "Danseuse hawaïenne", "Danzatore hula", "Танцовщица-хула", "Hula-Tänzerin", "Bailarina de hula hula", "Dançarina de Hula");
        g_mapCharacterInfo[CHAR_ID.CHAR_FIREFIGHTER] = new CharacterAniInfo(CHAR_ID.CHAR_FIREFIGHTER, "firefighter", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FIREFIGHTER].skinList[0].setNameText("소방관", "消防士", "消防官", "消防員", "Firefighter", "Firefighter", "Pompier", "Pompiere", "Пожарный", "Feuerwehrmann/-frau", "Bombero", "Bombeiro");
        g_mapCharacterInfo[CHAR_ID.CHAR_CAPOEIRA] = new CharacterAniInfo(CHAR_ID.CHAR_CAPOEIRA, "capoeira", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CAPOEIRA].skinList[0].setNameText("카포에라", "カポエラー", "卡波耶拉", "巴西戰舞者", "Capoeira", "Capoeira", "Danseur de capoeira", "Capoeira", "Капоэйра", "Capoeira-Tänzer(in)", "Capoeira", "Capoeirista");
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEF] = new CharacterAniInfo(CHAR_ID.CHAR_CHEF, "chef", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEF].skinList[0].setNameText("요리사", "コック", "厨师", "廚師", "Cook", "Cook", "Cuisinier", "Cuoco", "Повар", "Koch/Köchin", "Cocinero", "Cozinheiro");
        g_mapCharacterInfo[CHAR_ID.CHAR_PAINTER] = new CharacterAniInfo(CHAR_ID.CHAR_PAINTER, "painter", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PAINTER].skinList[0].setNameText("화가", "画家", "画家", "畫家", "Painter", "Painter", "Peintre", "Pittore", "Маляр", "Maler(in)", "Pintor", "Pintor");
        g_mapCharacterInfo[CHAR_ID.CHAR_ROCKER] = new CharacterAniInfo(CHAR_ID.CHAR_ROCKER, "rocker", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ROCKER].skinList[0].setNameText("로커", "ロッカー", "摇滚歌手", "搖滾歌手", "Rocker", "Rocker", "Rockeur", "Cantante rock", "Рокер", "Rocker(in)", "Roquero", "Roqueiro");
        // The nurse is the only GOLD entry with two extra skins. Its default is named first, then
        // two Adds follow, each named at once.
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE] = new CharacterAniInfo(CHAR_ID.CHAR_NURSE, "nurse", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList[0].setNameText("간호사", "看護師", "护士", "護士", "Nurse", "Nurse", "Infirmière", "Infermiera", "Медсестра", "Krankenschwester", "Enfermera", "Enfermeira");
        // "darknurse" becomes index 1 at 600 gems. The next Add brings the list to three items.
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_NURSE, "darknurse", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList[1].setNameText("어둠의 간호사", "闇の看護師", "在黑暗护士", "在黑暗護士", "Dark Nurse", "Dark Nurse", "Infirmière obscure", "Scuro Infermiera", "Темный Медсестра", "Dark Krankenschwester", "Dark Enfermera", "Dark Enfermeira");
        // "spacenurse" takes index 2 at 1200 gems. Naming it as index 1 by mistake would overwrite
        // the dark nurse text and leave this skin with whatever text its constructor set.
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_NURSE, "spacenurse", UNLOCK_TYPE.GEM, 1200));
        g_mapCharacterInfo[CHAR_ID.CHAR_NURSE].skinList[2].setNameText("우주 간호사", "宇宙看護師", "太空护士", "太空護士", "Space Nurse", "Space Nurse", "Spatiale Infirmière", "Spaziale Infermiera", "Космический Медсестра", "Weltraum Krankenschwester", "Espacial Enfermera", "Espaço Enfermeira");
        // This constructor call passes a ninth argument of 60. Only six entries pass a ninth
        // argument: bodybuilder, yoga and racing driver with 60, then mountaineer, lumberjack and
        // wrestlers with 40. Every other entry falls back to the constructor's default for that
        // parameter.
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER] = new CharacterAniInfo(CHAR_ID.CHAR_BODYBUILDER, "bodybuilder", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 60);
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER].skinList[0].setNameText("보디빌더", "ボディービルダー", "健美先生", "健美先生", "Bodybuilder", "Bodybuilder", "Culturiste", "Culturista", "Бодибилдер", "Bodybuilder(in)", "Fisicoculturista", "Fisiculturista");
        // The mechanic bodybuilder skin is appended at index 1 for 600. The extra constructor
        // argument above has no effect on skin indexing, which depends only on the Add calls.
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_BODYBUILDER, "mechanicbodybuilder", UNLOCK_TYPE.GEM, 600));
        g_mapCharacterInfo[CHAR_ID.CHAR_BODYBUILDER].skinList[1].setNameText("메카닉 보디빌더", "整備士ボディービルダー", "机械健美先生", "機械健美先生", "Mechanic Bodybuilder", "Mechanic Bodybuilder", "Mécanicien Culturiste", "Meccanico Culturista", "Механик Бодибилдер", "Mechaniker Bodybuilder", "Mecánico Fisicoculturista", "Mecânico Fisiculturista");
        g_mapCharacterInfo[CHAR_ID.CHAR_YOGA] = new CharacterAniInfo(CHAR_ID.CHAR_YOGA, "yoga", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 60);
        g_mapCharacterInfo[CHAR_ID.CHAR_YOGA].skinList[0].setNameText("요가 강사", "ヨガインストラクター", "瑜伽教练", "瑜珈師", "Yoga Instructor", "Yoga Instructor", "Prof de yoga", "Istruttore yoga", "Инструктор по йоге", "Yoga-Lehrer(in)", "Instructor de yoga", "Instrutor de ioga");
        g_mapCharacterInfo[CHAR_ID.CHAR_RACINGDRIVER] = new CharacterAniInfo(CHAR_ID.CHAR_RACINGDRIVER, "racingdriver", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 60);
        g_mapCharacterInfo[CHAR_ID.CHAR_RACINGDRIVER].skinList[0].setNameText("카레이서", "カーレーサー", "赛车运动员", "賽車手", "Car Racer", "Car Racer", "Pilote", "Pilota auto", "Автогонщик", "Rennfahrer(in)", "Corredor automovilístico", "Piloto de corridas");
        // The three entries from here take 40 as the ninth argument instead of the 60 used by the
        // three above. Otherwise they match the other GOLD entries with 300000, 5000 and BUTTON.
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINEER] = new CharacterAniInfo(CHAR_ID.CHAR_MOUNTAINEER, "mountaineer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 40);
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINEER].skinList[0].setNameText("산악인", "登山家", "登山运动员", "登山者", "Mountain Climber", "Mountain Climber", "Escaladeur", "Scalatore", "Скалолаз", "Bergsteiger(in)", "Escalador de montañas", "Alpinista");
        g_mapCharacterInfo[CHAR_ID.CHAR_LUMBERJACK] = new CharacterAniInfo(CHAR_ID.CHAR_LUMBERJACK, "lumberjack", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 40);
        g_mapCharacterInfo[CHAR_ID.CHAR_LUMBERJACK].skinList[0].setNameText("나무꾼", "木こり", "樵夫", "伐木工", "Lumberjack", "Lumberjack", "Bûcheron", "Tagliaboschi", "Дровосек", "Holzfäller(in)", "Leñador", "Lenhador");
        g_mapCharacterInfo[CHAR_ID.CHAR_WRESTLERS] = new CharacterAniInfo(CHAR_ID.CHAR_WRESTLERS, "wrestlers", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON, 40);
        g_mapCharacterInfo[CHAR_ID.CHAR_WRESTLERS].skinList[0].setNameText("프로레슬러", "プロレスラー", "职业摔跤运动员", "摔角選手", "Pro Wrestler", "Pro Wrestler", "Catcheur", "Lottatore wrestling", "Профессиональный рестлер", "Profi-Wrestler", "Luchador profesional", "Lutador profissional");
        // The conductor goes back to the eight-argument GOLD form, like most of the run. Its ninth
        // parameter is left to the constructor's default, not set to 40 or 60.
        g_mapCharacterInfo[CHAR_ID.CHAR_CONDUCTING] = new CharacterAniInfo(CHAR_ID.CHAR_CONDUCTING, "conducting", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CONDUCTING].skinList[0].setNameText("지휘자", "指揮者", "指挥者", "指揮家", "Conductor", "Conductor", "Chef d'orchestre", "Conduttore", "Кондуктор", "Schaffner(in)", "Conductor", "Maestro");
        g_mapCharacterInfo[CHAR_ID.CHAR_SNOWMAN] = new CharacterAniInfo(CHAR_ID.CHAR_SNOWMAN, "snowman", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SNOWMAN].skinList[0].setNameText("설인", "雪男", "雪人", "雪人", "Snowman", "Snowman", "Bonhomme de neige", "Pupazzo di neve", "Снеговик", "Schneemann", "Hombre de nieve", "Boneco de neve");
        g_mapCharacterInfo[CHAR_ID.CHAR_MINER] = new CharacterAniInfo(CHAR_ID.CHAR_MINER, "miner", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MINER].skinList[0].setNameText("광부", "鉱夫", "矿工", "礦工", "Miner", "Miner", "Mineur", "Minatore", "Шахтер", "Minenarbeiter(in)", "Minero", "Minerador");
        g_mapCharacterInfo[CHAR_ID.CHAR_ESKIMO] = new CharacterAniInfo(CHAR_ID.CHAR_ESKIMO, "eskimo", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ESKIMO].skinList[0].setNameText("에스키모", "エスキモー", "爱斯基摩人", "愛斯基摩人", "Eskimo", "Eskimo", "Esquimaux", "Eschimese", "Эскимосы", "Eskimo", "Esquimal", "Esquimós");
        g_mapCharacterInfo[CHAR_ID.CHAR_KENDO] = new CharacterAniInfo(CHAR_ID.CHAR_KENDO, "kendo", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_KENDO].skinList[0].setNameText("검도 선수", "剣道`選手", "剑道选手", "劍道選手", "Kendo Player", "Kendo Player", "Joueur de Kendō", "Giocatore di Kendō", "Игрок в Кэндо", "Kendō Spieler", "Jugador de Kendō", "Kendo Jogadores");
        g_mapCharacterInfo[CHAR_ID.CHAR_PHARAOH] = new CharacterAniInfo(CHAR_ID.CHAR_PHARAOH, "pharaoh", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PHARAOH].skinList[0].setNameText("파라오", "ファラオ", "法老", "法老", "Pharaoh", "Pharaoh", "Pharaon", "Faraone", "Фараон", "Pharao", "Faraón", "Faraó");
        g_mapCharacterInfo[CHAR_ID.CHAR_WEIGHTLIFTING] = new CharacterAniInfo(CHAR_ID.CHAR_WEIGHTLIFTING, "weightliftingplayer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_WEIGHTLIFTING].skinList[0].setNameText("역도 선수", "重量挙げの選手", "举重选手", "舉重選手", "Weightlifting Player", "Weightlifting Player", "Joueur de Haltérophilie", "Giocatore di Sollevamento pesi", "Игрок в Тяжёлая атлетика", "Gewichtheben Spieler", "Jugador de Halterofilia", "Halterofilismo Jogadores");
        g_mapCharacterInfo[CHAR_ID.CHAR_PRIMITIVEMAN] = new CharacterAniInfo(CHAR_ID.CHAR_PRIMITIVEMAN, "primitiveman", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PRIMITIVEMAN].skinList[0].setNameText("원시인", "原始人", "原始人", "原始人", "Primitive Man", "Primitive Man", "Homme Primitif", "Troglodita", "первобы́тный челове́к", "Urmensch", "Primitivos", "Homem Primitivo");
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEHOCKEY] = new CharacterAniInfo(CHAR_ID.CHAR_ICEHOCKEY, "icehockeyplayer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEHOCKEY].skinList[0].setNameText("아이스하키 선수", "アイスホッケー選手", "冰球运动员", "冰球球選手", "Ice Hockey Player", "Ice Hockey Player", "Joueur de Hockey sur glace", "Giocatore di hockey su ghiaccio", "Игрок в Хоккей с шайбой", "Eishockey Spieler", "Jugador de Hockey sobre hielo", "Jogador de Hóquei no gelo");
        g_mapCharacterInfo[CHAR_ID.CHAR_KARATE] = new CharacterAniInfo(CHAR_ID.CHAR_KARATE, "karate", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_KARATE].skinList[0].setNameText("공수도 선수", "空手道選手", "空手道选手", "空手道選手", "Karate Player", "Karate Player", "Joueur de Karaté", "Giocatore di Karate", "Игрок в Каратэ", "Karate Spieler", "Jugador de Karate", "Jogador de Caratê");
        // For the pro gamer, the key "progamer" is repeated verbatim in all eleven slots after the
        // Korean one. Whatever reads a slot gets exactly that text.
        g_mapCharacterInfo[CHAR_ID.CHAR_PROGAMER] = new CharacterAniInfo(CHAR_ID.CHAR_PROGAMER, "progamer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PROGAMER].skinList[0].setNameText("프로게이머", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer", "progamer");
        g_mapCharacterInfo[CHAR_ID.CHAR_SOLARDEITY] = new CharacterAniInfo(CHAR_ID.CHAR_SOLARDEITY, "solardeity", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SOLARDEITY].skinList[0].setNameText("태양신", "太陽神", "太阳神", "太陽神", "Sun God", "Sun God", "Dieu du soleil", "Dio del Sole", "Бог солнца", "Sonnengott", "Dios del Sol", "Deus do Sol");
        g_mapCharacterInfo[CHAR_ID.CHAR_WELDER] = new CharacterAniInfo(CHAR_ID.CHAR_WELDER, "welder", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_WELDER].skinList[0].setNameText("용접공", "溶接工", "焊工", "焊接工", "Welder", "Welder", "Soudeur", "Saldatore", "Сварщик", "Schweißer", "Soldador", "Soldador");
        g_mapCharacterInfo[CHAR_ID.CHAR_WINEMAKER] = new CharacterAniInfo(CHAR_ID.CHAR_WINEMAKER, "winemaker", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_WINEMAKER].skinList[0].setNameText("와인 제조자", "ワイン生産者", "红酒制作人", "紅酒製作者", "Wine Maker", "Wine Maker", "Vigneron", "Viticoltore", "винодел", "Winzer", "Vinicultor", "Fabricante de Vinho");
        // The swordsmen entry ends up with three skins: the default, "hermitswordsmen" at index 1
        // and "umeflower" at index 2, both 1000 gems.
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN] = new CharacterAniInfo(CHAR_ID.CHAR_SWORDSMEN, "swordsmen", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList[0].setNameText("검객", "サムライ", "剑客", "劍客", "Sworded Killer", "Sworded Killer", "Guerrier", "Killer Spadaccino", "Убийца с мечом", "Killer mit Schwert", "Espadachín asesino", "Assassino com Espada");
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SWORDSMEN, "hermitswordsmen", UNLOCK_TYPE.GEM, 1000));
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList[1].setNameText("은둔 검객", "隠密のサムライ", "隐居剑客", "隱居劍客", "Hidden Killer", "Hidden Killer", "Guerrier solitaire", "Killer Misterioso", "Скрытный убийца", "Verborgener Killer", "Asesino oculto", "Assassino Oculto");
        // The second Add here puts "umeflower" at index 2, matching the naming call on the next
        // line. The two skins cost the same, so their relative order comes only from the sequence
        // of Add calls.
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList.Add(new CharacterSkinInfo(CHAR_ID.CHAR_SWORDSMEN, "umeflower", UNLOCK_TYPE.GEM, 1000));
        g_mapCharacterInfo[CHAR_ID.CHAR_SWORDSMEN].skinList[2].setNameText("매화 검객", "梅花のサムライ", "隐居梅花", "隱居梅花", "Ume Flower Killer", "Ume Flower Killer", "Guerrier Fleurs de Prunier", "Killer Fiori di Pruno", "цветки сливы убийца", "Plum Blüht Killer", "Asesino Flores del Ciruelo", "Assassino Flores de Ameixa");
        g_mapCharacterInfo[CHAR_ID.CHAR_MERMAIDPRINCE] = new CharacterAniInfo(CHAR_ID.CHAR_MERMAIDPRINCE, "mermaidprince", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MERMAIDPRINCE].skinList[0].setNameText("인어왕자", "人魚王子", "人鱼王子", "人魚王子", "Mermaid Prince", "Mermaid Prince", "Prince triton", "Principe Merman", "Принц водяных", "Nixprinz", "Príncipe tritón", "Príncipe Merman");
        g_mapCharacterInfo[CHAR_ID.CHAR_EXORCIST] = new CharacterAniInfo(CHAR_ID.CHAR_EXORCIST, "exorcist", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_EXORCIST].skinList[0].setNameText("퇴마사", "退魔師", "驱魔师", "驅魔師", "Exorcist", "Exorcist", "Exorciste", "Esorcista", "Экзорцист", "Exorzistin", "Exorcista", "Exorcista");
        g_mapCharacterInfo[CHAR_ID.CHAR_JOUSTER] = new CharacterAniInfo(CHAR_ID.CHAR_JOUSTER, "jouster", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_JOUSTER].skinList[0].setNameText("마상창 기사", "槍騎兵", "马上枪骑士", "馬上長矛騎士", "Joust Knight", "Joust Knight", "Chevalier", "Cavaliere della Giostra", "Рыцарь", "Turnierritter", "Caballero de justas", "Cavaleiro de Justas");
        g_mapCharacterInfo[CHAR_ID.CHAR_FORTUNETELLER] = new CharacterAniInfo(CHAR_ID.CHAR_FORTUNETELLER, "fortuneteller", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FORTUNETELLER].skinList[0].setNameText("점술가", "占い師", "占卜师", "占卜師", "Soothsayer", "Soothsayer", "Augure", "Veggente", "Прорицательница", "Wahrsagerin", "Adivina", "Adivinha");
        g_mapCharacterInfo[CHAR_ID.CHAR_BASKETBALL] = new CharacterAniInfo(CHAR_ID.CHAR_BASKETBALL, "basketball", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BASKETBALL].skinList[0].setNameText("농구 선수", "バスケ選手", "篮球运动员", "籃球選手", "Basketballer", "Basketballer", "Basketteur", "Cestista", "баскетболист", "Basketballer", "Jugador de Baloncesto", "Jogador de Basquetebol");
        g_mapCharacterInfo[CHAR_ID.CHAR_PILOT] = new CharacterAniInfo(CHAR_ID.CHAR_PILOT, "pilot", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PILOT].skinList[0].setNameText("비행기 조종사", "パイロット", "飞机驾驶员", "飛行員", "Pilot", "Pilot", "Pilote", "Pilota", "Пилот", "Pilotin", "Piloto", "Piloto");
        g_mapCharacterInfo[CHAR_ID.CHAR_BLACKSMITH] = new CharacterAniInfo(CHAR_ID.CHAR_BLACKSMITH, "blacksmith", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BLACKSMITH].skinList[0].setNameText("대장장이", "鍛冶屋", "铁匠", "鐵匠", "Blacksmith", "Blacksmith", "Forgeron", "Fabbro Ferraio", "Кузнец", "Schmied", "Herrero", "Ferreiro");
        g_mapCharacterInfo[CHAR_ID.CHAR_SCULPTOR] = new CharacterAniInfo(CHAR_ID.CHAR_SCULPTOR, "sculptor", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SCULPTOR].skinList[0].setNameText("조각가", "彫刻家", "雕塑家", "雕刻家", "Sculptor", "Sculptor", "Sculpteur", "Scultore", "Cкульптор", "Bildhauer", "Escultor", "Escultor");
        g_mapCharacterInfo[CHAR_ID.CHAR_BUTLER] = new CharacterAniInfo(CHAR_ID.CHAR_BUTLER, "butler", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BUTLER].skinList[0].setNameText("집사", "執事", "管家", "管家", "Butler", "Butler", "Majordome", "Maggiordomo", "Дворецкий", "Butler", "Mayordomo", "Mordomo");
        g_mapCharacterInfo[CHAR_ID.CHAR_SEABEDEXPLORER] = new CharacterAniInfo(CHAR_ID.CHAR_SEABEDEXPLORER, "seabedexplorer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SEABEDEXPLORER].skinList[0].setNameText("해저 탐험가", "海底探検家", "海底探险家", "海底探險家", "Underwater Explorer", "Underwater Explorer", "Scaphandrier", "Esploratrice degli Abissi", "Водолаз", "Unterwasserforscherin", "Exploradora subacuática", "Exploradora subaquática");
        g_mapCharacterInfo[CHAR_ID.CHAR_HAIRDRESSER] = new CharacterAniInfo(CHAR_ID.CHAR_HAIRDRESSER, "hairdresser", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_HAIRDRESSER].skinList[0].setNameText("헤어 디자이너", "ヘアデザイナー", "发型师", "髮型設計師", "Hair Designer", "Hair Designer", "Coiffeur", "Hair Designer", "Парикмахер", "Haardesigner", "Peluquero", "Cabeleireiro Estilista");
        g_mapCharacterInfo[CHAR_ID.CHAR_FENCER] = new CharacterAniInfo(CHAR_ID.CHAR_FENCER, "fencer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FENCER].skinList[0].setNameText("펜싱 선수", "フェンシング選手", "击剑运动员", "擊劍運動員", "Fencer", "Fencer", "Escrimeur", "Schermitore", "фехтовальщик", "Fechter", "Esgrimista", "Esgrimista");
        g_mapCharacterInfo[CHAR_ID.CHAR_ADMIRAL] = new CharacterAniInfo(CHAR_ID.CHAR_ADMIRAL, "admiral", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ADMIRAL].skinList[0].setNameText("해군 제독", "海軍提督", "海军提督", "海軍提督", "Admiral", "Admiral", "Amiral", "Ammiraglio", "Адмирал", "Admiral", "Almirante", "Almirante");
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANIC] = new CharacterAniInfo(CHAR_ID.CHAR_MECHANIC, "mechanic", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANIC].skinList[0].setNameText("정비사", "整備士", "维修技师", "設備師", "Mechanic", "Mechanic", "Mécanicienne", "Meccanica", "Механик", "Mechanikerin", "Mecánica", "Mecânica");
        g_mapCharacterInfo[CHAR_ID.CHAR_SKIER] = new CharacterAniInfo(CHAR_ID.CHAR_SKIER, "skier", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKIER].skinList[0].setNameText("스키 선수", "スキー選手", "滑雪运动员", "滑雪選手", "Skier", "Skier", "Skieur", "Sciatore", "Лыжник", "Skifahrer", "Esquiador", "Esquiador");
        g_mapCharacterInfo[CHAR_ID.CHAR_MODEL] = new CharacterAniInfo(CHAR_ID.CHAR_MODEL, "model", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MODEL].skinList[0].setNameText("모델", "モデル", "模特", "模特兒", "Model", "Model", "Top model", "Modella", "Модель", "Model", "Modelo", "Modelo");
        g_mapCharacterInfo[CHAR_ID.CHAR_SUMO] = new CharacterAniInfo(CHAR_ID.CHAR_SUMO, "sumo", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SUMO].skinList[0].setNameText("스모 선수", "相撲選手", "相扑运动员", "相撲選手", "Sumo Wrestler", "Sumo Wrestler", "Joueur de Sumo", "Giocatore di Sumo", "Игрок Сумо", "Sumō", "Jugador de Sumo", "Jogador de Sumô");
        g_mapCharacterInfo[CHAR_ID.CHAR_GARDNER] = new CharacterAniInfo(CHAR_ID.CHAR_GARDNER, "gardner", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GARDNER].skinList[0].setNameText("정원사", "庭師", "园丁", "園丁", "Gardner", "Gardner", "Jardinier", "Giardiniere", "садо́вник", "Gärtner", "Jardinero", "Jardineiro");
        // The kid entry uses "KID" in every slot after the Korean one. The strings are stored as
        // they stand, so the capitals differ from the lowercase key "kid".
        g_mapCharacterInfo[CHAR_ID.CHAR_KID] = new CharacterAniInfo(CHAR_ID.CHAR_KID, "kid", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_KID].skinList[0].setNameText("꼬마 도령", "KID", "KID", "KID", "KID", "KID", "KID", "KID", "KID", "KID", "KID", "KID");
        g_mapCharacterInfo[CHAR_ID.CHAR_GOLFER] = new CharacterAniInfo(CHAR_ID.CHAR_GOLFER, "golfer", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GOLFER].skinList[0].setNameText("골프 선수", "ゴルファー", "高尔夫球运动员", "高爾夫球運動員", "Golfer", "Golfer", "Golfeur", "Golfisti", "Гольфисты", "Golfer", "Golfista", "Golfista");
        g_mapCharacterInfo[CHAR_ID.CHAR_CADDY] = new CharacterAniInfo(CHAR_ID.CHAR_CADDY, "caddy", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CADDY].skinList[0].setNameText("캐디", "キャディー", "球童", "球童", "Caddy", "Caddy", "Caddie", "Caddie", "Кедди", "Caddie", "Caddie", "Caddie");
        g_mapCharacterInfo[CHAR_ID.CHAR_SPHINX] = new CharacterAniInfo(CHAR_ID.CHAR_SPHINX, "sphinx", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPHINX].skinList[0].setNameText("스핑크스", "スフィンクス", "斯芬克斯", "斯芬克斯", "Sphinx", "Sphinx", "Sphinx", "Sfinge", "Сфинкс", "Sphinx", "Esfinge", "Esfinge");
        g_mapCharacterInfo[CHAR_ID.CHAR_MOAI] = new CharacterAniInfo(CHAR_ID.CHAR_MOAI, "moai", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MOAI].skinList[0].setNameText("모아이", "モアイ", "摩艾石像", "摩艾石像", "Moai", "Moai", "Moaï", "Moai", "Моаи", "Moai", "Moái", "Moai");
        // The ITEM run holds six entries: soccer, fisherman, fighter, juggler, florist and
        // catcher. They share 300000, 5000 and BUTTON with the GOLD run and differ from it only in
        // UNLOCK_TYPE.
        g_mapCharacterInfo[CHAR_ID.CHAR_SOCCER] = new CharacterAniInfo(CHAR_ID.CHAR_SOCCER, "soccer", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SOCCER].skinList[0].setNameText("축구 선수", "サッカー選手", "足球运动员", "足球選手", "Soccer Star", "Soccer Star", "Joueur de foot", "Calciatore", "Футболист", "Fußballspieler", "Jugador de Fútbol", "Jogador de Futebol");
        g_mapCharacterInfo[CHAR_ID.CHAR_FISHERMAN] = new CharacterAniInfo(CHAR_ID.CHAR_FISHERMAN, "fisherman", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FISHERMAN].skinList[0].setNameText("낚시꾼", "釣り人", "垂钓人", "垂釣者", "Fisher", "Fisher", "Pêcheur", "Pescatore", "Рыбак", "Fischer", "Pescador", "Pescador");
        g_mapCharacterInfo[CHAR_ID.CHAR_FIGHTER] = new CharacterAniInfo(CHAR_ID.CHAR_FIGHTER, "fighter", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FIGHTER].skinList[0].setNameText("스트리트 파이터", "ストリートファイター", "快打旋风", "快打旋風", "Street Fighter", "Street Fighter", "Street fighter", "Guerriero della Strada", "Уличный боец", "Straßenkämpfer", "Luchador callejero", "Lutador de Rua");
        g_mapCharacterInfo[CHAR_ID.CHAR_JUGGLER] = new CharacterAniInfo(CHAR_ID.CHAR_JUGGLER, "juggler", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_JUGGLER].skinList[0].setNameText("저글러", "ジャグラー", "杂耍者", "雜耍者", "Juggler", "Juggler", "Jongleur", "Giocoliere", "Жонглер", "Jongleur", "Malabarista", "Malabarista");
        g_mapCharacterInfo[CHAR_ID.CHAR_FLORIST] = new CharacterAniInfo(CHAR_ID.CHAR_FLORIST, "florist", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FLORIST].skinList[0].setNameText("플로리스트", "フローリスト", "花卉研究者", "花卉研究者", "Florist", "Florist", "Art floral", "Fiorista", "Флористика", "Gärtner", "Jardinero", "Jardineiro");
        g_mapCharacterInfo[CHAR_ID.CHAR_CATCHER] = new CharacterAniInfo(CHAR_ID.CHAR_CATCHER, "catcher", 0, 0, 300000, UNLOCK_TYPE.ITEM, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CATCHER].skinList[0].setNameText("포수", "捕手", "捕手", "捕手", "Catcher", "Catcher", "Receveur", "Ricevitore", "Кэтчер", "Catcher", "Receptor", "Receptor");
        // The ATTEND run pairs its unlock type with CHAR_SPECIAL_TYPE.TRANSFORM. The werewolf uses
        // 5000 as its extra integer, and the eight ATTEND entries after it all use 20000.
        g_mapCharacterInfo[CHAR_ID.CHAR_WEREWOLF] = new CharacterAniInfo(CHAR_ID.CHAR_WEREWOLF, "werewolf", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 5000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_WEREWOLF].skinList[0].setNameText("늑대 인간", "オオカミ人間", "狼人", "狼人", "Werewolf", "Werewolf", "Loup-garou", "Licantropo", "Оборотень", "Werwölfin", "Mujer loba", "Lobisomem");
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANICAL] = new CharacterAniInfo(CHAR_ID.CHAR_MECHANICAL, "mechanical", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_MECHANICAL].skinList[0].setNameText("기계 공학자", "機械工学者", "机械工程师", "機械工程師", "Mechanical Engineers", "Mechanical Engineers", "Ingénieur", "Ingegnere Meccanico", "Инженер-механик", "Maschinenbauer", "Ingeniero mecánico", "Engenheiro mecânico");
        g_mapCharacterInfo[CHAR_ID.CHAR_DRAGONRIDER] = new CharacterAniInfo(CHAR_ID.CHAR_DRAGONRIDER, "dragonrider", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_DRAGONRIDER].skinList[0].setNameText("드래곤 라이더", "ドラゴンライダー", "龙骑士", "龍騎士", "Dragon Rider", "Dragon Rider", "Chevaucheuse de dragon", "Cavaliere dei Draghi", "Наездница на драконе", "Drachenreiterin", "Jinete de dragón", "Cavaleira do Dragão");
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICALGIRL] = new CharacterAniInfo(CHAR_ID.CHAR_MAGICALGIRL, "magicalgirl", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICALGIRL].skinList[0].setNameText("마법소녀", "魔法少女", "魔法少女", "魔法少女", "Little Magic Girl", "Little Magic Girl", "Petite magicienne", "Piccola Maga", "Маленькая магиня", "Kleines Zaubermädchen", "Niña mágica", "Pequena Menina Magia");
        g_mapCharacterInfo[CHAR_ID.CHAR_ELEMENTALIST] = new CharacterAniInfo(CHAR_ID.CHAR_ELEMENTALIST, "elementalist", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_ELEMENTALIST].skinList[0].setNameText("정령술사", "精霊術師", "精灵师", "政令術士", "Invoker", "Invoker", "Invocatrice", "Invocatrice", "Заклинательница", "Schamanin", "Invocadora", "Invocadora");
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEQUEEN] = new CharacterAniInfo(CHAR_ID.CHAR_ICEQUEEN, "icequeen", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_ICEQUEEN].skinList[0].setNameText("얼음여왕", "氷の女王", "冰之女王", "冰上女王", "Ice Queen", "Ice Queen", "Reine de glace", "Regina dei Ghiacci", "Ледяная королева", "Eiskönigin", "Reina de hielo", "Rainha do Gelo");
        g_mapCharacterInfo[CHAR_ID.CHAR_DOKKAEBI] = new CharacterAniInfo(CHAR_ID.CHAR_DOKKAEBI, "dokkaebi", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_DOKKAEBI].skinList[0].setNameText("도깨비", "トッケビ", "妖怪", "妖怪", "Dokkaebi", "Dokkaebi", "Yōkai", "Yōkai", "Ёкай", "Yōkai", "Yōkai", "Yōkai");
        g_mapCharacterInfo[CHAR_ID.CHAR_FALLENANGEL] = new CharacterAniInfo(CHAR_ID.CHAR_FALLENANGEL, "fallenangel", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_FALLENANGEL].skinList[0].setNameText("타락천사", "堕天使", "堕天使", "墮天使", "Fallen Angel", "Fallen Angel", "Ange Déchu", "Angelo Caduto", "Падшие ангелы", "Höllensturz", "Ángel Caído", "Anjo Caído");
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETONKING] = new CharacterAniInfo(CHAR_ID.CHAR_SKELETONKING, "skeletonking", 0, 0, 300000, UNLOCK_TYPE.ATTEND, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETONKING].skinList[0].setNameText("스켈레톤", "骨格", "骨架", "骨架", "Skeleton", "Skeleton", "Squelette", "Scheletro", "Скелет", "Skelett", "Esqueleto", "Esqueleto");
        // The Sun Wukong and monk entries are GOLD but not like the rest of that run. They use
        // 20000 and TRANSFORM instead of 5000 and BUTTON, so the special type and the extra
        // integer are chosen per entry, not by unlock type.
        g_mapCharacterInfo[CHAR_ID.CHAR_SUNWUKONG] = new CharacterAniInfo(CHAR_ID.CHAR_SUNWUKONG, "sunwukong", 0, 0, 300000, UNLOCK_TYPE.GOLD, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_SUNWUKONG].skinList[0].setNameText("손오공", "孫悟空", "孙悟空", "孫悟空", "Sun Wukong", "Sun Wukong", "Sun Wukong", "Sun Wukong", "Сунь Укун", "Sun Wukong", "Sun Wukong", "Sun Wukong");
        g_mapCharacterInfo[CHAR_ID.CHAR_MONK] = new CharacterAniInfo(CHAR_ID.CHAR_MONK, "monk", 0, 0, 300000, UNLOCK_TYPE.GOLD, 20000, CHAR_SPECIAL_TYPE.TRANSFORM);
        g_mapCharacterInfo[CHAR_ID.CHAR_MONK].skinList[0].setNameText("수도승", "修道僧", "修道僧", "修道僧", "Monk", "Monk", "Moine", "Monaco", "Монах", "Mönch", "Monje", "Monge");
        // The WEEKLY_MISSION run covers the 33 entries from here through Inspector Lestrade. All
        // use 300000, 5000 and BUTTON, and none adds an extra skin, so each has only the default
        // skin named right after construction.
        g_mapCharacterInfo[CHAR_ID.CHAR_GUANYU] = new CharacterAniInfo(CHAR_ID.CHAR_GUANYU, "guanyu", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GUANYU].skinList[0].setNameText("관우", "関羽", "关羽", "關羽", "Guan Yu", "Guan Yu", "Guan Yu", "Guan Yu", "Гуань Юй", "Guan Yu", "Guan Yu", "Guan Yu");
        g_mapCharacterInfo[CHAR_ID.CHAR_ZHANGFEI] = new CharacterAniInfo(CHAR_ID.CHAR_ZHANGFEI, "zhangfei", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZHANGFEI].skinList[0].setNameText("장비", "張飛", "张飞", "張飛", "Zhang Fei", "Zhang Fei", "Zhang Fei", "Zhang Fei", "Чжан Фэй", "Zhang Fei", "Zhang Fei", "Zhang Fei");
        g_mapCharacterInfo[CHAR_ID.CHAR_DIAOCHAN] = new CharacterAniInfo(CHAR_ID.CHAR_DIAOCHAN, "diaochan", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_DIAOCHAN].skinList[0].setNameText("초선", "貂蝉", "貂蝉", "貂蟬", "Diaochan", "Diaochan", "Diao Chan", "Diao Chan", "Дяочань", "Diaochan", "Diaochan", "Diaochan");
        g_mapCharacterInfo[CHAR_ID.CHAR_HERMES] = new CharacterAniInfo(CHAR_ID.CHAR_HERMES, "hermes", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_HERMES].skinList[0].setNameText("헤르메스", "ヘルメース", "赫耳墨斯", "赫耳墨斯", "Hermes", "Hermes", "Hermès", "Ermes", "Гермес", "Hermes", "Hermes", "Hermes");
        g_mapCharacterInfo[CHAR_ID.CHAR_ATHENA] = new CharacterAniInfo(CHAR_ID.CHAR_ATHENA, "athena", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ATHENA].skinList[0].setNameText("아테나", "アテーナー", "雅典娜", "雅典娜", "Athena", "Athena", "Athéna", "Atena", "Афина", "Athene", "Atenea", "Atena");
        g_mapCharacterInfo[CHAR_ID.CHAR_HADES] = new CharacterAniInfo(CHAR_ID.CHAR_HADES, "hades", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_HADES].skinList[0].setNameText("하데스", "ハーデース", "哈得斯", "哈得斯", "Hades", "Hades", "Hadès", "Ade", "Аид", "Hades", "Hades", "Hades");
        g_mapCharacterInfo[CHAR_ID.CHAR_POSEIDON] = new CharacterAniInfo(CHAR_ID.CHAR_POSEIDON, "poseidon", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_POSEIDON].skinList[0].setNameText("포세이돈", "ポセイドーン", "波塞冬", "波塞冬", "Poseidon", "Poseidon", "Poséidon", "Poseidone", "Посейдон", "Poseidon", "Poseidón", "Posídon");
        g_mapCharacterInfo[CHAR_ID.CHAR_GRIMREAPER] = new CharacterAniInfo(CHAR_ID.CHAR_GRIMREAPER, "grimreaper", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GRIMREAPER].skinList[0].setNameText("사신", "死神", "死神", "死神", "Grim Reaper", "Grim Reaper", "Faucheuse", "Tristo Mietitore", "Мрачный Жнец", "Sensenmann", "La Parca", "Ceifador da Morte");
        g_mapCharacterInfo[CHAR_ID.CHAR_GHOST] = new CharacterAniInfo(CHAR_ID.CHAR_GHOST, "ghost", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GHOST].skinList[0].setNameText("유령", "幽霊", "幽灵", "幽靈", "Ghost", "Ghost", "Fantôme", "Fantasma", "Призрак", "Geist", "Fantasma", "Fantasma");
        g_mapCharacterInfo[CHAR_ID.CHAR_PUPPET] = new CharacterAniInfo(CHAR_ID.CHAR_PUPPET, "puppet", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PUPPET].skinList[0].setNameText("꼭두각시 인형", "パペット", "牵线木偶 ", "木偶", "Puppet", "Puppet", "Marionnette", "Marionetta", "Кукла", "Puppe", "Marioneta", "Fantoche");
        g_mapCharacterInfo[CHAR_ID.CHAR_INVISIBLE] = new CharacterAniInfo(CHAR_ID.CHAR_INVISIBLE, "invisible", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_INVISIBLE].skinList[0].setNameText("투명인간", "透明人間", "隐形人", "透明人", "Invisible Man", "Invisible Man", "Femme invisible", "Donna Invisibile", "Женщина-невидимка", "Unsichtbare", "Mujer invisible", "Mulher invisível");
        g_mapCharacterInfo[CHAR_ID.CHAR_WEATHERMASTER] = new CharacterAniInfo(CHAR_ID.CHAR_WEATHERMASTER, "weathermaster", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_WEATHERMASTER].skinList[0].setNameText("날씨 지배자", "お天気マスター", "天气主宰者", "天氣掌控者", "Weather Master", "Weather Master", "Maîtresse des éléments", "Maestra del Clima", "Мастер погоды", "Wettermeisterin", "Maestra del clima", "Mestra da Atmosfera");
        g_mapCharacterInfo[CHAR_ID.CHAR_PSYCHOKINESIS] = new CharacterAniInfo(CHAR_ID.CHAR_PSYCHOKINESIS, "psychokinesis", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_PSYCHOKINESIS].skinList[0].setNameText("염력자", "念動力者", "念力者", "念力者", "Telekinetic", "Telekinetic", "Télékinésiste", "Telecinetica", "Телекинетик", "Telekinetikerin", "Telequinética", "Telequinética");
        g_mapCharacterInfo[CHAR_ID.CHAR_ARCHER] = new CharacterAniInfo(CHAR_ID.CHAR_ARCHER, "archer", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ARCHER].skinList[0].setNameText("양궁 선수", "アーチェリー選手", "射箭运动员", "射箭選手", "Archer", "Archer", "Archer", "Arciere", "Лучница", "Bogenschützin", "Arquera", "Arqueira");
        g_mapCharacterInfo[CHAR_ID.CHAR_GYMNAST] = new CharacterAniInfo(CHAR_ID.CHAR_GYMNAST, "gymnast", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GYMNAST].skinList[0].setNameText("기계체조 선수", "器械体操選手", "竞技体操运动员", "運動體操選手", "Gymnast", "Gymnast", "Gymnaste", "Ginnasta", "гимна́ст", "Turner", "Gimnasta", "Ginasta");
        g_mapCharacterInfo[CHAR_ID.CHAR_SWIMMER] = new CharacterAniInfo(CHAR_ID.CHAR_SWIMMER, "swimmer", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SWIMMER].skinList[0].setNameText("수영 선수", "水泳選手", "游泳运动员", "游泳選手", "Swimmer", "Swimmer", "Nageur", "Nuotatore", "плове́ц", "Schwimmer", "Nadador", "Nadador");
        g_mapCharacterInfo[CHAR_ID.CHAR_MEDUSA] = new CharacterAniInfo(CHAR_ID.CHAR_MEDUSA, "medusa", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_MEDUSA].skinList[0].setNameText("메두사", "メドゥーサ", "美杜莎", "梅杜莎", "Medusa", "Medusa", "Méduse", "Medusa", "Медуза", "Medusa", "Medusa", "Medusa");
        g_mapCharacterInfo[CHAR_ID.CHAR_CENTAUR] = new CharacterAniInfo(CHAR_ID.CHAR_CENTAUR, "centaur", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CENTAUR].skinList[0].setNameText("켄타우로스", "ケンタウロス", "半人马", "人馬", "Centaur", "Centaur", "Centaure", "Centauro", "Кентавр", "Zentaur", "Centauro", "Centauro");
        g_mapCharacterInfo[CHAR_ID.CHAR_ENT] = new CharacterAniInfo(CHAR_ID.CHAR_ENT, "ent", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ENT].skinList[0].setNameText("엔트", "エント", "树精", "樹人", "Ent", "Ent", "Sylvain", "Ent", "Энт", "Ent", "Ent", "Ent");
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATEBOARDER] = new CharacterAniInfo(CHAR_ID.CHAR_SKATEBOARDER, "skateboarder", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKATEBOARDER].skinList[0].setNameText("스케이트보더", "スケートボーダー", "滑板运动员", "滑板運動者", "Skateboarder", "Skateboarder", "Skateboardeuse", "Skateboarder", "Скейтбордистка ", "Skateboarderin", "Skater", "Skater");
        g_mapCharacterInfo[CHAR_ID.CHAR_CYCLIST] = new CharacterAniInfo(CHAR_ID.CHAR_CYCLIST, "cyclist", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CYCLIST].skinList[0].setNameText("사이클리스트", "サイクリスト", "自行车运动员", "自行車騎士", "Cyclist", "Cyclist", "Cycliste", "Ciclista", "велосипедист", "Radfahrer", "Ciclista", "Ciclista");
        g_mapCharacterInfo[CHAR_ID.CHAR_INLINE] = new CharacterAniInfo(CHAR_ID.CHAR_INLINE, "inline", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_INLINE].skinList[0].setNameText("인라인 스케이트보더", "インラインスケートボーダー", "轮滑运动员", "直排輪運動者", "In-line Skater", "In-line Skater", "Skater en ligne", "Pattinatore", "Роллер", "Inline-Skater", "Patinador en línea", "Patinador em linha");
        g_mapCharacterInfo[CHAR_ID.CHAR_GROOM] = new CharacterAniInfo(CHAR_ID.CHAR_GROOM, "groom", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_GROOM].skinList[0].setNameText("신랑", "新郎", "新郎", "新郎", "Groom", "Groom", "Le Jeune Marié", "Lo Sposo", "Жених", "Bräutigam", "Novio", "Novio");
        g_mapCharacterInfo[CHAR_ID.CHAR_BRIDE] = new CharacterAniInfo(CHAR_ID.CHAR_BRIDE, "bride", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_BRIDE].skinList[0].setNameText("신부", "花嫁", "新娘", "新娘", "Bride", "Bride", "La Mariee", "La Sposa", "Невеста", "Braut", "Novia", "Noiva");
        g_mapCharacterInfo[CHAR_ID.CHAR_ORC] = new CharacterAniInfo(CHAR_ID.CHAR_ORC, "orc", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_ORC].skinList[0].setNameText("오크", "オーク", "半兽人", "半獸人", "ORC", "ORC", "Orque", "Orco", "Орки", "Ork", "Orco", "Orc");
        g_mapCharacterInfo[CHAR_ID.CHAR_TROLL] = new CharacterAniInfo(CHAR_ID.CHAR_TROLL, "troll", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_TROLL].skinList[0].setNameText("트롤", "トロール", "洞穴巨人", "洞穴巨人", "Troll", "Troll", "Troll", "Troll", "Тролль", "Troll", "Trol", "Troll");
        // The fairy's English text matches the elf entry's "Fairy". Two different keys, "fairy"
        // and "elf", therefore share a display name.
        g_mapCharacterInfo[CHAR_ID.CHAR_FAIRY] = new CharacterAniInfo(CHAR_ID.CHAR_FAIRY, "fairy", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_FAIRY].skinList[0].setNameText("페어리", "フェアリー", "小仙子", "小仙子", "Fairy", "Fairy", "Fée", "Fata", "Фея", "Fee", "Hada", "Fada");
        g_mapCharacterInfo[CHAR_ID.CHAR_TINWOODMAN] = new CharacterAniInfo(CHAR_ID.CHAR_TINWOODMAN, "tinwoodman", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_TINWOODMAN].skinList[0].setNameText("양철 나무꾼", "ブリキの木こり", "铁皮人", "鐵皮人", "Tin Woodman", "Tin Woodman", "Le bûcheron en fer blanc", "Uomo di latta", "Железный Дровосек", "Tin Woodman", "Hombre de hojalata", "Homem de Lata");
        g_mapCharacterInfo[CHAR_ID.CHAR_DOROTHY] = new CharacterAniInfo(CHAR_ID.CHAR_DOROTHY, "dorothy", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_DOROTHY].skinList[0].setNameText("도로시", "ドロシー", "桃乐丝", "桃樂絲", "Dorothy", "Dorothy", "Dorothée", "Dorothy", "Дороти", "Dorothy", "Dorothy", "Dorothy");
        g_mapCharacterInfo[CHAR_ID.CHAR_COWARDLYLION] = new CharacterAniInfo(CHAR_ID.CHAR_COWARDLYLION, "cowardlylion", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_COWARDLYLION].skinList[0].setNameText("겁쟁이 사자", "臆病なライオン", "胆小狮", "膽小獅", "Cowardly Lion", "Cowardly Lion", "Lion peureux", "Il leone codardo", "Трусливому Льву", "Feige Löwe", "León cobarde", "Leão Covarde");
        g_mapCharacterInfo[CHAR_ID.CHAR_HOLMES] = new CharacterAniInfo(CHAR_ID.CHAR_HOLMES, "holmes", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_HOLMES].skinList[0].setNameText("셜록 홈즈", "シャーロック・ホームズ", "歇洛克·福尔摩斯", "歇洛克·福爾摩斯", "Sherlock Holmes", "Sherlock Holmes", "Sherlock Holmes", "Sherlock Holmes", "Шерлок Холмс", "Sherlock Holmes", "Sherlock Holmes", "Sherlock Holmes");
        g_mapCharacterInfo[CHAR_ID.CHAR_CLIENT] = new CharacterAniInfo(CHAR_ID.CHAR_CLIENT, "client", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_CLIENT].skinList[0].setNameText("의뢰인", "クライアント", "客户", "客戶", "Client", "Client", "Client", "Cliente", "Клиент", "Client", "Cliente", "Cliente");
        g_mapCharacterInfo[CHAR_ID.CHAR_LESTRADE] = new CharacterAniInfo(CHAR_ID.CHAR_LESTRADE, "lestrade", 0, 0, 300000, UNLOCK_TYPE.WEEKLY_MISSION, 5000, CHAR_SPECIAL_TYPE.BUTTON);
        g_mapCharacterInfo[CHAR_ID.CHAR_LESTRADE].skinList[0].setNameText("레스트레이드 경감", "レストレード", "雷斯垂德探长", "雷斯垂德探長", "Inspector Lestrade", "Inspector Lestrade", "Inspecteur Lestrade", "Ispettore Lestrade", "инспектор Лестрейд", "Inspektor Lestrade", "Inspector Lestrade", "Inspetor Lestrade");
        // The DRAGON_MODE run has four entries: red, blue, mountain and flower dragon. Each uses
        // 50000 as the extra integer and CHAR_SPECIAL_TYPE.FULLEFFECT, which no other entry uses.
        g_mapCharacterInfo[CHAR_ID.CHAR_REDDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_REDDRAGON, "reddragon", 0, 0, 300000, UNLOCK_TYPE.DRAGON_MODE, 50000, CHAR_SPECIAL_TYPE.FULLEFFECT);
        g_mapCharacterInfo[CHAR_ID.CHAR_REDDRAGON].skinList[0].setNameText("레드 드래곤", "レッドドラゴン", "红龙", "紅龍", "Red Dragon", "Red Dragon", "Dragon Rouge", "Drago Rosso", "Красный дракон", "Roter Drache", "Dragón Rojo", "Dragão Vermelho");
        g_mapCharacterInfo[CHAR_ID.CHAR_BLUEDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_BLUEDRAGON, "bluedragon", 0, 0, 300000, UNLOCK_TYPE.DRAGON_MODE, 50000, CHAR_SPECIAL_TYPE.FULLEFFECT);
        g_mapCharacterInfo[CHAR_ID.CHAR_BLUEDRAGON].skinList[0].setNameText("블루 드래곤", "ブルードラゴン", "蓝龙", "藍龍", "Blue Dragon", "Blue Dragon", "Dragon Bleu", "Drago Blu", "Синий дракон", "Blauer Drache", "Dragón Azul", "Dragão Azul");
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_MOUNTAINDRAGON, "mountaindragon", 0, 0, 300000, UNLOCK_TYPE.DRAGON_MODE, 50000, CHAR_SPECIAL_TYPE.FULLEFFECT);
        g_mapCharacterInfo[CHAR_ID.CHAR_MOUNTAINDRAGON].skinList[0].setNameText("대지 드래곤", "大地ドラゴン", "山龙", "山龍", "Mountain Dragon", "Mountain Dragon", "Dragon montagne", "Drago Mountain", "Горный Дракон", "Berg Drache", "Dragón montaña", "Dragão montanha");
        g_mapCharacterInfo[CHAR_ID.CHAR_FLOWERDRAGON] = new CharacterAniInfo(CHAR_ID.CHAR_FLOWERDRAGON, "flowerdragon", 0, 0, 300000, UNLOCK_TYPE.DRAGON_MODE, 50000, CHAR_SPECIAL_TYPE.FULLEFFECT);
        g_mapCharacterInfo[CHAR_ID.CHAR_FLOWERDRAGON].skinList[0].setNameText("플라워 드래곤", "花ドラゴン", "花龙", "花龍", "Flower Dragon", "Flower Dragon", "Dragon Fleur", "Drago Fiore", "Цветок дракон", "Blüte Drache", "Dragón Flor", "Dragão Flor");
        // The animal trainer is the only character whose own unlock type is GEM with a non-zero
        // extra value, 1000. It is also the only entry with CHAR_SPECIAL_TYPE.DOUBLE_PET.
        g_mapCharacterInfo[CHAR_ID.CHAR_ANIMAL] = new CharacterAniInfo(CHAR_ID.CHAR_ANIMAL, "animal", 0, 0, 300000, UNLOCK_TYPE.GEM, 1000, CHAR_SPECIAL_TYPE.DOUBLE_PET);
        g_mapCharacterInfo[CHAR_ID.CHAR_ANIMAL].skinList[0].setNameText("조련사", "調教師", "驯兽师", "訓獸師", "Trainer", "Trainer", "Enseignant", "Allenatore", "Тренер", "Trainer(in)", "Entrenador", "Treinador");
        // This entry is separate from CHAR_RANDOM at the top of the table. It has a different key
        // and unlock type, so both are stored. It uses the seven-argument form with an extra
        // integer of 0.
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOMCHARACTER] = new CharacterAniInfo(CHAR_ID.CHAR_RANDOMCHARACTER, "randomcharacter", 0, 0, 300000, UNLOCK_TYPE.GEM, 0);
        g_mapCharacterInfo[CHAR_ID.CHAR_RANDOMCHARACTER].skinList[0].setNameText("랜덤캐릭터", "ランダムキャラクター", "随机人物形象", "隨機腳色", "RandomCharacter", "RandomCharacter", "Personnage aléatoire", "Personaggio Casuale", "Случайный персонаж", "Zufälliger Charakter", "Personaje aleatorio", "Personagem aleatória");

        // Written last, so it is inserted last, under the key "shadow". It is the only entry with
        // no setNameText call, so its default skin keeps whatever name text the constructor gives
        // it.
        g_mapCharacterInfo[CHAR_ID.CHAR_NON] = new CharacterAniInfo(CHAR_ID.CHAR_NON, "shadow", 0, 0, 300000, UNLOCK_TYPE.GOLD, 5000, CHAR_SPECIAL_TYPE.BUTTON);

        // Starts the counter at 1, so sequence numbers here are 1-based and 0 is never assigned by
        // this loop.
        int count = 1;
        // The numbers follow the dictionary's enumeration order. For a dictionary built from
        // scratch with no removals, that is in practice the order of insertion above. So
        // CHAR_RANDOM gets 1, CHAR_SALESMAN 2, CHAR_CHEERLEADER 3 and CHAR_NON the highest number.
        // The CHAR_ID enum values play no part in the numbering.
        foreach (KeyValuePair<CHAR_ID, CharacterAniInfo> kvPair in g_mapCharacterInfo)
        {
            // The entry is reached through the indexer rather than kvPair.Value. Setting a field
            // on an indexer's result compiles only for a reference type, so the stored object
            // itself is updated. Reading through the indexer does not change the dictionary's
            // structure, so the foreach continues without an InvalidOperationException.
            g_mapCharacterInfo[kvPair.Key].sequence = count;
            // Increments after the assignment. The value left when the loop ends is one more than
            // the number of entries and is discarded.
            count++;
        }
    }
}
