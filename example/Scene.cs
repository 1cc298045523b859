// The host's part (what Unity and the Android device do for the game): builds the one scene the way Unity
// loads it, sends the native plugin's start-up messages, runs frames and hands on the player's commands.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Scene
{
	public static void Load()
	{
		Host.Reset();
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", GameServer.Start());

		GameObject setup = Root("Setup");
		setup.AddComponent<Setup>();

		// The UI root: CoinShopUI starts inactive (CoinShopManager.Awake reads GameData.GameMgr, set in GameMgr.Start).
		GameObject uiRoot = Root("UIRoot");
		UISpriteMgr uiMgr = uiRoot.AddComponent<UISpriteMgr>();
		uiMgr.CoinShopUI = new GameObject("CoinShopUI");
		uiMgr.CoinShopUI.SetActive(false);
		uiMgr.CoinShopUI.transform.parent = uiRoot.transform;
		uiMgr.CoinShopUI.AddComponent<CoinShopManager>();

		GameObject game = Root("GameMgr");
		GameMgr gameMgr = game.AddComponent<GameMgr>();
		game.AddComponent<AudioSource>();
		// The hard-mode gauge: one bar for each whole step of the largest upgrade (GameData.abillityList).
		for (int i = 0; i < 4; i++)
		{
			GameObject bar = new GameObject("GuageHardModeBar" + i);
			bar.transform.parent = game.transform;
			GameMgr.GuageBarInfo info = new GameMgr.GuageBarInfo();
			info.guageBar = bar.AddComponent<UISprite>();
			info.name = bar.name;
			gameMgr.GuageBarList.Add(info);
		}

		Root("BackKeyMgr").AddComponent<BackKeyMgr>();
		Root("GPGSProcess").AddComponent<GPGSProcess>();
		Root("Camera").AddComponent<UICamera>();
		GameObject tk2dCam = Root("tk2dCamera");
		tk2dCam.AddComponent<tk2dCamera>();
		tk2dCam.AddComponent<CameraMove>();
		Root("Background").AddComponent<ScrollingMap>();
		// GameMgr scrolls the scene's background.
		gameMgr.TestBG = _roots["Background"];

		// Awake as the scene loads, in this order, so that UISpriteMgr.Start runs before GameMgr.Start.
		foreach (string name in new string[] { "Setup", "UIRoot", "GameMgr", "BackKeyMgr", "GPGSProcess", "Camera", "tk2dCamera", "Background" })
			_roots[name].SetActive(true);
		// Values the scene holds that a blank placeholder can't know.
		gameMgr.PlayerPrefab.name = "Player_Prefab";
		MissionManager missions = uiMgr.MissionUI.GetComponent<MissionManager>();
		for (int i = 0; i < 4; i++)
			missions.missionLevelList.Add(Child<MissionCellManager>(missions.missionLevelBg, "missionLevel" + (i + 1)).gameObject);
		// The four skin icons of the character and pet shops.
		for (int i = 0; i < 4; i++)
		{
			CharacterShopManager.SkinIconInfo skin = new CharacterShopManager.SkinIconInfo();
			skin.iconBg = Child<UISprite>(uiMgr.ShopUI.GetComponent<CharacterShopManager>().shopDownSkinPanel, "skinIcon" + (i + 1)).gameObject;
			skin.icon = Child<UISprite>(skin.iconBg, "icon");
			uiMgr.ShopUI.GetComponent<CharacterShopManager>().SkinIconList.Add(skin);
			PetShopManager.PetSkinIconInfo petSkin = new PetShopManager.PetSkinIconInfo();
			petSkin.iconBg = Child<UISprite>(uiMgr.PetShopUI.GetComponent<PetShopManager>().shopPetSkinPanel, "petSkinIcon" + (i + 1)).gameObject;
			petSkin.icon = Child<UISprite>(petSkin.iconBg, "icon");
			uiMgr.PetShopUI.GetComponent<PetShopManager>().PetSkinIconList.Add(petSkin);
		}
		// The mission popup's four character-mission cells and three weekly reward cells; the collection's row prefab with its four icons.
		for (int i = 0; i < 4; i++)
			missions.missionCharacterBg.GetComponent<MissionCharacterManager>().missionCharacterList.Add(Child<MissionCharacterCellManager>(missions.missionCharacterBg.GetComponent<MissionCharacterManager>().missionIngPanel, "missionCharacter" + (i + 1)).gameObject);
		missions.missionWeeklyBg.GetComponent<MissionWeeklyManager>().missionWeeklyList = new System.Collections.Generic.List<MissionWeeklyManager.MissionWeeklyCell>();
		for (int i = 0; i < 3; i++)
		{
			MissionWeeklyManager.MissionWeeklyCell weekly = new MissionWeeklyManager.MissionWeeklyCell();
			GameObject cell = Child<UISprite>(missions.missionWeeklyBg, "missionWeekly" + (i + 1)).gameObject;
			weekly.on = Child<UISprite>(cell, "on").gameObject;
			weekly.off = Child<UISprite>(cell, "off").gameObject;
			weekly.item = Child<UISprite>(cell, "item").gameObject;
			weekly.complete = Child<UISprite>(cell, "complete").gameObject;
			weekly.arrow = Child<UISprite>(cell, "arrow").gameObject;
			weekly.active = Child<UISprite>(cell, "active").gameObject;
			weekly.label = Child<UILabel>(cell, "label").gameObject;
			weekly.name = Child<UILabel>(cell, "name").gameObject;
			missions.missionWeeklyBg.GetComponent<MissionWeeklyManager>().missionWeeklyList.Add(weekly);
		}
		GameObject collectionRow = uiMgr.CollectionUI.GetComponent<CollectionManager>().collectionCharacterCellPrefab;
		for (int i = 0; i < 4; i++)
		{
			CollectionCharacterCellManager.CollectionInfo icon = new CollectionCharacterCellManager.CollectionInfo();
			icon.iconObject = Child<UISprite>(collectionRow, "icon" + (i + 1)).gameObject;
			icon.iconGradeObject = Child<UISprite>(icon.iconObject, "grade").gameObject;
			icon.iconMedalObject = Child<UISprite>(icon.iconObject, "medal").gameObject;
			icon.sale = Child<UISprite>(icon.iconObject, "sale").gameObject;
			collectionRow.GetComponent<CollectionCharacterCellManager>().CollectionInfoList.Add(icon);
		}
		// The weekly select popup with its four character cells.
		WeeklySelectPopupManager weeklySelect = uiMgr.WeeklySelectPopupUI.AddComponent<WeeklySelectPopupManager>();
		for (int i = 0; i < 4; i++)
		{
			WeeklySelectPopupManager.CharacterCell cell = new WeeklySelectPopupManager.CharacterCell();
			cell.cell = Child<WeeklySelectCellManager>(uiMgr.WeeklySelectPopupUI, "weeklyCell" + (i + 1)).gameObject;
			cell.cell.GetComponent<WeeklySelectCellManager>().select = cell.select = Child<UISprite>(cell.cell, "select").gameObject;
			cell.character = Child<UISprite>(cell.cell, "character").gameObject;
			cell.name = Child<UILabel>(cell.cell, "name");
			cell.off = Child<UISprite>(cell.cell, "off").gameObject;
			cell.complete = Child<UISprite>(cell.cell, "complete").gameObject;
			weeklySelect.characterList.Add(cell);
		}
		// The unlock popups go by the names the game finds them by; the character popup holds its parts and starts hidden.
		uiMgr.Popup.name = "CharacterPopup";
		uiMgr.UnLookCharacterPopup.name = "UnLookPopup";
		uiMgr.shopUnlockPopup.name = "shopCharacterPopup";
		uiMgr.shopUnlockCharacterPopup.name = "shopUnLookPopup";
		uiMgr.shopUnlockCharacterPopup.transform.parent = uiMgr.shopUnlockPopup.transform;
		foreach (Component part in new Component[] { uiMgr.UnLookCharacterPopup.transform, uiMgr.unlockPopupCharacter.transform, uiMgr.unlockPopupMode.transform, uiMgr.unlock_title, uiMgr.unlockName, uiMgr.unlockNameLabel })
			part.transform.parent = uiMgr.Popup.transform;
		foreach (Component part in new Component[] { uiMgr.UnlockPopup.transform, uiMgr.UnlockPopupBg, uiMgr.UnlockPopupText })
			part.transform.parent = uiMgr.UnlockPopupPanel.transform;
		// The coin and gem labels of each screen, by the names the game also finds them by.
		uiMgr.MainUICoin.name = "main_coin";
		uiMgr.GameUICoin.name = "game_coin";
		uiMgr.ShopUICoin.name = "shop_coin";
		uiMgr.ShopUIGem.name = "shop_gem";
		uiMgr.PetShopUICoin.name = "pet_coin";
		uiMgr.PetShopUIGem.name = "pet_gem";
		uiMgr.MapShopUICoin.name = "map_coin";
		uiMgr.MapShopUIGem.name = "map_gem";
		uiMgr.ShopUICoin.transform.parent = uiMgr.ShopUIGem.transform.parent = uiMgr.ShopUI.transform;
		uiMgr.PetShopUICoin.transform.parent = uiMgr.PetShopUIGem.transform.parent = uiMgr.PetShopUI.transform;
		uiMgr.MapShopUICoin.transform.parent = uiMgr.MapShopUIGem.transform.parent = uiMgr.MapShopUI.transform;
		// The shop buttons and labels the game finds by name sit on their shop screens.
		foreach (string name in new string[] { "select", "left_on", "right_on", "buy_best", "buy_total", "buy_condition_label", "shopDown", "shopDownCondition", "buy_pet1", "buy_pet2" })
			GameObject.Find(name).transform.parent = uiMgr.ShopUI.transform;
		foreach (string name in new string[] { "pet_select", "pet_left_on", "pet_right_on" })
			GameObject.Find(name).transform.parent = uiMgr.PetShopUI.transform;
		MysteryBoxManager mystery = uiMgr.MysteryBoxPopupUI.GetComponent<MysteryBoxManager>();
		mystery.rewardLabel.transform.parent = mystery.rewardPanel.transform;
		// Popups of the shops and missions, hidden until opened.
		foreach (GameObject popup in new GameObject[] { uiMgr.MissionUI, uiMgr.GemShopUI, uiMgr.GachaPopupUI, uiMgr.MysteryBoxPopupUI, uiMgr.FeaturedPanel, uiMgr.CollectionUI, uiMgr.WeeklySelectPopupUI, uiMgr.Popup, uiMgr.UnlockPopupPanel, uiMgr.shopUnlockPopup })
			popup.SetActive(false);
		collectionRow.SetActive(false);
		uiMgr.CollectionUI.GetComponent<CollectionManager>().collectionCellPrefab.SetActive(false);
		// The realtime rival is made by GameMgr.createPlayerEnemy; the scene leaves the field empty.
		gameMgr.PlayerEnemy = null;
		// The hard-mode gauge's first bar (the one that empties last) is the bar GameMgr reads for the fall.
		gameMgr.GuageHardModeBar = gameMgr.GuageBarList[0].guageBar;
		// Cloud save popups (hidden until shown): the save question, the restore question, the restore screen.
		uiMgr.savePopup.GetComponent<SavePopupManager>();
		uiMgr.savePopup.SetActive(false);
		uiMgr.RestorePopupUI.GetComponent<RestorePopupManager>();
		uiMgr.RestorePopupUI.SetActive(false);
		uiMgr.RestoreUI.GetComponent<RestoreManager>();
		uiMgr.RestoreUI.SetActive(false);
		// Made at run time (the scene leaves them empty): the exit and cross promotion popups, the full-screen effect.
		uiMgr.exitPromotionPanel = null;
		uiMgr.crossPromotionPanel = null;
		uiMgr.crossPromotionPopup = null;
		uiMgr.effectFull = null;
		// The cross promotion prefab carries its CrossPromotionManager; a prefab is an asset, not a live scene object.
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		uiMgr.crossPromotionPrefab.transform.parent = prefabs.transform;
		uiMgr.crossPromotionPrefab.AddComponent<CrossPromotionManager>();
		// The dragon egg roulette prefab and its four egg cells.
		uiMgr.dragonEggSelectPrefab.transform.parent = prefabs.transform;
		DragonEggSelectPopupManager eggSelect = uiMgr.dragonEggSelectPrefab.AddComponent<DragonEggSelectPopupManager>();
		for (int i = 0; i < 4; i++)
		{
			DragonEggSelectPopupManager.CharacterCell egg = new DragonEggSelectPopupManager.CharacterCell();
			WeeklySelectCellManager eggCell = Child<WeeklySelectCellManager>(uiMgr.dragonEggSelectPrefab, "egg" + (i + 1));
			egg.cell = eggCell.gameObject;
			egg.character = Child<UISprite>(egg.cell, "character").gameObject;
			egg.name = Child<UILabel>(egg.cell, "name");
			egg.select = eggCell.select = Child<UISprite>(egg.cell, "select").gameObject;
			egg.off = Child<UISprite>(egg.cell, "off").gameObject;
			egg.complete = Child<UISprite>(egg.cell, "complete").gameObject;
			eggSelect.characterList.Add(egg);
		}
		// The back key's popups: the character-unlock popup it closes (grown in by its tween from nothing), the result
		// screen's review popup with its panel, button and text, and the reward popup with its panel; all hidden.
		BackKeyMgr backKey = _roots["BackKeyMgr"].GetComponent<BackKeyMgr>();
		ResultPopupManager result = uiMgr.OverUI.GetComponent<ResultPopupManager>();
		UnityEngine.Object.Destroy(backKey.Popup);
		UnityEngine.Object.Destroy(backKey.ReviewPopup);
		backKey.Popup = uiMgr.UnLookCharacterPopup;
		backKey.Popup.transform.localScale = new Vector3(0f, 0f, 1f);
		backKey.ReviewPopup = result.ReviewPopup;
		foreach (GameObject part in new GameObject[] { result.ReviewPanel, result.ReviewPopupButton, result.ReviewPopupText })
			part.transform.parent = result.ReviewPopup.transform;
		result.ReviewPopup.SetActive(false);
		Child<TweenScale>(backKey.RewardPopup, "RewardPanel");
		backKey.RewardPopup.SetActive(false);
		// The tutorial hint's texts and layers sit in GameMgr's Tutorial panel, which the first tap hides.
		foreach (GameObject part in new GameObject[] { uiMgr.accountLeft, uiMgr.accountRight, uiMgr.bgLeft, uiMgr.bgRight })
			part.transform.parent = gameMgr.Tutorial.transform;

		// The TNK ad SDK's handlers, found by name.
		foreach (string name in new string[] { "tnkhandler_start", "tnkhandler_interstitial", "tnkhandler_close", "tnkhandler_incentive" })
			new GameObject(name).AddComponent<TnkAdHandler>();

		Host.Frame();
		Native("DeviceLanguages", Environment.GetEnvironmentVariable("GAME_LANGUAGE") ?? "en");
		Native("SetCountryCode", "US");
		Native("SetDeviceID", "local-device");
		Native("SetUnityAdsID", "local-unity-ads");
		Native("SetDifferentTime", "false");
		Native("setIsInstallInfiniteTrain", "false");
		Native("SetTapjoy", "local-tapjoy");
		Native("SetValuePotion", "local-valuepotion");
		Host.Frame();
	}

	static System.Collections.Generic.Dictionary<string, GameObject> _roots = new System.Collections.Generic.Dictionary<string, GameObject>();

	static GameObject Root(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		_roots[name] = obj;
		return obj;
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj.AddComponent<T>();
	}

	static void Native(string method, string arg)
	{
		GameObject.Find("Setup").SendMessage(method, arg ?? "");
	}

	// A purchase result comes only from the billing plugin (whose stand-in answers unpaid), never from a command.
	static readonly string[] BillingOnly = { "completePurchaseItem", "resumePurchaseItem", "completeBuyCoin" };

	/// <summary>Runs one player command and returns what it prints.</summary>
	public static string Command(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		if (words[0] == "tap" && words.Length > 2 && words[2].StartsWith("_"))
			return "no button sends " + words[2] + ": it is the game's own helper\n";
		if (words[0] == "native" && words.Length > 1 && BillingOnly.Contains(words[1]))
			return words[1] + " comes from the billing plugin only\n";
		// Unity runs the pending Starts before the frame's input and the device's messages.
		Host.StartPending();
		switch (words[0])
		{
		case "tap":
			GameObject target = GameObject.Find(words[1]);
			if (words.Length > 3)
				target.SendMessage(words[2], Argument(target, words[2], words[3]));
			else
				target.SendMessage(words[2]);
			break;
		case "native":
			Native(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : "");
			break;
		case "wait":
			Host.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
			return "";
		case "key":
			Host.PressKey(KeyCode.Escape);
			break;
		case "type":
			Host.Type(line.Trim().Substring(4).Trim());
			break;
		case "screen":
			return Screen();
		default:
			return "unknown command: " + words[0] + "\n";
		}
		Host.Frame();
		return "";
	}

	// A button's message carries a string; a handler that takes a GameObject gets the button of that name.
	static object Argument(GameObject target, string method, string arg)
	{
		foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != 1)
				continue;
			Type type = m.GetParameters()[0].ParameterType;
			if (type == typeof(GameObject))
				return GameObject.Find(arg);
			if (type != typeof(string))
				return Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
		}
		return arg;
	}

	/// <summary>What the screen shows: labels, UI sprites and the tk2d sprites of the stairs, the player and the pickups.</summary>
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		foreach (string row in UnityEngine.Object.FindObjectsOfType<UILabel>().Where(w => w.enabled && !string.IsNullOrEmpty(w.text)).Select(w => Path(w.transform) + " label \"" + w.text + "\"")
			.Concat(UnityEngine.Object.FindObjectsOfType<UISprite>().Where(w => w.enabled && !string.IsNullOrEmpty(w.spriteName)).Select(w => Path(w.transform) + " sprite " + w.spriteName))
			.OrderBy(r => r, StringComparer.Ordinal))
			sb.AppendLine(row);
		foreach (tk2dSprite s in UnityEngine.Object.FindObjectsOfType<tk2dSprite>().Where(s => !string.IsNullOrEmpty(s.spriteName)).OrderBy(s => s.transform.position.y).ThenBy(s => s.transform.position.x))
		{
			Renderer r = s.GetComponent<Renderer>();
			if (r == null || r.enabled)
				sb.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} tk2d {1} at ({2:0.00}, {3:0.00})",
					Path(s.transform), s.spriteName, s.transform.position.x, s.transform.position.y));
		}
		return sb.ToString();
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
	}
}
