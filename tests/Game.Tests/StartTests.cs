/*
 * Checks a fresh start: the title screen, the defaults of a new install, and that progress kept in
 * a save folder comes back after restarting on it. Each test starts with TestScene.Start; the last
 * one reuses the folder it returned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTitleScreen()
	{
		TestScene.Start();
		string screen = TestScene.Run("wait 1", "screen");

		Assert.Equal(GameData.UI_SCENE.UI_START, Singleton<GameData>.Instance.UIScene);
		Assert.Contains("main_coin label \"", screen);
		Assert.Contains("Player_Prefab(Clone) tk2d salesman_idle", screen);
		Assert.Contains("Setup/Title sprite ui_main_title_en", screen);
	}

	[Fact]
	public void EmptyFolderMakesNewInstall()
	{
		TestScene.Start();
		UserData ud = Singleton<UserData>.Instance;

		// Sorting makes the check independent of dictionary order; exactly these two characters
		// must be unlocked.
		Assert.Equal(new[] { GameData.CHAR_ID.CHAR_SALESMAN, GameData.CHAR_ID.CHAR_RANDOM },
			ud.charDictionary.Where(c => c.Value).Select(c => c.Key).OrderBy(c => c));
		// Pet values starting with "1" count as owned.
		Assert.Equal(new[] { GameData.PET_ID.PET_DOG }, ud.petDictionary.Where(p => p.Value.StartsWith("1")).Select(p => p.Key));
		Assert.True(ud.mapDictionary[GameData.MAP_ID.MAP_CITY]);
		Assert.Equal(1, ud.ThiefScore);
		Assert.Equal(20, ud.pvpTicketCount);
	}

	[Fact]
	public void ProgressComesBackOnNextStart()
	{
		string dir = TestScene.Start();
		TestScene.Run("native DeviceLanguages ko", "wait 1");
		UserData ud = Singleton<UserData>.Instance;
		Assert.True(ud.isLoadTnk);
		int coins = ud.coinCount;
		var chars = ud.charDictionary.Where(c => c.Value).Select(c => c.Key).ToList();
		// The snapshots are copies, so they cannot change while the game restarts.
		var skins = ud.charSkinIsUnlockDictionary.ToDictionary(s => s.Key, s => string.Join(",", s.Value));
		var randoms = ud.randomCharacterList.ToList();

		TestScene.Start(dir);
		// Read again so the checks look at the data loaded after the restart.
		ud = Singleton<UserData>.Instance;

		Assert.Equal(coins, ud.coinCount);
		Assert.Equal(chars, ud.charDictionary.Where(c => c.Value).Select(c => c.Key));
		Assert.Equal(skins, ud.charSkinIsUnlockDictionary.ToDictionary(s => s.Key, s => string.Join(",", s.Value)));
		Assert.Equal(randoms, ud.randomCharacterList);
		// The language chosen before the restart is kept, so the title uses the ko sprite.
		Assert.Contains("UIRoot/mainTitle sprite ui_main_title_ko", TestScene.Run("screen"));
	}
}
