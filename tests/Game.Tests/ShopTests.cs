/*
 * Checks the character, pet and map shops, the coin and gem shops, the random character and the
 * featured offer by tapping through the shop screens with TestScene and asserting on UserData and
 * GameData. Browse steps a shop's arrow button until a predicate on the current selection holds,
 * so a test names the item it wants instead of counting taps. Most tests set coinCount or gemCount
 * to exactly the price first, so a balance of zero afterwards shows that the right price was
 * charged. Restarts with Start(dir) check that purchases and selections were stored.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	static GameData GD { get { return Singleton<GameData>.Instance; } }
	static UserData UD { get { return Singleton<UserData>.Instance; } }

	/// <summary>Taps the button until the shop shows what is wanted.</summary>
	static void Browse(string tap, System.Func<bool> shown)
	{
		// Checks before each tap, so nothing is tapped when the item is already shown; after 200
		// taps the assertion fails the test instead of looping forever.
		for (int i = 0; i < 200 && !shown(); i++)
			TestScene.Run(tap);
		Assert.True(shown());
	}

	[Fact]
	public void CharacterBoughtWithCoinsIsSelectedAndKeptForTheNextStart()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onShopButtonTouch", "wait 0.5");
		// 3500 is exactly the price, as the later check for zero coins shows.
		UD.coinCount = 3500;
		Browse("tap ShopUI onShopRightButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_KUNGFU);

		// Select shows the buy button, Buy pays, and a second Select equips the character and
		// returns to the title.
		TestScene.Run("tap ShopUI onSelectButtonTouch", "tap ShopUI onShopBuyButton", "tap ShopUI onSelectButtonTouch", "wait 0.5");

		Assert.Equal(0, UD.coinCount);
		Assert.Equal(GameData.UI_SCENE.UI_START, GD.UIScene);
		TestScene.Start(dir);
		Assert.Equal(GameData.CHAR_ID.CHAR_KUNGFU, UD.selectedCharID);
		Assert.True(UD.charDictionary[GameData.CHAR_ID.CHAR_KUNGFU]);
	}

	[Fact]
	public void CharacterShopKeepsConditionLocksSendsShortfallToCoinShopAndSellsSkinsForGems()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onShopButtonTouch", "wait 0.5", "tap ShopUI onShopRightButtonTouch");
		CharacterShopManager shop = GameObject.Find("ShopUI").GetComponent<CharacterShopManager>();
		// 3499 is one short of the 3500 the first test pays, so selecting the character opens the
		// coin shop and no buy button appears.
		UD.coinCount = 3499;
		UD.gemCount = 200;

		// The cheerleader opens at a best of 100: no purchase.
		TestScene.Run("tap ShopUI onSelectButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_CHEERLEADER, GD.SelectCharacter);
		Assert.False(shop.isActiveShopBuyButton || GD.isActiveCoinShop);

		Browse("tap ShopUI onShopRightButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_KUNGFU);
		TestScene.Run("tap ShopUI onSelectButtonTouch");
		Assert.True(GD.isActiveCoinShop);
		Assert.False(shop.isActiveShopBuyButton);

		TestScene.Run("tap CoinShopUI onExitCoinShop");
		// Skin icon 2 bought for all 200 gems appears as entry 1 in the unlocked skin list, and
		// the coins are left untouched.
		Browse("tap ShopUI onShopLeftButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_SALESMAN);
		TestScene.Run("tap ShopUI onSelectSkinIcon2", "tap ShopUI onSelectButtonTouch", "tap ShopUI onShopBuyGemButton");
		Assert.Equal(0, UD.gemCount);
		Assert.Contains(1, UD.charSkinIsUnlockDictionary[GameData.CHAR_ID.CHAR_SALESMAN]);
		Assert.Equal(3499, UD.coinCount);
	}

	[Fact]
	public void RandomCharacterCountsTheStairsOfItsRuns()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onShopButtonTouch", "wait 0.5");
		Browse("tap ShopUI onShopLeftButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_RANDOM);
		TestScene.Run("tap ShopUI onSelectButtonTouch", "wait 0.5");
		int count = UD.randomTotalCount;

		// A 30-stair run with the random character adds exactly 30 to randomTotalCount.
		Stairs.Run(30);

		Assert.Equal(count + 30, UD.randomTotalCount);
	}

	[Fact]
	public void RandomCharacterPvpMatchCountsTheDailyMissionOfTheCharacterPlayed()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onShopButtonTouch", "wait 0.5");
		UD.coinCount = 3500;
		Browse("tap ShopUI onShopRightButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_KUNGFU);
		TestScene.Run("tap ShopUI onSelectButtonTouch", "tap ShopUI onShopBuyButton", "tap ShopUI onSelectButtonTouch", "wait 0.5");
		// Setting randomTotalCount to 500 lets the random reward be claimed, after which the
		// random list holds two characters.
		UD.randomTotalCount = 500;
		TestScene.Run("tap GameMgr onShopButtonTouch", "wait 0.5");
		Browse("tap ShopUI onShopLeftButtonTouch", () => GD.SelectCharacter == GameData.CHAR_ID.CHAR_RANDOM);
		TestScene.Run("tap ShopUI getRandomRawardTouch", "tap ShopUI onSelectButtonTouch", "wait 0.5");
		Assert.Equal(2, UD.randomCharacterList.Count);

		TestScene.Run("tap GameMgr onPlayRealTimeButtonTouch", "wait 2", "tap matchPanel onSelectQuickMatch", "wait 5");
		GameData.CHAR_ID played = GD.SelectCharacter;
		Stairs.Climb(2);
		Stairs.Wrong();
		TestScene.Run("wait 8");

		// After the match the selection has changed; the first daily mission belongs to the
		// salesman and counts the two stairs only when the salesman was the one played.
		Assert.NotEqual(played, GD.SelectCharacter);
		UserData.DailyMissionData mission = UD.getDailyMissionData()[0];
		Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, mission.charID);
		Assert.Equal(played == GameData.CHAR_ID.CHAR_SALESMAN ? 2 : 0, mission.count);
	}

	[Fact]
	public void PetsBoughtWithCoinsAndGemsAndTheSelectedPetGainsTheScore()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onPetShopButtonTouch", "wait 0.5");
		// 1000 coins pay for the cat and 1000 gems for the golden pig, leaving both at zero.
		UD.coinCount = 1000;
		UD.gemCount = 1000;

		Browse("tap PetShopUI onPetShopRightButtonTouch", () => GD.SelectPet == GameData.PET_ID.PET_CAT);
		TestScene.Run("tap PetShopUI onPetSelectButtonTouch", "tap PetShopUI onPetBuyButton");
		Browse("tap PetShopUI onPetShopRightButtonTouch", () => GD.SelectPet == GameData.PET_ID.PET_GOLDENPIG);
		TestScene.Run("tap PetShopUI onPetSelectButtonTouch", "tap PetShopUI onPetGemBuyButton", "tap PetShopUI onPetSelectButtonTouch", "wait 0.5");
		Assert.Equal(0, UD.coinCount);
		Assert.Equal(0, UD.gemCount);
		Assert.True(GD.getIsUnlockPet(GameData.PET_ID.PET_CAT));

		// Thirty stairs with the pig selected give it a count of 30 and level 1.
		Stairs.Run(30);

		Assert.Equal(30, UD.getPetInfo(GameData.PET_ID.PET_GOLDENPIG).count);
		Assert.Equal(1, UD.getPetLevel(GameData.PET_ID.PET_GOLDENPIG));
		TestScene.Start(dir);
		Assert.Equal(GameData.PET_ID.PET_GOLDENPIG, UD.selectedPetID);
	}

	[Fact]
	public void MapBoughtAndSelectedAndCollectionsListWhatIsOwned()
	{
		string dir = TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onMapShopButtonTouch", "wait 0.5", "tap MapShopUI onMapShopRightButtonTouch");
		// 2000 coins is the jungle's price, leaving zero.
		UD.coinCount = 2000;

		TestScene.Run("tap MapShopUI onMapSelectButtonTouch", "tap MapShopUI onMapBuyButton", "tap MapShopUI onMapSelectButtonTouch", "wait 0.5");
		Assert.Equal(0, UD.coinCount);
		Assert.Equal(GameData.MAP_ID.MAP_JUNGLE, UD.selectedMapID);

		string characters = TestScene.Run("tap GameMgr onShopButtonTouch", "wait 0.5", "tap ShopUI onSelectButtonCharCollection", "wait 0.5", "screen");
		string pets = TestScene.Run("tap UIRoot onCollectionExitButton", "tap GameMgr onPetShopButtonTouch", "wait 0.5", "tap PetShopUI onSelectButtonPetCollection", "wait 0.5", "screen");
		// Each collection counts one owned item and lists it as its first icon.
		Assert.Contains("countLabel label \"1/", characters);
		Assert.Contains("icon1 sprite ui_icon_salesman", characters);
		Assert.Contains("countLabel label \"1/", pets);
		Assert.Contains("icon1 sprite ui_icon_pet_dog", pets);
		TestScene.Start(dir);
		Assert.Equal(GameData.MAP_ID.MAP_JUNGLE, GD.SelectMap);
	}

	[Fact]
	public void MapShopSellsAtTheSalePriceUnlocksByTotalAndNeverSellsTheArcade()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onMapShopButtonTouch", "wait 0.5", "tap MapShopUI onMapShopRightButtonTouch");
		// 1999 is one short of the jungle's 2000, so selecting it opens the coin shop.
		UD.coinCount = 1999;

		TestScene.Run("tap MapShopUI onMapSelectButtonTouch");
		Assert.True(GD.isActiveCoinShop);

		UD.coinCount = 100000;
		Browse("tap MapShopUI onMapShopRightButtonTouch", () => GD.SelectMap == GameData.MAP_ID.MAP_ARCADE);
		TestScene.Run("tap MapShopUI onMapSelectButtonTouch");
		// Even with 100000 coins the arcade shows no buy button.
		Assert.False(GameObject.Find("MapShopUI").GetComponent<MapShopManager>().isActiveMapBuyButton);

		// A total score of 200000 unlocks the winter map by total alone; the arcade stays locked
		// and no coins are spent.
		UD.TotalScore = 200000;
		TestScene.Run("tap MapShopUI onMapShopRightButtonTouch");
		Assert.True(GD.getIsUnlockMap(GameData.MAP_ID.MAP_WINTER));
		Assert.False(GD.getIsUnlockMap(GameData.MAP_ID.MAP_ARCADE));
		Assert.Equal(100000, UD.coinCount);
	}

	[Fact]
	public void CoinShopTurnsGemsIntoCoinsAtItsThreeRates()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onCoinBgButtonTouch");
		// 790 gems is exactly the three items together, giving 1500 + 3700 + 9900 = 15100 coins
		// and zero gems.
		UD.gemCount = 790;
		UD.coinCount = 0;

		TestScene.Run("tap CoinShopUI onSelectItem1", "tap CoinShopUI onBuyCoinConfirmationYes",
			"tap CoinShopUI onSelectItem2", "tap CoinShopUI onBuyCoinConfirmationYes",
			"tap CoinShopUI onSelectItem3", "tap CoinShopUI onBuyCoinConfirmationYes");
		Assert.Equal(0, UD.gemCount);
		Assert.Equal(1500 + 3700 + 9900, UD.coinCount);

		// With no gems left, item 1 no longer opens its confirmation.
		TestScene.Run("tap CoinShopUI onSelectItem1");
		Assert.False(GameObject.Find("CoinShopUI").GetComponent<CoinShopManager>().isShowConfirmationPanel);
	}

	[Fact]
	public void GemPurchaseIsAnsweredUnpaidAndGrantsNothing()
	{
		TestScene.Start();
		TestScene.Run("wait 1", "tap GameMgr onGemBgButtonTouch", "wait 0.5");
		int gems = UD.gemCount;

		// The store answers unpaid: no gems, nothing recorded as purchased, and the connect panel
		// closed.
		TestScene.Run("tap GemShopUI onSelectBuyGemItem1", "wait 1");

		Assert.Equal(gems, UD.gemCount);
		Assert.Empty(UD.purchaseItemList);
		Assert.False(GameObject.Find("GemShopUI").GetComponent<GemShopManager>().isShowConnectPanel);
	}

	[Fact]
	public void ResultPastABestThresholdShowsTheUnlockPopupAndLockPopupShowsTheMapGoal()
	{
		TestScene.Start();
		TestScene.Run("wait 1");

		// A best of 100 unlocks the cheerleader, and the map lock popup then shows 100 against its
		// goal.
		string screen = Stairs.Run(100);

		Assert.Contains("CharacterPopup/unlockNameLabel label \"Cheerleader\"", screen);
		Assert.True(UD.charDictionary[GameData.CHAR_ID.CHAR_CHEERLEADER]);
		Assert.DoesNotContain("CharacterPopup", TestScene.Run("tap UIRoot onCloseUnlockCharacterPopup", "screen"));
		Assert.Contains("popupLockGaugeLabel label \"100/6000\"", TestScene.Run("tap GameMgr onExitButtonTouch", "wait 0.5", "tap GameMgr onMapShopButtonLockTouch", "screen"));
	}

	[Fact]
	public void FeaturedOfferTakesTheThirdAdTurnAndSellsAtItsGemPrice()
	{
		TestScene.Start();
		TestScene.Run("wait 1");
		// Runs that set no record: from the tenth game an interstitial every five games; the third turn shows the offer.
		for (int i = 0; i < 20 && Object.FindObjectOfType<FeaturedPopupManager>() == null; i++)
		{
			TestScene.Run("tap GameMgr onPlayButtonTouch", "wait 0.3");
			Stairs.Wrong();
			TestScene.Run("wait 14", "tap nextPopup onSelectNextButton");
		}
		FeaturedPopupManager featured = Object.FindObjectOfType<FeaturedPopupManager>();
		Assert.True(featured.isShowFeaturedPopup);
		Assert.Equal(3, GD.showAdsCount);
		// 800 gems is the offer's price, so spending it leaves zero, and the offer unlocks either
		// the pet or the character.
		UD.gemCount = 800;

		TestScene.Run("tap FeaturedPanel onSelectBuyButton", "tap FeaturedPanel onSelectGemBuyButton");

		Assert.Equal(0, UD.gemCount);
		Assert.True(GD.getIsUnlockPet(GameData.PET_ID.PET_GOLDENPIG) || UD.charDictionary[GameData.CHAR_ID.CHAR_ANIMAL]);
	}
}
