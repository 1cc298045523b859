/*
 * Builds the item catalog for GameData. _initItem creates a new dictionary keyed by ITEM_ID and
 * adds one ItemInfo per item, each made from a lowercase key string, a flag and a count. After
 * storing each entry, it looks that entry up again to attach two twelve-string arrays of localized
 * text: a name and a lock name. Entries built with true and 3 get lock names where the owner is
 * replaced by ???. Entries built with false and 0 repeat the name as the lock name. Each ItemInfo
 * must be stored before its text setters run, because the setters reach it through the dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameData : Singleton<GameData> {

    /// <summary>
    /// Rebuilds the whole item table from literals, with no inputs and no return value. Its results
    /// land only in g_mapItemInfo, so a lookup there before this runs will not find these entries.
    /// Calling it again discards every earlier ItemInfo and rebuilds all the entries, so any state
    /// kept on the old objects is lost.
    /// </summary>
    private void _initItem()
    {
        // A new dictionary replaces the old one rather than clearing it, so a reference to the old
        // map held elsewhere keeps the old entries. Each entry below goes through the indexer
        // setter, which overwrites an existing key instead of throwing. A repeated ITEM_ID would
        // therefore keep only the last ItemInfo.
        this.g_mapItemInfo = new Dictionary<GameData.ITEM_ID, GameData.ItemInfo>();
        
        //낚시꾼
        this.g_mapItemInfo[GameData.ITEM_ID.EARTHWORM] = 
            new GameData.ItemInfo("earthworm", true, 3);
        // This lookup reads back the entry stored just above. The Dictionary indexer getter throws
        // KeyNotFoundException for a missing key, so the assignment must come first. The twelve
        // strings follow one language order used by every array in this method: Korean, Japanese,
        // simplified Chinese, traditional Chinese, English twice, French, Italian, Russian,
        // German, Spanish and Portuguese.
        this.g_mapItemInfo[GameData.ITEM_ID.EARTHWORM].setNameText(new string[]
            {
                "낚시꾼의 지렁이", "釣り人のミミズ", "垂钓人的蚯蚓",
                "垂釣者的蚯蚓", "Fishing Bait of the Fisher", 
                "Fishing Bait of the Fisher", 
                "Appât du pêcheur",
                "Esca da Pesca del Pescatore", "Наживка рыбака",
                "Angelköder des Fischers", "Cebo del pescador",
                "Isco para a Pesca do Pescador"
            });
        // The lock-name array keeps the same twelve slots as the name array but puts ??? where the
        // owner's title stood. For example, 'Fishing Bait of the Fisher' becomes 'Fishing Bait of
        // the ???'. Each slot index must refer to the same language in both arrays.
        this.g_mapItemInfo[GameData.ITEM_ID.EARTHWORM].setLockNameText(new string[]
            {
                "???의 지렁이", "???のミミズ", "???的蚯蚓",
                "???的蚯蚓", "Fishing Bait of the ???", 
                "Fishing Bait of the ???", 
                "Appât du ???",
                "Esca da Pesca del ???", "Наживка ???",
                "Angelköder des ???", "Cebo del ???",
                "Isco para a Pesca do ???"
            });
                
        //복서
        this.g_mapItemInfo[GameData.ITEM_ID.GLOVE] =
            new GameData.ItemInfo("glove", true, 3);
        // Same store-then-lookup order as the entry above. Slots 4 and 5 again carry identical
        // English text, so an edit to one English string needs the same edit in the other.
        this.g_mapItemInfo[GameData.ITEM_ID.GLOVE].setNameText(new string[]{
                "복서의 황금 글러브", "ゴールデンボクサーのゴールデングローブ",
                "黄金拳击手的黄金拳击手套", "黃金拳擊手的黃金手套",
                "Golden Gloves of the Golden Boxer",
                "Golden Gloves of the Golden Boxer",
                "Gants d’or du boxeur",
                "Guantone Dorato del Pugile Dorato",
                "Золотые перчатки Золотой боксер",
                "Goldene Handschuhe des Goldener Boxer",
                "Guantes dorados del Boxeador dorado",
                "Luvas de Ouro do Pugilista de Ouro"          
        });
        // Built with true and 3, so this entry gets a distinct lock name. In the French slot the
        // whole owner phrase is dropped, leaving 'Gants ???'.
        this.g_mapItemInfo[GameData.ITEM_ID.GLOVE].setLockNameText(new string[]{
                "???의 황금 글러브", "???のゴールデングローブ",
                "???的黄金拳击手套", "???的黃金手套",
                "Golden Gloves of the ???",
                "Golden Gloves of the ???",
                "Gants ???",
                "Guantone Dorato del ???",
                "Золотые перчатки ???",
                "Goldene Handschuhe des ???",
                "Guantes dorados del ???",
                "Luvas de Ouro do ???"          
        });

        //게이머
        this.g_mapItemInfo[GameData.ITEM_ID.JOYSTICK] =
            new GameData.ItemInfo("joystick", true, 3);
        // The English name has no possessive owner, so the English lock name puts ??? at the
        // front: 'Arcade Tower Joystick' becomes '??? Joystick'.
        this.g_mapItemInfo[GameData.ITEM_ID.JOYSTICK].setNameText(
            new string[]{
                "아케이드 타워의 조이스틱", "アーケードタワーのジョイスティック",
                "街机游戏塔的操纵杆", "街機遊戲塔的操縱桿",
                "Arcade Tower Joystick", 
                "Arcade Tower Joystick", 
                "Joystick du tour d'arcade",
                "Joystick Arcade Torre",
                "Джойстик аркадной башни",
                "Arcade-Turm-Joystick",
                "Joystick de Torre Arcade",
                "Joystick da Torre da Arcada"
            });
        // The placeholder's position differs by language here. It leads in English and German,
        // trails in Italian and Spanish, and follows a preposition in French and Portuguese.
        this.g_mapItemInfo[GameData.ITEM_ID.JOYSTICK].setLockNameText(
            new string[]{
                "???의 조이스틱", "???のジョイスティック",
                "???的操纵杆", "???的操縱桿",
                "??? Joystick", 
                "??? Joystick", 
                "Joystick du ???",
                "Joystick ???",
                "Джойстик ???",
                "??? Joystick",
                "Joystick ???",
                "Joystick da ???"
            });

        //비지니스맨
        this.g_mapItemInfo[GameData.ITEM_ID.LUXURYWATCH] =
            new GameData.ItemInfo("luxurywatch", false, 0);
        // First entry built with false and 0. Every entry with that pair passes text identical to
        // its name array as the lock name.
        this.g_mapItemInfo[GameData.ITEM_ID.LUXURYWATCH].setNameText(
            new string[]{"비지니스맨의 고급시계", "ビジネスマンの高級時計",
                "商务人士的高级手表", "商務人士的高級手錶",
                "Businessman's Rolex Watch", 
                "Businessman's Rolex Watch", 
                "Rolex de businessman",
                "Orologio Rolex dell'Uomo d'Affari",
                "Часы Rolex бизнесмена",
                "Rolex des Geschäftsmanns",
                "Reloj Rolex de hombre de negocios",
                "Relógio Rolex do Homem de Negócios"
            });
        // A second array literal with the same twelve strings, not a shared reference. Editing the
        // name array above leaves this one unchanged, so both must be updated together to keep
        // them equal.
        this.g_mapItemInfo[GameData.ITEM_ID.LUXURYWATCH].setLockNameText(
            new string[]{"비지니스맨의 고급시계", "ビジネスマンの高級時計",
                "商务人士的高级手表", "商務人士的高級手錶",
                "Businessman's Rolex Watch", 
                "Businessman's Rolex Watch", 
                "Rolex de businessman",
                "Orologio Rolex dell'Uomo d'Affari",
                "Часы Rolex бизнесмена",
                "Rolex des Geschäftsmanns",
                "Reloj Rolex de hombre de negocios",
                "Relógio Rolex do Homem de Negócios"
            });

        //프로게이머
        this.g_mapItemInfo[GameData.ITEM_ID.MOUSE] =
            new GameData.ItemInfo("mouse", true, 3);
        // Back to the true and 3 pattern, with its own ??? lock name below, in the same language
        // order as the entries above.
        this.g_mapItemInfo[GameData.ITEM_ID.MOUSE].setNameText(
            new string[]{"프로게이머의 마우스", "プロゲーマーのマウス",
                "职业玩家的鼠标", "專業玩家的鼠標",
                "Pro Gamer's Mouse", 
                "Pro Gamer's Mouse", 
                "Souris de pro gamer",
                "Mouse della Giocatrice Pro",
                "Мышь Профессиональный игрок",
                "Maus einer Pro-Gamer",
                "Ratón de jugona profesional",
                "Rato da Jogadora Profissional"
            });
        // The English lock names keep the possessive, giving '???'s Mouse'. The placeholder
        // replaces only the owner word, and the apostrophe-s stays.
        this.g_mapItemInfo[GameData.ITEM_ID.MOUSE].setLockNameText(
            new string[]{"???의 마우스", "???のマウス",
                "???的鼠标", "???的鼠標",
                "???'s Mouse", 
                "???'s Mouse", 
                "Souris de ???",
                "Mouse della ???",
                "Мышь ???",
                "Maus einer ???",
                "Ratón de ???",
                "Rato da ???"
            });

        //검객
        this.g_mapItemInfo[GameData.ITEM_ID.PIRI] =
            new GameData.ItemInfo("piri", false, 0);
        // Built with false and 0. As everywhere in this method, slots 4 and 5 hold the same
        // English text.
        this.g_mapItemInfo[GameData.ITEM_ID.PIRI].setNameText(
            new string[]{"검객의 피리", "サムライの笛", "剑客的笛子", "劍客的笛子",
               "Flute of the Sworded Killer", "Flute of the Sworded Killer", 
                "Flûte du guerrier",
                "Flauto del Killer Spadaccino",
                "Флейта убийцы с мечом",
                "Flöte des Killers mit Schwert",
                "Flauta del espadachín asesino",
                "Flauta do Assassino com Espada"
            });
        // Copied verbatim from the name array, like the other false and 0 entries, so both setters
        // receive equal text.
        this.g_mapItemInfo[GameData.ITEM_ID.PIRI].setLockNameText(
            new string[]{"검객의 피리", "サムライの笛", "剑客的笛子", "劍客的笛子",
               "Flute of the Sworded Killer", "Flute of the Sworded Killer", 
                "Flûte du guerrier",
                "Flauto del Killer Spadaccino",
                "Флейта убийцы с мечом",
                "Flöte des Killers mit Schwert",
                "Flauta del espadachín asesino",
                "Flauta do Assassino com Espada"
            });

        //마녀
        this.g_mapItemInfo[GameData.ITEM_ID.POTION] =
            new GameData.ItemInfo("potion", false, 0);
        // The entry stored above was created from 'potion', the lowercase form of its ITEM_ID
        // member. Every entry in this method follows that same key-to-string match.
        this.g_mapItemInfo[GameData.ITEM_ID.POTION].setNameText(
            new string[]{
                "마녀의 이상한 물약", "魔女の怪しい薬", "魔女的离奇药水",
                "魔女的奇怪藥水",
                "Strange Potion of the Witch", 
                "Strange Potion of the Witch",
                "Potion de sorcière",
                "Strana Pozione della Strega",
                "Странное Ведьма зелье",
                "Seltsamer Hexentrank",
                "Poción de bruja extraña",
                "Poção Estranha da Bruxa"
            });
        // Lock name equals name, as for every false and 0 entry. The shown code pairs true and 3
        // only with ??? lock names, which matters to anyone changing the constructor arguments.
        this.g_mapItemInfo[GameData.ITEM_ID.POTION].setLockNameText(
            new string[]{
                "마녀의 이상한 물약", "魔女の怪しい薬", "魔女的离奇药水",
                "魔女的奇怪藥水",
                "Strange Potion of the Witch", 
                "Strange Potion of the Witch",
                "Potion de sorcière",
                "Strana Pozione della Strega",
                "Странное Ведьма зелье",
                "Seltsamer Hexentrank",
                "Poción de bruja extraña",
                "Poção Estranha da Bruxa"
            });

        //보안관
        this.g_mapItemInfo[GameData.ITEM_ID.REVOLVER] =
            new GameData.ItemInfo("revolver", false, 0);
        // Each text array is a fresh literal, so these setters receive new string[] instances
        // every time the method runs.
        this.g_mapItemInfo[GameData.ITEM_ID.REVOLVER].setNameText(
            new string[]{"보안관의 리볼버", "保安官のリボルバー", "保安的左轮手枪",
                "保安官的左輪手槍",
                "Sheriff's Revolver", 
                "Sheriff's Revolver", 
                "Revolver du shérif",
                "Revolver dello Sceriffo",
                "Револьвер шерифа",
                "Sheriff-Revolver",
                "Revolver del Sheriff",
                "Revólver do Xerife"
            });
        // Identical content to the name array, kept as its own literal. This is one of the 17
        // entries built with false and 0.
        this.g_mapItemInfo[GameData.ITEM_ID.REVOLVER].setLockNameText(
            new string[]{"보안관의 리볼버", "保安官のリボルバー", "保安的左轮手枪",
                "保安官的左輪手槍",
                "Sheriff's Revolver", 
                "Sheriff's Revolver", 
                "Revolver du shérif",
                "Revolver dello Sceriffo",
                "Револьвер шерифа",
                "Sheriff-Revolver",
                "Revolver del Sheriff",
                "Revólver do Xerife"
            });

        //축구
        this.g_mapItemInfo[GameData.ITEM_ID.SOCCERBALL] =
            new GameData.ItemInfo("soccerball", true, 3);
        // Built with true and 3. The English name ends in 'of the Soccer Star', and the lock name
        // below swaps that owner phrase for ???.
        this.g_mapItemInfo[GameData.ITEM_ID.SOCCERBALL].setNameText(
            new string[]{
                "축구선수의 축구공", "サッカー選手のサッカーボール", "足球运动员的足球",
                "足球選手的足球",
                "Soccer Ball of the Soccer Star", 
                "Soccer Ball of the Soccer Star", 
                "Ballon du joueur de foot",
                "Pallone del Calciatore",
                "Футбольный мяч футболиста",
                "Fußball des Fußballspielers",
                "Pelota de fútbol del jugador de fútbol",
                "Bola do Jogador de Futebol"
            });
        // Only the owner phrase is replaced. Slots 2 and 3 both become '???的足球', even though their
        // unlocked names differ.
        this.g_mapItemInfo[GameData.ITEM_ID.SOCCERBALL].setLockNameText(
            new string[]{
                "???의 축구공", "???のサッカーボール", "???的足球",
                "???的足球",
                "Soccer Ball of the ???", 
                "Soccer Ball of the ???", 
                "Ballon du ???",
                "Pallone del ???",
                "Футбольный мяч ???",
                "Fußball des ???",
                "Pelota de fútbol del ???",
                "Bola do ???"
            });

        //탐험가
        this.g_mapItemInfo[GameData.ITEM_ID.TELESCOPE] =
            new GameData.ItemInfo("telescope", false, 0);
        // The dictionary is keyed by ITEM_ID, so changing any of these display strings never
        // affects how the entry is found.
        this.g_mapItemInfo[GameData.ITEM_ID.TELESCOPE].setNameText(
            new string[]{
                "탐험가의 망원경", "冒険家の望遠鏡", "探险家的望远镜",
                "探險家的望遠鏡",
                "Explorer's Binoculars", 
                "Explorer's Binoculars", 
                "Lunette d'explorateur",
                "Binocolo dell'Esploratore",
                "Бинокль исследователя",
                "Fernrohr der Entdeckerp",
                "Prismáticos de exploradora",
                "Binóculos da Exploradora"
            });
        // Same twelve strings as the name array, in the same order. Nothing links the two
        // literals, so keeping them in step is done by hand.
        this.g_mapItemInfo[GameData.ITEM_ID.TELESCOPE].setLockNameText(
            new string[]{"탐험가의 망원경", "冒険家の望遠鏡", "探险家的望远镜",
                "探險家的望遠鏡",
                "Explorer's Binoculars", 
                "Explorer's Binoculars", 
                "Lunette d'explorateur",
                "Binocolo dell'Esploratore",
                "Бинокль исследователя",
                "Fernrohr der Entdeckerp",
                "Prismáticos de exploradora",
                "Binóculos da Exploradora"
            });

        //공주
        this.g_mapItemInfo[GameData.ITEM_ID.GLASSSHOES] =
            new GameData.ItemInfo("glassshoes", false, 0);
        // Slots 2 and 3 hold the same string for this item. The fixed slot order still requires it
        // to appear twice.
        this.g_mapItemInfo[GameData.ITEM_ID.GLASSSHOES].setNameText(
            new string[]{
                "공주의 유리구두", "お姫様のガラスの靴", "公主的玻璃鞋",
                "公主的玻璃鞋",
                "Glass Shoes of the Princess", 
                "Glass Shoes of the Princess", 
                "Pantoufles de verre de la princesse",
                "Scarpette di Cristallo della Principessa",
                "Стеклянные туфли принцессы",
                "Glasschuh der Prinzessin",
                "Zapatos de cristal de la princesa",
                "Sapatos de Vidro da Princesa"
            });
        // Built with false and 0, so this lock-name array repeats the name array slot for slot.
        this.g_mapItemInfo[GameData.ITEM_ID.GLASSSHOES].setLockNameText(
            new string[]{
                "공주의 유리구두", "お姫様のガラスの靴", "公主的玻璃鞋",
                "公主的玻璃鞋",
                "Glass Shoes of the Princess", 
                "Glass Shoes of the Princess", 
                "Pantoufles de verre de la princesse",
                "Scarpette di Cristallo della Principessa",
                "Стеклянные туфли принцессы",
                "Glasschuh der Prinzessin",
                "Zapatos de cristal de la princesa",
                "Sapatos de Vidro da Princesa"
            });

        //쿵푸걸
        this.g_mapItemInfo[GameData.ITEM_ID.HANDFAN] =
            new GameData.ItemInfo("handfan", false, 0);
        // A missing slot would shift every later language by one. For example, dropping slot 5
        // would put the French text where the duplicate English sits.
        this.g_mapItemInfo[GameData.ITEM_ID.HANDFAN].setNameText(
            new string[]{"쿵푸걸의 부채", "カンフーガールの扇子", "功夫女郎的扇子",
               "功夫少女的扇子",
                "Kung Fu Girl Fan", 
                "Kung Fu Girl Fan", 
                "Eventail de la  Fille Kung fu",
                "Ventaglio della Ragazza Kung Fu",
                "Веер мастера Кунгфуистка",
                "Fächer einer Kung-Fu-Girl",
                "Fan de chica Kung Fu",
                "Fã das Garota do Kung fu"
            });
        // Equal to the name array, like the other false and 0 entries.
        this.g_mapItemInfo[GameData.ITEM_ID.HANDFAN].setLockNameText(
            new string[]{
                "쿵푸걸의 부채", "カンフーガールの扇子", "功夫女郎的扇子",
                "功夫少女的扇子",
                "Kung Fu Girl Fan", 
                "Kung Fu Girl Fan", 
                "Eventail de la  Fille Kung fu",
                "Ventaglio della Ragazza Kung Fu",
                "Веер мастера Кунгфуистка",
                "Fächer einer Kung-Fu-Girl",
                "Fan de chica Kung Fu",
                "Fã das Garota do Kung fu"
            });

        //좀비
        this.g_mapItemInfo[GameData.ITEM_ID.TEETH] =
            new GameData.ItemInfo("teeth", false, 0);
        // The method never checks array lengths. Keeping exactly twelve strings per array is up to
        // whoever edits these literals.
        this.g_mapItemInfo[GameData.ITEM_ID.TEETH].setNameText(
            new string[]{"좀비의 썪은이빨", "ゾンビの腐り落ちた歯", "僵尸的烂牙",
                "僵屍的混合牙齒",
                "Decayed Zombie Teeth", 
                "Decayed Zombie Teeth", 
                "Dent gâtée de zombie",
                "Denti Putrefatti dello Zombie",
                "Гниющий зуб зомби",
                "Vermoderte Zombie zähne",
                "Diente caído de zombi",
                "Dentes de Zumbi Estragados"
            });
        // Lock name repeats the name text, so the two setters get equal arrays.
        this.g_mapItemInfo[GameData.ITEM_ID.TEETH].setLockNameText(
            new string[]{"좀비의 썪은이빨", "ゾンビの腐り落ちた歯", "僵尸的烂牙",
                "僵屍的混合牙齒",
                "Decayed Zombie Teeth", 
                "Decayed Zombie Teeth", 
                "Dent gâtée de zombie",
                "Denti Putrefatti dello Zombie",
                "Гниющий зуб зомби",
                "Vermoderte Zombie zähne",
                "Diente caído de zombi",
                "Dentes de Zumbi Estragados"
            });

        //발레리나
        this.g_mapItemInfo[GameData.ITEM_ID.TIARA] =
            new GameData.ItemInfo("tiara", false, 0);
        // The method has no branching. Every item listed is added on each call, in the order
        // written.
        this.g_mapItemInfo[GameData.ITEM_ID.TIARA].setNameText(
            new string[]{
                "발레리나의 티아라", "バレリーナのティアラ", "芭蕾舞女者的头冠",
                "芭蕾女舞者的王冠",
                "Ballerina's Tiara", 
                "Ballerina's Tiara", 
                "Tiare de ballerine",
                "Tiara della Ballerina",
                "Диадема Балерина",
                "Tiara der Ballerina",
                "Tiara de bailarina",
                "Tiara da bailarina"
            });
        // Matching copy of this entry's name array, as with the other false and 0 items.
        this.g_mapItemInfo[GameData.ITEM_ID.TIARA].setLockNameText(
            new string[]{
                "발레리나의 티아라", "バレリーナのティアラ", "芭蕾舞女者的头冠",
                "芭蕾女舞者的王冠",
                "Ballerina's Tiara", 
                "Ballerina's Tiara", 
                "Tiare de ballerine",
                "Tiara della Ballerina",
                "Диадема Балерина",
                "Tiara der Ballerina",
                "Tiara de bailarina",
                "Tiara da bailarina"
            });

        //주술사
        this.g_mapItemInfo[GameData.ITEM_ID.VOODOODOLL] =
            new GameData.ItemInfo("voodoodoll", false, 0);
        // For every entry in this method, the name setter is called before the lock-name setter.
        this.g_mapItemInfo[GameData.ITEM_ID.VOODOODOLL].setNameText(
            new string[]{
                "주술사의 저주인형", "呪術師の呪い人形", "巫师的诅咒娃娃",
                "巫師的詛咒娃娃",
                "Shaman's Voodoo Doll", 
                "Shaman's Voodoo Doll", 
                "Poupée vaudou du chamane",
                "Bambola Voodoo della Sciamana",
                "Шаманская кукла вуду",
                "Voodoopuppe der Schamanin",
                "Muñeca de vudú chamánica",
                "Boneca de Vudu da Xamã"
            });
        // Equal copy of the name array, because no ??? form is supplied for false and 0 entries.
        this.g_mapItemInfo[GameData.ITEM_ID.VOODOODOLL].setLockNameText(
            new string[]{
                "주술사의 저주인형", "呪術師の呪い人形", "巫师的诅咒娃娃",
                "巫師的詛咒娃娃",
                "Shaman's Voodoo Doll", 
                "Shaman's Voodoo Doll", 
                "Poupée vaudou du chamane",
                "Bambola Voodoo della Sciamana",
                "Шаманская кукла вуду",
                "Voodoopuppe der Schamanin",
                "Muñeca de vudú chamánica",
                "Boneca de Vudu da Xamã"
            });
        
        //드라큘라
        this.g_mapItemInfo[GameData.ITEM_ID.BLOODJUICE] =
            new GameData.ItemInfo("bloodjuice", false, 0);
        // Some strings here span separate source lines but are still single elements, so the array
        // still counts twelve.
        this.g_mapItemInfo[GameData.ITEM_ID.BLOODJUICE].setNameText(
            new string[]{
                "드라큘라의 혈액 주스", "ドラキュラのブラッドジュース", 
                "德古拉的血液果汁",
                "吸血鬼德古拉的鮮血果汁",
                "Dracula's Blood Juice", 
                "Dracula's Blood Juice", 
                "Boisson au sang du Dracula",
                "Succo di Sangue del Dracula",
                "Кровавый сок Дракула",
                "Dracula blutsaft",
                "Zumo sangriento del Drácula",
                "Suco de Sangue do Drácula"
            });
        // Same twelve strings as the name array above.
        this.g_mapItemInfo[GameData.ITEM_ID.BLOODJUICE].setLockNameText(
            new string[]{
                "드라큘라의 혈액 주스", "ドラキュラのブラッドジュース",
                "德古拉的血液果汁",
                "吸血鬼德古拉的鮮血果汁",
                "Dracula's Blood Juice", 
                "Dracula's Blood Juice", 
                "Boisson au sang du Dracula",
                "Succo di Sangue del Dracula",
                "Кровавый сок Дракула",
                "Dracula blutsaft",
                "Zumo sangriento del Drácula",
                "Suco de Sangue do Drácula"
            });
        
        //우주인
        this.g_mapItemInfo[GameData.ITEM_ID.COMPANIONDOG] =
            new GameData.ItemInfo("companiondog", false, 0);
        // The ITEM_ID key is written out on each of the entry's three lines. Renaming the key
        // means updating all three.
        this.g_mapItemInfo[GameData.ITEM_ID.COMPANIONDOG].setNameText(
            new string[]{
                "우주인의 애완견", "宇宙人のペット", "太空人的宠物狗",
                "太空人的寵物犬",
                "Astronaut's Pet", 
                "Astronaut's Pet", 
                "Animal de compagnie de l'astronaute",
                "Cucciolo dell'Astronauta",
                "Космонавт зверюшка",
                "Haustier des Astronaut",
                "Mascota del Astronauta",
                "Animal de Estimação Astronauta"
            });
        // Lock name matches the name, keeping the false and 0 pattern.
        this.g_mapItemInfo[GameData.ITEM_ID.COMPANIONDOG].setLockNameText(
            new string[]{
                "우주인의 애완견", "宇宙人のペット", "太空人的宠物狗",
                "太空人的寵物犬",
                "Astronaut's Pet", 
                "Astronaut's Pet", 
                "Animal de compagnie de l'astronaute",
                "Cucciolo dell'Astronauta",
                "Космонавт зверюшка",
                "Haustier des Astronaut",
                "Mascota del Astronauta",
                "Animal de Estimação Astronauta"
            });
        
        //저글러
        this.g_mapItemInfo[GameData.ITEM_ID.JUGGLING] =
            new GameData.ItemInfo("juggling", true, 3);
        // Built with true and 3, the sixth of eight such entries, so a ??? lock name follows.
        this.g_mapItemInfo[GameData.ITEM_ID.JUGGLING].setNameText(
            new string[]{
                "저글러의 저글링", "ジャグラーのジャグリング", "杂耍者的杂耍",
                "雜耍者的雜耍",
                "Juggler's Juggling", 
                "Juggler's Juggling", 
                "Quilles de jongleur",
                "Attrezzi del Giocoliere",
                "Жонглерские принадлежности",
                "Jonglieren des Jongleurs",
                "Malabares de malabarista",
                "Malabarismo do Malabarista"
            });
        // In the Russian slot the placeholder replaces the leading adjective, giving '???
        // принадлежности'. The placeholder takes a different grammatical position in each
        // language.
        this.g_mapItemInfo[GameData.ITEM_ID.JUGGLING].setLockNameText(
            new string[]{
                "???의 저글링", "???のジャグリング", "???的杂耍",
                "???的雜耍",
                "???'s Juggling", 
                "???'s Juggling", 
                "Quilles de ???",
                "Attrezzi del ???",
                "??? принадлежности",
                "Jonglieren des ???",
                "Malabares de ???",
                "Malabarismo do ???"
            });
        
        //위장사
        this.g_mapItemInfo[GameData.ITEM_ID.CAMOUFLAGECREAM] =
            new GameData.ItemInfo("camouflagecream", false, 0);
        // Built with false and 0. Only the ITEM_ID key decides which dictionary entry this text is
        // attached to.
        this.g_mapItemInfo[GameData.ITEM_ID.CAMOUFLAGECREAM].setNameText(
            new string[]{
                "특수부대원의 위장크림", "特殊部隊の偽装クリーム", 
                "特种部队成员的伪装霜",
                "特種部隊士兵的偽裝霜",
                "Special Forces Soldier Camo Cream", 
                "Special Forces Soldier Camo Cream", 
                "Camouflage de Soldat des forces spéciales",
                "Crema Mimetica dei Soldato delle forze speciali",
                "Камуфляжная мазь Спецназовец",
                "Camouflagecreme des Soldat einer Spezialeinheit",
                "Maquillaje de camuflaje de Soldado de fuerzas",
                "Creme de Camuflagem do Soldado das Forças"
            });
        // Equal copy of the name array for this false and 0 entry.
        this.g_mapItemInfo[GameData.ITEM_ID.CAMOUFLAGECREAM].setLockNameText(
            new string[]{
                "특수부대원의 위장크림", "特殊部隊の偽装クリーム", 
                "特种部队成员的伪装霜",
                "特種部隊士兵的偽裝霜",
                "Special Forces Soldier Camo Cream", 
                "Special Forces Soldier Camo Cream", 
                "Camouflage de Soldat des forces spéciales",
                "Crema Mimetica dei Soldato delle forze speciali",
                "Камуфляжная мазь Спецназовец",
                "Camouflagecreme des Soldat einer Spezialeinheit",
                "Maquillaje de camuflaje de Soldado de fuerzas",
                "Creme de Camuflagem do Soldado das Forças"
            });

        //해적
        this.g_mapItemInfo[GameData.ITEM_ID.MONKEY] =
            new GameData.ItemInfo("monkey", false, 0);
        // If the ITEM_ID members used here have distinct values, each indexer assignment adds a
        // new entry, giving 25 entries when the method ends.
        this.g_mapItemInfo[GameData.ITEM_ID.MONKEY].setNameText(
            new string[]{
                "해적의 원숭이", "海賊の猿", "海盗的猴子",
                "海盜的猴子",
                "Pirate Monkey", 
                "Pirate Monkey", 
                "Singe de pirate",
                "Scimmia del Pirata",
                "Обезьянка пирата",
                "Piratenaffe",
                "Mono pirata",
                "Macaco Pirata"
            });
        // Lock name repeats the name for this item.
        this.g_mapItemInfo[GameData.ITEM_ID.MONKEY].setLockNameText(
            new string[]{
                "해적의 원숭이", "海賊の猿", "海盗的猴子",
                "海盜的猴子",
                "Pirate Monkey", 
                "Pirate Monkey", 
                "Singe de pirate",
                "Scimmia del Pirata",
                "Обезьянка пирата",
                "Piratenaffe",
                "Mono pirata",
                "Macaco Pirata"
            });

        //파이터
        this.g_mapItemInfo[GameData.ITEM_ID.KNUCKLE] =
            new GameData.ItemInfo("knuckle", true, 3);
        // Built with true and 3. The blank line before the closing brace adds no element, so the
        // array still holds twelve strings.
        this.g_mapItemInfo[GameData.ITEM_ID.KNUCKLE].setNameText(
            new string[]{
                "스트리트 파이터의 너클", "ストリートファイターのナックル",
                "快打旋风的指节环", "快打旋風的指關節",
                "Knuckles of the Street Fighter", 
                "Knuckles of the Street Fighter", 
                "Poing américain du street fighter",
                "Tirapugni del Guerriero della Strada",
                "Кастет уличного бойца",
                "Schlagring der Straßenkämpfer",
                "Nudillos de luchador callejero",
                "Nós dos Dedos do Lutador de Rua"

            });
        // The owner phrase is replaced by ??? in every slot. For example, 'Knuckles of the Street
        // Fighter' becomes 'Knuckles of the ???'.
        this.g_mapItemInfo[GameData.ITEM_ID.KNUCKLE].setLockNameText(
            new string[]{
                "???의 너클", "???のナックル", "???的指节环",
                "???的指關節",
                "Knuckles of the ???", 
                "Knuckles of the ???", 
                "Poing américain du ???",
                "Tirapugni del ???",
                "Кастет ???",
                "Schlagring der ???",
                "Nudillos de ???",
                "Nós dos Dedos do ???"

            });

        //검도
        this.g_mapItemInfo[GameData.ITEM_ID.SWORD] =
            new GameData.ItemInfo("sword", false, 0);
        // Built with false and 0, so its lock name below is a verbatim copy.
        this.g_mapItemInfo[GameData.ITEM_ID.SWORD].setNameText(
            new string[]{
                "검도 선수의 진검", "剣道選手の真剣", "剑道运动员的真剑",
                "劍道選手的真劍",
                "Kendo player's Rapier", 
                "Kendo player's Rapier", 
                "Lame de kendo",
                "Spada del Lottatore di Kendo",
                "Рапира мастера Кендо",
                "Degen des Kendo-Spielers",
                "Espada de luchador de kendo",
                "Floreste do lutador de Kendo"
            });
        // Verbatim copy of the name array above.
        this.g_mapItemInfo[GameData.ITEM_ID.SWORD].setLockNameText(
            new string[]{
                "검도 선수의 진검", "剣道選手の真剣", "剑道运动员的真剑",
                "劍道選手的真劍",
                "Kendo player's Rapier", 
                "Kendo player's Rapier", 
                "Lame de kendo",
                "Spada del Lottatore di Kendo",
                "Рапира мастера Кендо",
                "Degen des Kendo-Spielers",
                "Espada de luchador de kendo",
                "Floreste do lutador de Kendo"
            });

        //피자배달소녀
        this.g_mapItemInfo[GameData.ITEM_ID.HELMET] =
            new GameData.ItemInfo("helmet", true, 3);
        // The last true and 3 entry. The name array includes the owner, and the lock name below
        // keeps the item word with ??? for the owner.
        this.g_mapItemInfo[GameData.ITEM_ID.HELMET].setNameText(
            new string[]{
                "소녀 피자배달부의 헬멧", "ピザ配達少女のヘルメット", 
                "比萨饼少女派送员的头盔", "宅配披薩少女的安全帽",
                "Pizza Delivery Girl's Helmet",
                "Pizza Delivery Girl's Helmet",
                "Casque de la livreuse de pizzas",
                "Caschetto della Ragazza delle Consegne delle Pizze",
                "Шлем разносчицы пиццы",
                "Helm der Pizzalieferantin",
                "Casco de repartidora de pizzas",
                "Capacete da Entregadora de Pizzas"
            });
        // Example: slot 4, 'Pizza Delivery Girl's Helmet', becomes '???'s Helmet', dropping the
        // whole owner phrase before the possessive.
        this.g_mapItemInfo[GameData.ITEM_ID.HELMET].setLockNameText(
            new string[]{
                "???의 헬멧", "???のヘルメット", 
                "???的头盔", "???的安全帽",
                "???'s Helmet",
                "???'s Helmet",
                "Casque de la ???",
                "Caschetto della ???",
                "Шлем ???",
                "Helm der ???",
                "Casco de ???",
                "Capacete da ???"
            });

        //비밀요원
        this.g_mapItemInfo[GameData.ITEM_ID.DISGUISEKIT] =
            new GameData.ItemInfo("disguisekit", false, 0);
        // Built with false and 0. The last entries follow the same store-then-lookup order as
        // every earlier one.
        this.g_mapItemInfo[GameData.ITEM_ID.DISGUISEKIT].setNameText(
            new string[]{
                "비밀요원의 분장 도구", "秘密要員の変装道具", 
                "秘密特工的伪装工具",
                "秘密要員的化妝工具",
                "Disguise Kit of the Secret Agent", 
                "Disguise Kit of the Secret Agent", 
                "Kit de déguisement d'agent secret",
                "Kit di Travestimento dell'Agente Segreto",
                "Маскировочный набор секретного агента",
                "Verkleidungsset des Geheimagent",
                "Kit de disfraz del agente secreto",
                "Kit de Disfarce do Agente Secreto"
            });
        // Equal copy of the name array above.
        this.g_mapItemInfo[GameData.ITEM_ID.DISGUISEKIT].setLockNameText(
            new string[]{
                "비밀요원의 분장 도구", "秘密要員の変装道具", 
                "秘密特工的伪装工具",
                "秘密要員的化妝工具",
                "Disguise Kit of the Secret Agent", 
                "Disguise Kit of the Secret Agent", 
                "Kit de déguisement d'agent secret",
                "Kit di Travestimento dell'Agente Segreto",
                "Маскировочный набор секретного агента",
                "Verkleidungsset des Geheimagent",
                "Kit de disfraz del agente secreto",
                "Kit de Disfarce do Agente Secreto"
            });

        //래퍼
        this.g_mapItemInfo[GameData.ITEM_ID.BANKROLL] =
            new GameData.ItemInfo("bankroll", false, 0);
        // Final entry, built with false and 0. After its two setters run, the method returns with
        // every listed item in the map.
        this.g_mapItemInfo[GameData.ITEM_ID.BANKROLL].setNameText(
            new string[]{
                "럭셔리 래퍼의 돈다발", "お洒落ラッパーの札束", 
                "奢华说唱歌手的钱沓子",
                "奢侈的說唱藝人的一綑錢",
                "Luxurious Rapper's Stack of Money", 
                "Luxurious Rapper's Stack of Money", 
                "Pile d'argent de Rappeur blingbling",
                "Mazzetta di Banconote del Rapper lussurioso",
                "Пачка денег Стильный рэпер",
                "Geldstapel des Luxus-Rapper",
                "Montón de dinero del Rapero de lujo",
                "Pilha de Dinheiro do Rapper luxuoso"
            });
        // Last call of the method. The lock name again repeats the name, as for all 17 false and 0
        // entries.
        this.g_mapItemInfo[GameData.ITEM_ID.BANKROLL].setLockNameText(
            new string[]{
                "럭셔리 래퍼의 돈다발", "お洒落ラッパーの札束", 
                "奢华说唱歌手的钱沓子",
                "奢侈的說唱藝人的一綑錢",
                "Luxurious Rapper's Stack of Money", 
                "Luxurious Rapper's Stack of Money", 
                "Pile d'argent de Rappeur blingbling",
                "Mazzetta di Banconote del Rapper lussurioso",
                "Пачка денег Стильный рэпер",
                "Geldstapel des Luxus-Rapper",
                "Montón de dinero del Rapero de lujo",
                "Pilha de Dinheiro do Rapper luxuoso"
            });
    }   
}
