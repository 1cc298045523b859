// Stand-in for the Unity engine: PlayerPrefs, kept in playerprefs.json under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
		}

		static Store store;
		static string file;

		// Loaded at first use from the folder of that moment; Host.Reset forgets it.
		static Store S
		{
			get
			{
				if (store == null)
				{
					file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
					store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
				}
				return store;
			}
		}

		internal static void Forget() { store = null; }

		public static string GetString(string key, string defaultValue = "") { return S.strings.TryGetValue(key, out var v) ? v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return S.ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return S.floats.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Remove(key); S.strings[key] = value; Save(); }
		public static void SetInt(string key, int value) { Remove(key); S.ints[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Remove(key); S.floats[key] = value; Save(); }
		public static bool HasKey(string key) { return S.strings.ContainsKey(key) || S.ints.ContainsKey(key) || S.floats.ContainsKey(key); }

		public static void DeleteKey(string key) { Remove(key); Save(); }

		static void Remove(string key)
		{
			S.strings.Remove(key);
			S.ints.Remove(key);
			S.floats.Remove(key);
		}

		public static void DeleteAll()
		{
			store = new Store();
			file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
			Save();
		}

		public static void Save()
		{
			if (store != null) File.WriteAllText(file, JsonSerializer.Serialize(store));
		}
	}
}
