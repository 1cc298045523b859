using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scene on a save folder of its own (a fresh one unless given).</summary>
public static class TestScene
{
	public static string Start(string saveDir = null)
	{
		if (saveDir == null)
		{
			saveDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(saveDir);
		}
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", saveDir);
		Scene.Load();
		return saveDir;
	}

	/// <summary>Runs the commands, one a line, and returns what the last one printed.</summary>
	public static string Run(params string[] commands)
	{
		string output = "";
		foreach (string c in commands)
			output = Scene.Command(c);
		return output;
	}
}
