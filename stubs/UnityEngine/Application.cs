// Stand-in for the Unity engine: Application, NetworkReachability, Screen (a fixed 720x1280), Debug (stdout).
using System;
using System.IO;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static bool isEditor { get { return false; } }

		// GAME_DATA_PATH, else save/ under the working directory.
		public static string persistentDataPath
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "save" : path);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// Ends the host's loop.
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
