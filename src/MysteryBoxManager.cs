/*
 * Opens a mystery box reward. showMysteryBox draws one reward type from the saved bag and grants
 * coins, gems or an item at once. It then saves and refreshes the coin and gem counters, and after
 * one second it swaps the box for the reward panel. Two GameData flags track the popup:
 * isShowMysteryPopup stays true from opening until close, and isActiveMysteryPopup turns true only
 * when the reward panel appears.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 미션 보상 미스터리 박스: 열 때 주머니(MYSTERY_ITEM_LIST)에서 보상 하나를 꺼내 바로 주고 저장합니다.
/// 상자가 열리는 동안(isShowMysteryPopup 만 켜짐)은 닫을 수 없습니다.
/// </summary>
public class MysteryBoxManager : MonoBehaviour {

	public GameObject boxObject;
	public GameObject rewardPanel;
	public UILabel rewardLabel;

	private readonly int MYSTERY_COIN_COUNT = 500;
	private readonly int MYSTERY_GEM_COUNT = 10;

	// 미스터리 박스 주머니: 이 묶음을 섞어 하나씩 꺼내고, 다 꺼내면 다시 채웁니다.
	private readonly GameData.MYSTERY_ITEM_TYPE[] MYSTERY_ITEM_SET = new GameData.MYSTERY_ITEM_TYPE[] {
		GameData.MYSTERY_ITEM_TYPE.GOLD, GameData.MYSTERY_ITEM_TYPE.GOLD, GameData.MYSTERY_ITEM_TYPE.GOLD,
		GameData.MYSTERY_ITEM_TYPE.GEM, GameData.MYSTERY_ITEM_TYPE.ITEM, GameData.MYSTERY_ITEM_TYPE.ITEM,
		GameData.MYSTERY_ITEM_TYPE.PET_EXP_ITEM, GameData.MYSTERY_ITEM_TYPE.PET_EXP_ITEM
	};

	public void showMysteryBox(bool show)
	{
		if(!show)
		{
			onSelectClosePopup();
			return;
		}

		gameObject.SetActive(true);
		Singleton<GameData>.Instance.isShowMysteryPopup = true;
		Singleton<GameData>.Instance.isActiveMysteryPopup = false;
		boxObject.SetActive(true);
		rewardPanel.SetActive(false);

		GachaPopupManager gacha = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.GetComponent<GachaPopupManager>();
		// The set holds eight entries: three GOLD, one GEM, and two each of ITEM and PET_EXP_ITEM.
		// The user's saved list and its save key are passed along with it.
		GameData.MYSTERY_ITEM_TYPE type = gacha.drawItemType(Singleton<UserData>.Instance.mysteryItemList, MYSTERY_ITEM_SET, SaveData.SAVE_DATA.MYSTERY_ITEM_LIST);
		if(type == GameData.MYSTERY_ITEM_TYPE.GOLD)
		{
			Singleton<UserData>.Instance.coinCount += MYSTERY_COIN_COUNT;
			Singleton<UserData>.Instance.updateCoinCount();
			rewardLabel.text = MYSTERY_COIN_COUNT.ToString();
		}
		else if(type == GameData.MYSTERY_ITEM_TYPE.GEM)
		{
			Singleton<UserData>.Instance.gemCount += MYSTERY_GEM_COUNT;
			Singleton<UserData>.Instance.updateGemCount();
			rewardLabel.text = MYSTERY_GEM_COUNT.ToString();
		}
		else
		{
			// Other types go to the gacha manager, and the text it returns becomes the reward
			// label.
			rewardLabel.text = gacha.addRandomItem(type);
		}
		// The reward is already granted and saved before the opening animation starts.
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();

		if(Singleton<GameData>.Instance.Sound)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MysteryBoxSound.GetComponent<AudioSource>().Play();
		}
		StartCoroutine(_openBox());
	}

	private IEnumerator _openBox()
	{
		yield return new WaitForSeconds(1.0f);
		boxObject.SetActive(false);
		rewardPanel.SetActive(true);
		Singleton<GameData>.Instance.isActiveMysteryPopup = true;
	}

	public void onSelectClosePopup()
	{
		// Clears both flags so the popup counts as fully closed.
		Singleton<GameData>.Instance.isShowMysteryPopup = false;
		Singleton<GameData>.Instance.isActiveMysteryPopup = false;
		gameObject.SetActive(false);
	}
}
