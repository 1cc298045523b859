/*
 * Drives one free-gem shop cell: updateGemCell stores an index and offerwall type and sets a
 * background sprite, and the button opens the offerwall at that index.
 */
using UnityEngine;

public class GemShopCellManager : MonoBehaviour {

    public GameData.OFFERWALL_TYPE _offerWallType;

    public UISprite cellBg;
    int _cellIndex;

	// Use this for initialization
	void Start () {
	}

    public void updateGemCell(int cellIndex, GameData.OFFERWALL_TYPE offerWallType)
    {
        _cellIndex = cellIndex;
        _offerWallType = offerWallType;

        // Sprite names are numbered from one, so cellIndex 0 gives "ui_gemshop_free1".
        cellBg.spriteName = "ui_gemshop_free" + (cellIndex + 1);
    }

    public void onSelectButton()
    {
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showAndroidOfferwall(Singleton<GameData>.Instance.offerwallList[_cellIndex]);
    }
}
