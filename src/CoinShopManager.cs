using UnityEngine;
using System.Collections;

public class CoinShopManager : MonoBehaviour {
	// 動画広告の再生間隔（秒）
	private readonly int ADCOLONY_TIME_FOR_SECOND = 5 * 60;
	// 最大再生回数
	private readonly int ADCOLONY_MAX_COUNT = 10;

	public GameObject cellVideo;
	public GameObject cellVideoOff;
	public UILabel cellVideoTimeLabel;
	public GameObject cell1;
	public GameObject cell2;
	public GameObject cell3;

	public UILabel itemCoin1;
	public UILabel itemCoin2;
	public UILabel itemCoin3;
	public UILabel itemBonus1;
	public UILabel itemBonus2;
	public UILabel itemBonus3;
	public UILabel itemPrice1;
	public UILabel itemPrice2;
	public UILabel itemPrice3;

	public GameObject coinShopBg;

	public UILabel gemLabel;
	public GameObject gemBgOn;

	public GameObject coinConfirmationPanel;

	// コイン
	private readonly int ITEM_COIN_1 			= 1500;
	private readonly int ITEM_COIN_2 			= 3700;
	private readonly int ITEM_COIN_3 			= 9900;

	// コインボーナス
	private readonly int ITEM_COIN_BONUS_1 		= 0;
	private readonly int ITEM_COIN_BONUS_2 		= 10;
	private readonly int ITEM_COIN_BONUS_3 		= 20;

	// コイン価格
	private readonly int ITEM_COIN_PRICE_1 		= 90;
	private readonly int ITEM_COIN_PRICE_2 		= 200;
	private readonly int ITEM_COIN_PRICE_3 		= 500;

	public bool isShowConfirmationPanel = false;

	private GameData.INAPP_ID _selectedInAppID;

	// 効果音出力用
	private AudioSource _audio;

	// 広告 再生できるかフラグ
	private bool _isActiveAdColony = false;

	// 動画再生可能になるまでの残り時間表示用
	private float _nowUpdateTime = 0f;
	private bool _isOffVideo = false;

	// CoinShopを閉じた際のイベント
	private System.Action _onCloseCoinShop;

	void Awake(){
		_audio = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().GetComponent<AudioSource>();

		itemCoin1.text = ITEM_COIN_1.ToString();
		itemCoin2.text = ITEM_COIN_2.ToString();
		itemCoin3.text = ITEM_COIN_3.ToString();

		itemBonus1.text = (ITEM_COIN_BONUS_1.ToString() + "%");
		itemBonus2.text = (ITEM_COIN_BONUS_2.ToString() + "%");
		itemBonus3.text = (ITEM_COIN_BONUS_3.ToString() + "%");

		itemPrice1.text = ITEM_COIN_PRICE_1.ToString();
		itemPrice2.text = ITEM_COIN_PRICE_2.ToString();
		itemPrice3.text = ITEM_COIN_PRICE_3.ToString();
	}

	#region 0.1f毎に更新
	void Update () {
		if (_isOffVideo) {
			if (_nowUpdateTime > 0.1f) {
				_updateNextVideoTime();

				_nowUpdateTime = 0f;
			}

			_nowUpdateTime += Time.deltaTime;
		}
	}

	private void _updateNextVideoTime(){
		float time = (Singleton<GameData>.Instance.getCurrentTime() - Singleton<UserData>.Instance.startTimeAdColony) / 1000;

		if (time >= ADCOLONY_TIME_FOR_SECOND) {
			_isOffVideo = false;
			_isActiveAdColony = true;
			cellVideoOff.SetActive(false);
		} else {
			time = ADCOLONY_TIME_FOR_SECOND - time;

			int min = (int)(time / 60);
			int sec = (int)(time % 60);

			string minStr = min.ToString();
			string secStr = sec.ToString();

			if (sec < 10) {
				secStr = "0" + secStr;
			}

			cellVideoTimeLabel.text = minStr + ":" + secStr;
		}
	}
	#endregion

