/*
 * Shows the name of one drawn item and, on request, a text list of every owned item and pet
 * experience item. Opening and closing each panel sets and clears its own GameData flag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 뽑기에서 받은 아이템을 보여주는 팝업. 보기 버튼은 가진 아이템 전체를 보여주는 창을 엽니다.
/// </summary>
public class ItemPopupManager : MonoBehaviour {

	public UILabel itemNameLabel;
	public GameObject viewPopup;
	public UILabel viewItemLabel;

	public void showItemPopup(string itemName)
	{
		Singleton<GameData>.Instance.isActiveItemPopup = true;
		gameObject.SetActive(true);
		// Showing a new result hides the view panel, so an old list never stays open.
		viewPopup.SetActive(false);
		itemNameLabel.text = itemName;
	}

	/// <summary>
	/// 가진 아이템을 "이름 x개수" 로 한 줄씩 보여줍니다.
	/// </summary>
	public void onSelectViewItem()
	{
		string text = string.Empty;
		foreach(KeyValuePair<GameData.ITEM_ID, int> item in Singleton<UserData>.Instance.itemDictionary)
		{
			// Zero counts are skipped, so owning nothing leaves the label empty; each line reads
			// like "Name x3".
			if(item.Value > 0)
				text += Singleton<GameData>.Instance.ItemPath[item.Key].getNameText() + " x" + item.Value.ToString() + "\n";
		}
		foreach(KeyValuePair<GameData.PET_EXP_ITEM_ID, int> item in Singleton<UserData>.Instance.petExpItemDictionary)
		{
			if(item.Value > 0)
				text += Singleton<GameData>.Instance.PetExpItemPath[item.Key].getNameText() + " x" + item.Value.ToString() + "\n";
		}

		Singleton<GameData>.Instance.isActiveViewItemPopup = true;
		viewPopup.SetActive(true);
		viewItemLabel.text = text;
	}

	public void onCloseViewPopup()
	{
		Singleton<GameData>.Instance.isActiveViewItemPopup = false;
		viewPopup.SetActive(false);
	}

	public void onSelectClose()
	{
		Singleton<GameData>.Instance.isActiveItemPopup = false;
		gameObject.SetActive(false);
	}
}
