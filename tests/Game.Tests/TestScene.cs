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

	/// <summary>Runs the commands with the console caught, and returns what the game printed meanwhile, then what the last command returned (the screen, for "screen"; else nothing).</summary>
	public static string Printed(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		string last;
		try { last = Run(commands); }
		finally { Console.SetOut(console); }
		return log.ToString() + last;
	}
}

/// <summary>Plays as a player reading the stairs ahead: the turn button where the stairs change side, else climb.</summary>
static class Stairs
{
	/// <summary>The tap a player makes on the next stair: the right one, or with <paramref name="miss"/> the wrong one. Honours the swapped buttons.</summary>
	public static string Step(bool miss = false)
	{
		return (NextIsTurn() != miss) != Singleton<UserData>.Instance.bSwap ? "tap GameMgr onLeftButtonTouch" : "tap GameMgr onRightButtonTouch";
	}

	public static void Climb(int count)
	{
		for (int i = 0; i < count; i++)
			TestScene.Run(Step());
	}

	public static void Wrong()
	{
		TestScene.Run(Step(miss: true));
	}

	static bool NextIsTurn()
	{
		return Singleton<GameData>.Instance.GameManager.stageObj.GetComponent<StageMgr>().listStageBlock[Singleton<GameData>.Instance.StaircaseCount].turn;
	}

	/// <summary>Back to the title, which rebuilds the stairs for the player's progress.</summary>
	public static void Title()
	{
		TestScene.Run("tap GameMgr onExitButtonTouch", "wait 0.5");
	}

	/// <summary>Plays one run of the given height that ends on a wrong step, and returns the screen after the fall.</summary>
	public static string Run(int height)
	{
		TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3");
		Climb(height);
		Wrong();
		return TestScene.Run("wait 3", "screen");
	}
}
