/*
 * Drives the game through TestScene commands to check coupon redemption, purchases refused or
 * forged, and network failures, by reading UserData and the printed log. The tests share
 * process-wide state: the UserData and RequestServer singletons, the GAME_SERVER_URL environment
 * variable and the billing plugin's answerPaid flag. Each test that changes one of these restores
 * it in a finally block, so the next test starts from the default. Every test calls
 * TestScene.Start first, which points the game at a save folder and loads the scene.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in server keeps used codes beside the saved progress; each test starts on a fresh save folder.
public class ServerTests
{
	/// <summary>
	/// Taps the coupon button, types the code and waits a second; the result holds only what the
	/// game printed, because "wait 1" returns nothing.
	/// </summary>
	static string Coupon(string code)
	{
		return TestScene.Printed("tap GameMgr onCouponButtonTouch", "type " + code, "wait 1");
	}

	// A gem purchase that the billing stand-in answers paid: only a test's own call may make it do so.
	static string BuyGemsPaid(params string[] then)
	{
		// The finally block resets the flag even when a command throws, so no later purchase is
		// answered paid by accident.
		AndroidPluginManager.GetInstance().answerPaid = true;
		// The extra commands run after the two taps, so any wait for the server's reply still
		// falls inside the paid window.
		try { return TestScene.Printed(new[] { "tap GameMgr onGemBgButtonTouch", "tap GemShopUI onSelectBuyGemItem1" }.Concat(then).ToArray()); }
		finally { AndroidPluginManager.GetInstance().answerPaid = false; }
	}

	[Fact]
	public void CouponGivesItsCoinsOnceAndRefusesUnknownOrWrongLengthCodes()
	{
		string dir = TestScene.Start();
		// The baseline is read after start, so the checks hold for any starting balance: from 50
		// coins the coupon must give 1050.
		int coins = Singleton<UserData>.Instance.coinCount;

		Assert.Contains("message box COUPON_COMPLETE", Coupon("COIN1000"));
		Assert.Equal(coins + 1000, Singleton<UserData>.Instance.coinCount);
		// Checks that the on-screen label shows the new total too, not just the stored count.
		Assert.Contains("main_coin label \"" + (coins + 1000) + "\"", TestScene.Run("screen"));

		// Used stays used for this saved progress, after a new start too.
		TestScene.Start(dir);
		// The restart reloads the same folder, so the code stays recorded as used.
		Assert.Contains("message box COUPON_USED", Coupon("COIN1000"));
		Assert.Contains("message box COUPON_NOT_USE", Coupon("ZZZZ9999"));
		// A code of a different length prints no message box at all.
		Assert.DoesNotContain("message box", Coupon("COIN100"));
		// None of the three refused attempts changed the balance.
		Assert.Equal(coins + 1000, Singleton<UserData>.Instance.coinCount);
	}

	// Neither the commands' plugin messages nor a tap can grant what is paid for: purchase results come from the
	// billing plugin only, and no button reaches the game's own helpers.
	[Fact]
	public void ForgedPurchaseMessagesAndHelperTapsChangeNothing()
	{
		TestScene.Start();
		UserData ud = Singleton<UserData>.Instance;
		int coins = ud.coinCount;
		// The leading space separates the JSON argument from the command name it is appended to.
		const string receipt = " {\"itemIndex\":3,\"receipt1\":\"x\",\"receipt2\":\"y\"}";

		TestScene.Run("native completePurchaseItem" + receipt, "native resumePurchaseItem" + receipt, "native completeBuyCoin 3",
			"tap GameData _setDebugData", "wait 1");

		Assert.Equal(coins, ud.coinCount);
		Assert.Equal(0, ud.gemCount);
		Assert.False(ud.mapDictionary[GameData.MAP_ID.MAP_ARCADE]);
	}

	[Fact]
	public void PaidPurchaseIsRefusedByServer()
	{
		TestScene.Start();
		string log = BuyGemsPaid("wait 1");

		// The server answers error 1, so nothing is granted and no purchase is recorded.
		Assert.Contains("INAPP RESPONSE DATA = {\"error\":1}", log);
		Assert.Contains("message box PURCHASE_FAILED", log);
		Assert.Equal(0, Singleton<UserData>.Instance.gemCount);
		Assert.Empty(Singleton<UserData>.Instance.purchaseItemList);
	}

	[Fact]
	public void CouponItemDataPayloadUpdatesItems()
	{
		TestScene.Start();
		UserData ud = Singleton<UserData>.Instance;
		int coins = ud.coinCount;

		Assert.Contains("COUPON_COMPLETE", Coupon("RESTORE1"));
		Assert.True(ud.charDictionary[GameData.CHAR_ID.CHAR_CHEERLEADER]);
		Assert.StartsWith("1/", ud.petDictionary[GameData.PET_ID.PET_CAT]);
		Assert.True(ud.mapDictionary[GameData.MAP_ID.MAP_JUNGLE]);
		Assert.Equal(coins + 300, ud.coinCount);
		Assert.Equal(20, ud.gemCount);
	}

	[Fact]
	public void EmptyReplyIsNetworkError()
	{
		TestScene.Start();
		// With the server stopped, every request gets an empty reply; the finally block starts a
		// new one and stores its address for later tests.
		GameServer.Stop();
		try
		{
			Assert.Contains("message box NETWORK_ERROR", Coupon("COIN1000"));
			// After the error, touch input must be usable again.
			Assert.True(GameObject.Find("Camera").GetComponent<UICamera>().useTouch);
			string log = BuyGemsPaid("wait 1");
			// Carriage returns are stripped so the check passes with either line ending.
			Assert.Contains("INAPP RESPONSE DATA = \n", log.Replace("\r", ""));
			Assert.Contains("message box PURCHASE_FAILED", log);
		}
		finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", GameServer.Start()); }
	}

	[Fact]
	public void ReceiptIdIsNeverGrantedTwice()
	{
		TestScene.Start();
		BuyGemsPaid("wait 1");
		RequestServer server = Singleton<RequestServer>.Instance;
		// The highest id is the request this purchase just made.
		int id = server.isProvideDic.Keys.Max();
		Assert.True(server.isProvideDic[id]);

		// The same request's reply once more, now saying granted.
		typeof(Setup).GetMethod("HandleOnHttpRequest", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(GameObject.Find("Setup").GetComponent<Setup>(), new object[] { id, "{\"error\":-1,\"itemIndex\":0}" });
		// Gems stay at zero because the id is already marked in isProvideDic.
		Assert.Equal(0, Singleton<UserData>.Instance.gemCount);
	}

	[Fact]
	public void ReceiptWithoutReplyFailsAfterEightSeconds()
	{
		TestScene.Start();
		string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		// Port 0 lets the system pick a free port; the listener accepts connections but never
		// answers.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://" + silent.LocalEndpoint + "/");
		try
		{
			Assert.DoesNotContain("PURCHASE_FAILED", BuyGemsPaid("wait 7.5"));
			// About 8.5 seconds in total have now passed, beyond the eight-second limit.
			Assert.Contains("message box PURCHASE_FAILED", TestScene.Printed("wait 1"));
			Assert.Equal(0, Singleton<UserData>.Instance.gemCount);
		}
		finally
		{
			silent.Stop();
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", url);
		}
	}
}
