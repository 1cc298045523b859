// Stand-in for the Unity engine: PlayerPrefs, kept in playerprefs.json under Application.persistentDataPath.
// As in Unity, a value set is kept in memory and written by Save and when the application quits.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> store;
		static string file;

		// Loaded at first use from the folder of that moment; Host.Reset forgets it.
		static Dictionary<string, string> S
		{
			get
			{
				if (store == null)
				{
					file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
					store = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				}
				return store;
			}
		}

		// The application quits: what was set is written.
		internal static void Forget()
		{
			Save();
			store = null;
		}

		public static string GetString(string key, string defaultValue = "") { return S.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetString(string key, string value) { S[key] = value; }
		public static bool HasKey(string key) { return S.ContainsKey(key); }

		public static void Save()
		{
			if (store != null) File.WriteAllText(file, JsonSerializer.Serialize(store));
		}
	}
}
