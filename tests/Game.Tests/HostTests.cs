using Xunit;

/// <summary>The engine's rules that every job rests on, kept as Unity keeps them.</summary>
public class HostTests
{
	// Unity logs an exception in a handler and goes on with the next call and frame.
	[Fact]
	public void AnExceptionIsLoggedAndTheGameGoesOn()
	{
		TestScene.Start();
		string log = TestScene.Printed("tap GameMgr onGemBgButtonTouch", "tap GemShopUI showOfferwall3");

		Assert.Contains("ArgumentOutOfRangeException", log);
		Assert.Contains("GemShopManager.showOfferwall3", log);
		Assert.Contains("Tapjoy offerwall shown", TestScene.Printed("tap GemShopUI showOfferwall1"));
	}

	// A fall resets the run with a new player; a tap in the frame after reaches it only once its Start has run.
	[Fact]
	public void ATapAfterTheRunIsResetReachesAStartedPlayer()
	{
		TestScene.Start();
		TestScene.Run("tap GameMgr onPlayButtonTouch");
		Stairs.Wrong();

		string log = TestScene.Printed("wait 1.81667", "tap GameMgr onRightButtonTouch", "wait 1");

		Assert.DoesNotContain("Exception", log);
	}
}
