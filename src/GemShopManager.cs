/*
 * Runs the gem shop panel. Start fills the price and gem/bonus labels once, choosing the KRW or
 * USD set by language, and Update keeps the scroll bar placed on each frame. updateGemShop is the
 * opening step: it stores a close callback, shows the gem count, keeps only the offerwall types
 * that GameData currently offers, sets isActiveGemShop and sizes the background. The buy handlers
 * show the connect panel before asking the Android plugin to buy. The showOfferwall handlers index
 * the filtered list, and onSelectCloseButton runs the callback, clears the flag and hides the
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GemShopManager : MonoBehaviour {

    /// <summary>
    /// Prices are fixed display strings, not read from the store.
    /// </summary>
    private readonly string itemPrice1_USD = "$1.99";
    private readonly string itemPrice2_USD = "$1.99";
    private readonly string itemPrice3_USD = "$1.99";

    private readonly string itemPrice1_KRW = "W2,200";
    private readonly string itemPrice2_KRW = "W5,500";
    private readonly string itemPrice3_KRW = "W11,000";

    public UILabel itemPrice1;
    public UILabel itemPrice2;
    public UILabel itemPrice3;

    public UILabel itemGemCountLabel1;
    public UILabel itemGemBonusLabel1;

    public UILabel itemGemCountLabel2;
    public UILabel itemGemBonusLabel2;

    public UILabel itemGemCountLabel3;
    public UILabel itemGemBonusLabel3;

    public UILabel itemGemCountLabelEn1;
    public UILabel itemGemBonusLabelEn1;

    public UILabel itemGemCountLabelEn2;
    public UILabel itemGemBonusLabelEn2;

    public UILabel itemGemCountLabelEn3;
    public UILabel itemGemBonusLabelEn3;

    public GameObject gemShopBg;
    public GameObject scrollBar;

    public GameObject gemCellPrefab;
    public GameObject gemGrid;
    public GameObject scrollView;

    public GameObject freeGem1;
    public GameObject freeGem2;
    public GameObject freeGem3;

    public UILabel gemLabel;

    public bool isShowConnectPanel;
    public GameObject connectPanel;

    public GameObject gemShopPanelEn;

    private List<GameObject> _cellList = new List<GameObject>();
    /// <summary>
    /// Offerwall types kept by updateGemShop, in the order TNK, TAPJOY, VALUEPOTION; showOfferwall1
    /// to 3 read slots 0 to 2.
    /// </summary>
    private List<GameData.OFFERWALL_TYPE> _offerwallList = new List<GameData.OFFERWALL_TYPE>();
    private Action _onCloseGemShop = null;

	// Use this for initialization
	void Start () {
        // Korean fills the first label set and any other language fills the En set; the set not
        // chosen is left untouched.
        if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
        {
            itemPrice1.text = itemPrice1_KRW;
            itemPrice2.text = itemPrice2_KRW;
            itemPrice3.text = itemPrice3_KRW;

            itemGemCountLabel1.text = Singleton<GameData>.Instance.SHOP_GEM_1.ToString();
            itemGemBonusLabel1.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_1.ToString() + "%";

            itemGemCountLabel2.text = Singleton<GameData>.Instance.SHOP_GEM_2.ToString();
            itemGemBonusLabel2.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_2.ToString() + "%";

            itemGemCountLabel3.text = Singleton<GameData>.Instance.SHOP_GEM_3.ToString();
            itemGemBonusLabel3.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_3.ToString() + "%";
        }
        else
        {
            itemPrice1.text = itemPrice1_USD;
            itemPrice2.text = itemPrice2_USD;
            itemPrice3.text = itemPrice3_USD;

            itemGemCountLabelEn1.text = Singleton<GameData>.Instance.SHOP_GEM_1.ToString();
            itemGemBonusLabelEn1.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_1.ToString() + "%";

            itemGemCountLabelEn2.text = Singleton<GameData>.Instance.SHOP_GEM_2.ToString();
            itemGemBonusLabelEn2.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_2.ToString() + "%";

            itemGemCountLabelEn3.text = Singleton<GameData>.Instance.SHOP_GEM_3.ToString();
            itemGemBonusLabelEn3.text = Singleton<GameData>.Instance.SHOP_GEM_BONUS_3.ToString() + "%";
        }


    }
	
	// Update is called once per frame
	void Update () {
        // The bar moves along a 665-unit track at x 306: a value of 0 gives y 230, 1 gives -425,
        // and 0.5 gives 230 - 332.5 = -102.5.
        float maxSpace = 230f;
        float minSpace = -425f;

        float scrollSpace = maxSpace - minSpace;
        float scrollBarValue = scrollBar.GetComponent<UIProgressBar>().value;

        scrollBar.transform.localPosition = new Vector3(306, maxSpace - scrollSpace * scrollBarValue, 0); ;

	}

    public void updateGemShop()
    {
        updateGemShop(null);
    }

    public void updateGemShop(Action onCloseGemShop)
    {
        // Replaces any earlier callback, including with null from the overload above.
        _onCloseGemShop = onCloseGemShop;
        // Hidden first so it stays hidden when no offerwall type survives the filter.
        freeGem1.SetActive(false);

        gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();

        _offerwallList.Clear();
        _offerwallList.Add(GameData.OFFERWALL_TYPE.TNK);
        _offerwallList.Add(GameData.OFFERWALL_TYPE.TAPJOY);
        _offerwallList.Add(GameData.OFFERWALL_TYPE.VALUEPOTION);

        // Walks backwards so that a removal does not shift entries still to be checked. If
        // GameData offers only TAPJOY, the list ends as [TAPJOY] and showOfferwall1 opens TAPJOY.
        for (int i = _offerwallList.Count - 1; i >= 0; i--)
        {
            if (!Singleton<GameData>.Instance.offerwallList.Contains(_offerwallList[i]))
            {
                _offerwallList.Remove(_offerwallList[i]);
            }
        }

        // Only index 0 acts, so freeGem1 shows when at least one type remains; freeGem2 and
        // freeGem3 are not set here.
        for (int i = 0; i < _offerwallList.Count; i++)
        {
            if (i == 0)
            {
                freeGem1.SetActive(true);
            }
        }

        Debug.Log("OFFERWALL LIST = " + _offerwallList.Count);

        Singleton<GameData>.Instance.isActiveGemShop = true;

        // The taller background makes room for the free-gem section.
        if (_offerwallList.Count > 0)
        {
            gemShopBg.transform.localScale = new Vector3(6f, 8f, 1);
        }
        else
        {
            gemShopBg.transform.localScale = new Vector3(6f, 6.5f, 1);
        }
        //초기위치 ~ 최하단 = Tab위치 행간
        // 230 ~ -425 = 665
        //시작 위치 = 306, 230;

        AnalyticsEventManager.getInstance().sendOpenGemShop(Singleton<GameData>.Instance.nowPlace);
    }

    public void showConnectPanel()
    {
        isShowConnectPanel = true;
        connectPanel.SetActive(true);
    }

    public void hideConnectPanel()
    {
        isShowConnectPanel = false;
        connectPanel.SetActive(false);
    }

    /// <summary>
    /// The connect panel stays visible after the request; only hideConnectPanel hides it again.
    /// </summary>
    public void onSelectBuyGemItem1()
    {
        showConnectPanel();
        AndroidPluginManager.GetInstance().AndroidPluginBuyItem(GameData.INAPP_ID.GEM_01);
    }

    public void onSelectBuyGemItem2()
    {
        showConnectPanel();
        AndroidPluginManager.GetInstance().AndroidPluginBuyItem(GameData.INAPP_ID.GEM_02);
    }

    public void onSelectBuyGemItem3()
    {
        showConnectPanel();
        AndroidPluginManager.GetInstance().AndroidPluginBuyItem(GameData.INAPP_ID.GEM_03);
    }


    /// <summary>
    /// Requires the filtered list to hold at least one type, or the indexer throws
    /// ArgumentOutOfRangeException; showOfferwall2 and 3 need two and three.
    /// </summary>
    public void showOfferwall1()
    {
        Debug.Log("SHOW OFFERWALL1 = " + _offerwallList[0]);
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showAndroidOfferwall(_offerwallList[0]);
    }

    public void showOfferwall2()
    {
        Debug.Log("SHOW OFFERWALL2 = " + _offerwallList[1]);
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showAndroidOfferwall(_offerwallList[1]);
    }

    public void showOfferwall3()
    {
        Debug.Log("SHOW OFFERWALL3 = " + _offerwallList[2]);
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showAndroidOfferwall(_offerwallList[2]);
    }

    public void onSelectVideoButton()
    {
    }

    public void onSelectCloseButton()
    {
        // The callback runs before the shop flag is cleared and the panel is deactivated.
        if (_onCloseGemShop != null)
        {
            _onCloseGemShop();
        }
        Singleton<GameData>.Instance.isActiveGemShop = false;
        gameObject.SetActive(false);
    }
}