	#region 宝石不足時の演出
	IEnumerator NeedGemAction(float fTime, UILabel gemLabel, GameObject coinOn) {
		float nowTime = 0f;

		while(true){
			if (nowTime >= fTime) {
				gemLabel.color = Color.white;

				gemLabel.GetComponent<TweenColor>().enabled = false;

				coinOn.SetActive(false);
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				yield break;
			}

			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	private void _runNeedGemAction(UILabel gemLabel, GameObject gemOn){
		gemBgOn.SetActive(true);
		gemLabel.GetComponent<TweenColor>().enabled = true;

		StartCoroutine(NeedGemAction(0.5f, gemLabel, gemOn));
		GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
	}
	#endregion

	#region メソッド
	public void updateCoinShop(){
		updateCoinShop(null);

		AnalyticsEventManager.getInstance().sendOpenCoinShop(Singleton<GameData>.Instance.nowPlace);
	}

	/// <summary>
	/// Videoの再生
	/// </summary>
	/// <param name="isSuccess">If set to <c>true</c> is success.</param>
	public void completeAdColony(bool isSuccess){
		_checkIsMaxShowVideo();

		if (isSuccess) {
			// 350コインのプレゼント
			Singleton<UserData>.Instance.coinCount += 350;
			Singleton<UserData>.Instance.updateCoinCount();

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
		}

	}

	/// <summary>
	/// VideoGameが再生できる状態か確認
	/// </summary>
	private void _checkIsAvailableVideoAd(){
		#if UNITY_EDITOR
		#else
		AndroidPluginManager.GetInstance().AndroidIsLoadAdColony();
		#endif

	}

	private bool _isActiveVideo(){
		bool isActiveVideo = false;

		// まだ一度もやってない時
		if (Singleton<UserData>.Instance.startTimeAdColony == 0) {
			isActiveVideo = true;
		} else {
			float nextTime = (Singleton<GameData>.Instance.getCurrentTime() - Singleton<UserData>.Instance.startTimeAdColony) / 1000;

			// 次の再生時間になったら
			if (nextTime >= ADCOLONY_TIME_FOR_SECOND) {
				isActiveVideo = true;
			} else {
				
				_updateNextVideoTime();
				isActiveVideo = false;
			}
		}

		return isActiveVideo;
	}

	/// <summary>
	/// 動画cell有効無効　
	/// </summary>
	private void _checkVideoCell(){
		if (!_checkIsMaxShowVideo()) {
			if (_isActiveVideo()) {
				_isActiveAdColony = true;
				cellVideoOff.SetActive(false);
			} else {
				cellVideoOff.SetActive(true);
				_isOffVideo = true;
			}
		}
	}

	/// <summary>
	/// 最大回数見たかチェック
	/// </summary>
	/// <returns><c>true</c>, if max show video was checked, <c>false</c> otherwise.</returns>
	private bool _checkIsMaxShowVideo(){
		// 規定回数見た時
		if (Singleton<UserData>.Instance.adColonyShowCount >= ADCOLONY_MAX_COUNT) {
			hideVideoCell();
			return true;
		}

		return false;
	}

	/// <summary>
	/// VideoCellを表示さえる
	/// </summary>
	public void showVideoCell(){
		cellVideo.SetActive(true);
		_checkVideoCell();

		cell1.transform.localPosition = new Vector3 (0, -80, 0);
		cell2.transform.localPosition = new Vector3 (0, -270, 0);
		cell3.transform.localPosition = new Vector3 (0, -460, 0);	

		coinShopBg.transform.localScale = new Vector3(6, 8, 1);
	}

	/// <summary>
	/// VideoCellを隠す
	/// </summary>
	public void hideVideoCell(){
		cellVideo.SetActive(false);

		cell1.transform.localPosition = new Vector3 (0, 110, 0);
		cell2.transform.localPosition = new Vector3 (0, -80, 0);
		cell3.transform.localPosition = new Vector3 (0, -270, 0);

		coinShopBg.transform.localScale = new Vector3(6, 6.5f, 1);
	}

	/// <summary>
	/// コインショップをOpen
	/// </summary>
	/// <param name="onCloseCoinShop">On close coin shop.</param>
	public void updateCoinShop(System.Action onCloseCoinShop){
		gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();

		itemPrice1.GetComponent<UILabel>().color = Color.white;
		itemPrice1.GetComponent<TweenColor>().enabled = false;

		itemPrice2.GetComponent<UILabel>().color = Color.white;
		itemPrice2.GetComponent<TweenColor>().enabled = false;

		itemPrice3.GetComponent<UILabel>().color = Color.white;
		itemPrice3.GetComponent<TweenColor>().enabled = false;

		gemBgOn.SetActive(false);

		gemLabel.GetComponent<UILabel>().color = Color.white;
		gemLabel.GetComponent<TweenColor>().enabled = false;

		Debug.Log("ADCOLONY COIN SHIP TIME = " + Singleton<UserData>.Instance.startTimeAdColony);
		_isActiveAdColony = false;

		hideVideoCell();

		_onCloseCoinShop = onCloseCoinShop;
	}

	/// <summary>
	/// コインショップClose
	/// </summary>
	public void onExitCoinShop(){
		if (_onCloseCoinShop != null) {
			_onCloseCoinShop();
		}

		this.gameObject.SetActive(false);
		Singleton<GameData>.Instance.isActiveCoinShop = false;
	}

	/// <summary>
	/// コインを買う
	/// </summary>
	/// <param name="price">Price.</param>
	/// <param name="addCoin">Add coin.</param>
	private void _buyCoin(int price, int addCoin){
		Singleton<UserData>.Instance.gemCount -= price;
		Singleton<UserData>.Instance.updateGemCount();

		Singleton<UserData>.Instance.coinCount += addCoin;
		Singleton<UserData>.Instance.updateCoinCount();

		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();

		gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
	}
	#endregion

	#region Public open メソッド
	/// <summary>
	/// 動画COINを取りに行く
	/// </summary>
	public void onSelectItemVideo(){
		if (_isActiveAdColony) {
			Singleton<UserData>.Instance.startTimeAdColony = Singleton<GameData>.Instance.getCurrentTime();
			Singleton<UserData>.Instance.adColonyShowCount += 1;

			cellVideoOff.SetActive(true);
			_isOffVideo = true;
			_isActiveAdColony = false;

			#if UNITY_EDITOR
			#else
			AndroidPluginManager.GetInstance().AndroidShowAdColony();
			AnalyticsEventManager.getInstance().sendShowVideoAd(GameData.VIDEO_TYPE.coin_shop );
			#endif

			Debug.Log("ADCOLONY SET TIME = " + Singleton<UserData>.Instance.startTimeAdColony);

			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VIDEO_START_TIME, Singleton<UserData>.Instance.startTimeAdColony.ToString());
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ADCOLONY_SHOW_COUNT, Singleton<UserData>.Instance.adColonyShowCount.ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
	}
	/// <summary>
	/// 購入処理
	/// </summary>
	public void onSelectItem1(){ 
		_selectedInAppID = GameData.INAPP_ID.GEM_01;

		int havingGem = Singleton<UserData>.Instance.gemCount;

		if (havingGem >= ITEM_COIN_PRICE_1) {
			isShowConfirmationPanel = true;
			coinConfirmationPanel.SetActive(true);
		} else {
			_runNeedGemAction(gemLabel, gemBgOn);
		}
	}
	public void onSelectItem2(){
		_selectedInAppID = GameData.INAPP_ID.GEM_02;

		int havingGem = Singleton<UserData>.Instance.gemCount;

		if (havingGem >= ITEM_COIN_PRICE_2) {
			isShowConfirmationPanel = true;
			coinConfirmationPanel.SetActive(true);
		} else {
			_runNeedGemAction(gemLabel, gemBgOn);
		}
	}
	public void onSelectItem3(){
		_selectedInAppID = GameData.INAPP_ID.GEM_03;

		int havingGem = Singleton<UserData>.Instance.gemCount;

		if (havingGem >= ITEM_COIN_PRICE_3) {
			isShowConfirmationPanel = true;
			coinConfirmationPanel.SetActive(true);
		} else {
			_runNeedGemAction(gemLabel, gemBgOn);
		}
	}

	public void onBuyCoinConfirmationYes(){
		if (_selectedInAppID == GameData.INAPP_ID.GEM_01) {
			_buyCoin(ITEM_COIN_PRICE_1, ITEM_COIN_1);
			AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.coin_1500);
		} else if (_selectedInAppID == GameData.INAPP_ID.GEM_02) {
			_buyCoin(ITEM_COIN_PRICE_2, ITEM_COIN_2);
			AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.coin_3700);
		} else if (_selectedInAppID == GameData.INAPP_ID.GEM_03) {
			_buyCoin(ITEM_COIN_PRICE_3, ITEM_COIN_3);
			AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.coin_9900);
		}

		onBuyCoinConfirmationNo();
	}

	public void onBuyCoinConfirmationNo(){
		isShowConfirmationPanel = false;
		coinConfirmationPanel.SetActive(false);
	}
	#endregion
}
