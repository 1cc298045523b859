// The start: `dotnet run --project .` loads the scene, then reads the player's commands, one a line, from
// standard input (see README). End of input or Application.Quit ends the program.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scene.Load();
		string line;
		while (!Host.quitRequested && (line = Console.ReadLine()) != null)
			Console.Write(Scene.Command(line));
		// The application quits: Unity writes PlayerPrefs.
		PlayerPrefs.Save();
	}
}
