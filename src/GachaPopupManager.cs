using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 아이템 뽑기: 코인을 내고 아이템이나 펫 경험치 아이템을 하나 받습니다. 가진 아이템 수가 곧 레벨이 되어
/// 코인과 펫 경험치 배수를 올립니다.
/// </summary>
public class GachaPopupManager : MonoBehaviour {

	public GameObject itemPopup;
	public GameObject gachaItemPopup;
	public UILabel coinLabel;
	public UILabel priceLabel;
	public UILabel itemLevelLabel;
	public UISprite itemGauge;
	public UILabel petExpLevelLabel;
	public UISprite petExpGauge;

	/// <summary>
	/// 한 번 뽑는 값(코인)
	/// </summary>
	public readonly int GACHA_PRICE = 1000;

	// 뽑기 주머니: 이 묶음을 섞어 하나씩 꺼내고, 다 꺼내면 다시 채웁니다.
	private readonly GameData.MYSTERY_ITEM_TYPE[] GACHA_ITEM_SET = new GameData.MYSTERY_ITEM_TYPE[] {
		GameData.MYSTERY_ITEM_TYPE.ITEM, GameData.MYSTERY_ITEM_TYPE.ITEM, GameData.MYSTERY_ITEM_TYPE.ITEM,
		GameData.MYSTERY_ITEM_TYPE.PET_EXP_ITEM, GameData.MYSTERY_ITEM_TYPE.PET_EXP_ITEM, GameData.MYSTERY_ITEM_TYPE.PET_EXP_ITEM
	};

	public void initGachaPopup()
	{
		Singleton<GameData>.Instance.isActiveGachaPopup = true;
		itemPopup.SetActive(false);
		gachaItemPopup.SetActive(false);
		_updateGachaPopup();
	}

	private void _updateGachaPopup()
	{
		coinLabel.text = Singleton<UserData>.Instance.coinCount.ToString();
		priceLabel.text = GACHA_PRICE.ToString();

		GameData.LevelInfo itemLevel = Singleton<GameData>.Instance.getItemLevel();
		itemLevelLabel.text = "Lv." + itemLevel.level.ToString();
		itemGauge.fillAmount = (float)itemLevel.restCount / (float)itemLevel.maxCount;

		GameData.LevelInfo petExpLevel = Singleton<GameData>.Instance.getPetExpLevel();
		petExpLevelLabel.text = "Lv." + petExpLevel.level.ToString();
		petExpGauge.fillAmount = (float)petExpLevel.restCount / (float)petExpLevel.maxCount;
	}

	/// <summary>
	/// 뽑기 버튼: 설명 팝업에서 "예"를 누르면 뽑습니다.
	/// </summary>
	public void onSelectGacha()
	{
		gachaItemPopup.GetComponent<GachaItemPopupManager>().showItemPopup(GachaItemPopupManager.ITEM_POPUP_TYPE.ITEM, _drawItem);
	}

	/// <summary>
	/// 코인이 모자라면 코인 상점을 엽니다.
	/// </summary>
	private void _drawItem()
	{
		if(Singleton<UserData>.Instance.coinCount < GACHA_PRICE)
		{
			Singleton<GameData>.Instance.showCoinShop();
			return;
		}

		Singleton<UserData>.Instance.coinCount -= GACHA_PRICE;
		Singleton<UserData>.Instance.updateCoinCount();

		GameData.MYSTERY_ITEM_TYPE type = drawItemType(Singleton<UserData>.Instance.gachaItemList, GACHA_ITEM_SET, SaveData.SAVE_DATA.GACHA_ITEM_LIST);
		string itemName = addRandomItem(type);
		Singleton<SaveData>.Instance.updateSaveData();
		AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_gacha, Singleton<GameData>.Instance.getItemLevel().level);

		if(Singleton<GameData>.Instance.Sound)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaSound.GetComponent<AudioSource>().Play();
		}

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		_updateGachaPopup();
		itemPopup.GetComponent<ItemPopupManager>().showItemPopup(itemName);
	}

	public void onSelectClose()
	{
		Singleton<GameData>.Instance.isActiveGachaPopup = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 주머니(list)에서 맨 앞 하나를 꺼냅니다. 비었으면 set 을 섞어 채우고, 남은 주머니를 key 에 씁니다.
	/// </summary>
	public GameData.MYSTERY_ITEM_TYPE drawItemType(List<GameData.MYSTERY_ITEM_TYPE> list, GameData.MYSTERY_ITEM_TYPE[] set, SaveData.SAVE_DATA key)
	{
		if(list.Count == 0)
		{
			list.AddRange(set);
			for(int i = list.Count - 1; i > 0; i--)
			{
				int j = Random.Range(0, i + 1);
				GameData.MYSTERY_ITEM_TYPE temp = list[i];
				list[i] = list[j];
				list[j] = temp;
			}
		}

		GameData.MYSTERY_ITEM_TYPE type = list[0];
		list.RemoveAt(0);
		Singleton<SaveData>.Instance.setData(key, Singleton<SaveData>.Instance.getDictionaryToString(list));
		return type;
	}

	/// <summary>
	/// ITEM 이면 아이템, 아니면 펫 경험치 아이템 하나를 더 갖게 하고 이름을 돌려줍니다 (저장은 setData 까지).
	/// </summary>
	public string addRandomItem(GameData.MYSTERY_ITEM_TYPE type)
	{
		if(type == GameData.MYSTERY_ITEM_TYPE.ITEM)
		{
			GameData.ITEM_ID itemID = _pickItem(Singleton<GameData>.Instance.ItemPath, Singleton<UserData>.Instance.itemDictionary, Singleton<UserData>.Instance.beforeItem);
			Singleton<UserData>.Instance.beforeItem = (int)itemID;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_ITEM, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.itemDictionary));
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEFORE_ITEM, Singleton<UserData>.Instance.beforeItem.ToString());
			return Singleton<GameData>.Instance.ItemPath[itemID].getNameText();
		}

		GameData.PET_EXP_ITEM_ID petExpItemID = _pickItem(Singleton<GameData>.Instance.PetExpItemPath, Singleton<UserData>.Instance.petExpItemDictionary, Singleton<UserData>.Instance.beforePetExpItem);
		Singleton<UserData>.Instance.beforePetExpItem = (int)petExpItemID;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET_EXP_ITEM, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petExpItemDictionary));
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEFORE_PET_EXP_ITEM, Singleton<UserData>.Instance.beforePetExpItem.ToString());
		return Singleton<GameData>.Instance.PetExpItemPath[petExpItemID].getNameText();
	}

	/// <summary>
	/// 숨겨지지 않은 아이템 가운데 직전에 받은 것(before)을 빼고 하나를 골라 개수를 하나 늘립니다.
	/// </summary>
	private K _pickItem<K>(Dictionary<K, GameData.ItemInfo> table, Dictionary<K, int> haveDictionary, int before)
	{
		List<K> idList = new List<K>();
		foreach(KeyValuePair<K, GameData.ItemInfo> item in table)
		{
			if(!item.Value.isHidden && System.Convert.ToInt32(item.Key) != before)
				idList.Add(item.Key);
		}

		K itemID = idList[Random.Range(0, idList.Count)];
		int count;
		haveDictionary.TryGetValue(itemID, out count);
		haveDictionary[itemID] = count + 1;
		return itemID;
	}
}
