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

		// Awake as the scene loads, in this order, so that UISpriteMgr.Start runs before GameMgr.Start.
		foreach (string name in new string[] { "Setup", "UIRoot", "GameMgr", "BackKeyMgr", "GPGSProcess", "Camera", "tk2dCamera", "Background" })
			_roots[name].SetActive(true);
		// Values the scene holds that a blank placeholder can't know.
		gameMgr.PlayerPrefab.name = "Player_Prefab";
		MissionManager missions = uiMgr.MissionUI.GetComponent<MissionManager>();
		for (int i = 0; i < 4; i++)
			missions.missionLevelList.Add(Child<MissionCellManager>(uiMgr.MissionUI, "missionLevel" + (i + 1)).gameObject);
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
		// The realtime rival is made by GameMgr.createPlayerEnemy; the scene leaves the field empty.
		gameMgr.PlayerEnemy = null;
		// Cloud save popups (hidden until shown): the save question, the restore question, the restore screen.
		uiMgr.savePopup.GetComponent<SavePopupManager>();
		uiMgr.savePopup.SetActive(false);
		uiMgr.RestorePopupUI.GetComponent<RestorePopupManager>();
		uiMgr.RestorePopupUI.SetActive(false);
		uiMgr.RestoreUI.GetComponent<RestoreManager>();
		uiMgr.RestoreUI.SetActive(false);

		Host.Frame();
		Native("DeviceLanguages", Environment.GetEnvironmentVariable("GAME_LANGUAGE") ?? "en");
		Native("SetCountryCode", "US");
		Native("SetDeviceID", "local-device");
		Native("SetUnityAdsID", "local-unity-ads");
		Native("SetDifferentTime", "false");
		Native("setIsInstallInfiniteTrain", "true");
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

	/// <summary>Runs one player command and returns what it prints.</summary>
	public static string Command(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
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
