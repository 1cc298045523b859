/*
 * Runs the map shop screen. The left and right buttons step the shared GameData.SelectMap through
 * the maps up to MAP_WINTER, and each step calls selectedMap to preview that map and set up the
 * bottom button. The button's sprite and the flags bSelect and _isActiveBuy decide what
 * onMapSelectButtonTouch does: commit the selection, open the buy panel, or open the coin shop.
 * While the buy panel is open, isActiveMapBuyButton is true and every other touch handler only
 * closes the panel. A confirmed purchase spends the coins, unlocks the map and calls selectedMap
 * again.
 */
using UnityEngine;

/// <summary>
/// 맵 상점: 맵을 넘겨 보고, 코인으로 사고, 선택합니다. 아케이드 타워는 인앱 상품이라 여기서 팔지 않습니다.
/// </summary>
public class MapShopManager : MonoBehaviour {

	public bool bSelect = false;
	public bool isActiveMapBuyButton = false;
	public GameObject mapBuyPanel;
	public GameObject MapCoinBuyLabel;
	public UILabel mapNameLabel;
	public UISprite mapSelectButton;

	/// <summary>
	/// True only while the previewed map is locked and can be bought with coins. The arcade map
	/// never sets it.
	/// </summary>
	private bool _isActiveBuy = false;

	public void initMapShop() {
		isActiveMapBuyButton = false;
		mapBuyPanel.SetActive(false);
	}

	/// <summary>
	/// 맵을 미리 보여주고 하단 버튼을 선택/구매/잠금 중 하나로 바꿉니다.
	/// </summary>
	public void selectedMap(GameData.MAP_ID mapID) {
		GameData.MapAniInfo mapInfo = Singleton<GameData>.Instance.MapPath[mapID];
		// TOTAL 조건을 채운 맵은 캐릭터처럼 바로 해금됩니다.
		if(!Singleton<GameData>.Instance.getIsUnlockMap(mapID) && mapID != GameData.MAP_ID.MAP_ARCADE
			&& mapInfo.unlockType == GameData.UNLOCK_TYPE.TOTAL && Singleton<UserData>.Instance.TotalScore >= mapInfo.totalCount) {
			// The unlock happens before the unlock check below, so a map that has just reached its
			// total score shows the select button in the same call.
			Singleton<UserData>.Instance.updateMapUnlock(mapID);
		}

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().changeMap(mapID);
		mapNameLabel.text = mapInfo.getNameText();
		MapCoinBuyLabel.SetActive(false);
		// These are reset on every preview so the previous map's price label or buy state does not
		// carry over.
		_isActiveBuy = false;

		if(Singleton<GameData>.Instance.getIsUnlockMap(mapID)) {
			mapSelectButton.spriteName = "ui_button_select";
			bSelect = true;
		}
		else {
			bSelect = false;
			if(mapID == GameData.MAP_ID.MAP_ARCADE) {
				// A locked arcade map leaves both bSelect and _isActiveBuy false, so touching the
				// button does nothing.
				mapSelectButton.spriteName = "ui_button_select_lock";
			}
			else {
				mapSelectButton.spriteName = "ui_button_coin_buy";
				MapCoinBuyLabel.SetActive(true);
				MapCoinBuyLabel.GetComponent<UILabel>().text = mapInfo.price.ToString();
				_isActiveBuy = true;
			}
		}
	}

	public void onMapShopLeftButtonTouch() {
		if(isActiveMapBuyButton) { hideMapBuyButton(); return; }

		int mapIndex = (int)Singleton<GameData>.Instance.SelectMap - 1;
		// 보너스 맵은 상점에 나오지 않으므로 MAP_WINTER 까지만 돕니다.
		if(mapIndex < 0) mapIndex = (int)GameData.MAP_ID.MAP_WINTER;
		Singleton<GameData>.Instance.SelectMap = (GameData.MAP_ID)mapIndex;
		selectedMap(Singleton<GameData>.Instance.SelectMap);
	}

	public void onMapShopRightButtonTouch() {
		if(isActiveMapBuyButton) { hideMapBuyButton(); return; }

		int mapIndex = (int)Singleton<GameData>.Instance.SelectMap + 1;
		// Stepping right past MAP_WINTER wraps back to MAP_CITY.
		if(mapIndex > (int)GameData.MAP_ID.MAP_WINTER) mapIndex = (int)GameData.MAP_ID.MAP_CITY;
		Singleton<GameData>.Instance.SelectMap = (GameData.MAP_ID)mapIndex;
		selectedMap(Singleton<GameData>.Instance.SelectMap);
	}

	/// <summary>
	/// 가진 맵이면 선택하고 시작 화면으로, 아니면 구매 패널을 엽니다. 코인이 모자라면 코인 상점을 엽니다.
	/// </summary>
	public void onMapSelectButtonTouch() {
		if(bSelect) {
			Singleton<GameData>.Instance.changeSelectMap(Singleton<GameData>.Instance.SelectMap);
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
		}
		else if(_isActiveBuy) {
			// Example: with a price of 300 and 250 coins, the coin shop opens instead of the buy
			// panel. With exactly 300 coins, the panel opens.
			if(Singleton<UserData>.Instance.coinCount >= Singleton<GameData>.Instance.MapPath[Singleton<GameData>.Instance.SelectMap].price) {
				isActiveMapBuyButton = true;
				mapBuyPanel.SetActive(true);
			}
			else {
				Singleton<GameData>.Instance.showCoinShop();
			}
		}
	}

	private void onMapBuyBg() {
		hideMapBuyButton();
	}

	/// <summary>
	/// 잔액은 패널을 열 때 확인했으므로 여기서는 값을 빼기만 합니다.
	/// </summary>
	private void onMapBuyButton() {
		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		Singleton<UserData>.Instance.coinCount -= Singleton<GameData>.Instance.MapPath[mapID].price;
		Singleton<UserData>.Instance.updateCoinCount();
		Singleton<UserData>.Instance.updateMapUnlock(mapID);
		GameObject.Find("map_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_map, System.Convert.ToInt32(mapID));

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		hideMapBuyButton();
		// Previewing again after the unlock flips the button to the select sprite and sets
		// bSelect.
		selectedMap(mapID);
	}

	public void hideMapBuyButton() {
		isActiveMapBuyButton = false;
		mapBuyPanel.SetActive(false);
	}

	public void onSelectGemShop() {
		if(isActiveMapBuyButton) { hideMapBuyButton(); return; }

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onGemBgButtonTouch();
	}

	public void onSelectCoinShop() {
		if(isActiveMapBuyButton) { hideMapBuyButton(); return; }

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onCoinBgButtonTouch();
	}
}
