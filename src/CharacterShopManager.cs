/*
 * Runs a character shop screen built from NGUI widgets. It browses characters by a numeric
 * sequence and shows each one as unlocked, buyable, or locked behind a progress condition, then
 * commits the chosen character and skin to shared game state and save data. initCharacterShop must
 * run first, because it fetches the AudioSource and the starting sequence; updateCharacterShop
 * then draws the view through selectCharacter, which the arrow handlers and each completed
 * purchase call again. Coin and gem purchases pass through a confirm panel, and while it is open,
 * two public flags make most other touch handlers only close it. A random-character reward track
 * keeps its progress in UserData and writes it to SaveData whenever it changes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class CharacterShopManager : MonoBehaviour {
	#region variable
		[System.Serializable]
	public class SoundInfo{
		public GameData.CHAR_ID charID;
		public AudioClip sound;
	} 
	/// <summary>
	/// One skin slot in the bottom skin bar. selectCharacter rewrites isUnlock each time it shows a
	/// character with more than one active skin, and _selectSkin reads it to choose between the
	/// idle and lock animation.
	/// </summary>
	[System.Serializable]
	public class SkinIconInfo{
		public GameObject iconBg; 
		public UISprite icon;
		public bool isUnlock;
	} 
	public AudioClip femaleKnightSound;
	public AudioClip sharkSufferSound;
	public AudioClip SoundBuy;
	public GameObject CoinBuyLabel;
	public GameObject shopDownPanel;
	public GameObject shopDownSkinPanel;
	/// <summary>
	/// True while the coin confirm panel is open. onSelectButtonTouch sets it and hideShopBuyButton
	/// clears it; _initActiveBuyButton checks it so the next tap elsewhere only closes the panel.
	/// </summary>
	public bool isActiveShopBuyButton;
	/// <summary>
	/// Gem counterpart of isActiveShopBuyButton: set when the gem confirm panel opens and cleared
	/// by hideShopBuyGemButton.
	/// </summary>
	public bool isActiveShopBuyGemButton;
	public GameObject shopBuyPanel;
	public GameObject shopBuyGemPanel;
	public GameObject charShopCoinOn;
	public GameObject charShopGemOn;
	/// <summary>
	/// When true, the select button commits the shown character and skin. When false, it starts a
	/// purchase if _isActiveCharacterBuy is set, or does nothing. selectCharacter and _selectSkin
	/// set it from the shown lock state.
	/// </summary>
	public bool bSelect;
	public GameObject inviteButton;
	public GameObject inviteInsertCodeButton;
	public GameObject ShopConditionPanel;
	public GameObject ShopConditionCountPanel;
	public GameObject shopMapCondition;
	public GameObject shopMedal;
	public UILabel charShopUnlockTimeLabel;
	public GameObject ShopNameEnglish;
	public GameObject ShopName;
	public UILabel characterNameLabel;
	public GameObject shopSpecialPanel;
	public UISprite shopSpecialText;
	public GameObject shopBestPanel;
	public UISprite shopBestMedal;
	public UILabel shopBestLabel;
	public GameObject shopDownLock;
	public GameObject ShopCharacterTop;
	public GameObject ShopCharacterTopDragon;
	public GameObject ShopCharacterTopStage;
	public GameObject ShopCharacterTopMedal;
	public UILabel charShopBestLabel;
	public UILabel charShopTotalLabel;
	public UISprite CharShopThiefStageIcon;
	public UISprite CharShopRelayLevelIcon;
	public GameObject shopTitle;
	public GameObject shopDownGaugeBg;
	public UISprite shopDownGauge;
	/// <summary>
	/// Indexed by skin index. It must hold at least as many entries as the shown character's skin
	/// list, because _selectSkin and selectCharacter index it directly.
	/// </summary>
	public List<SkinIconInfo> SkinIconList = new List<SkinIconInfo>();
	public GameObject randomRewardPrefab;
	public GameObject shopDownRandomPanel;
	public GameObject shopDownRandomIcon;
	public GameObject shopDownRandomGaugeBg;
	public GameObject shopDownRandomButton;
	public GameObject shopDownRandomButtonOn;
	public GameObject shopDownRandomButtonOff;
	public GameObject shopDownRandomButtonMax;
	public UISprite shopDownRandomReward;
	public UISprite shopDownRandomGauge;
	public UILabel shopDownRandomLabel;
	public UILabel shopDownRandomTotalLabel;
	public GameObject shopCollectionNew;
	public GameObject charShopSale;
	/// <summary>
	/// Set in initCharacterShop, so that call has to come before any voice or buy sound is played.
	/// </summary>
	AudioSource _audio;
	AudioClip _characterSound = new AudioClip();
	/// <summary>
	/// Marks the shown character or skin as purchasable. selectCharacter resets it to false at its
	/// start, and only the buyable branches set it again; onSelectButtonTouch opens a purchase only
	/// while it is true.
	/// </summary>
	bool _isActiveCharacterBuy;
	/// <summary>
	/// Position in the browsing order, matched against CharacterAniInfo.sequence by getCharacterID.
	/// The arrow handlers step it and keep it between 1 and 176.
	/// </summary>
	int _characterSequence = 0;
	/// <summary>
	/// Skin being previewed, not yet committed. It becomes the stored skin only when
	/// onSelectButtonTouch runs in select mode. _buyCharacter reads it to decide between unlocking
	/// the character (index 0) and unlocking a skin (any other index).
	/// </summary>
	int _selectedSkinIndex = 0;
	/// <summary>
	/// Together with _randomRewardIcon, tracks the animated icon spawned by getRandomRawardTouch,
	/// so _initRandomRewardIcon can destroy it when the animation calls back or when another
	/// character is shown.
	/// </summary>
	bool _isActiveRandomRewardIcon;
	GameObject _randomRewardIcon;
	#endregion
	/// <summary>
	/// Opens in select mode with both confirm panels considered closed.
	/// </summary>
	void Start(){
		this.bSelect = true;
		this.isActiveShopBuyButton = false;
		this.isActiveShopBuyGemButton = false;
	}
	/// <summary>
	/// Coroutine that adds elapsed time after each fixed-update yield until fTime is reached. It
	/// then restores the named label to white, stops its colour tween, hides coinOn and turns touch
	/// input on the object named Camera back on.
	/// </summary>
	IEnumerator NeedCoinAction(float fTime,string name,GameObject coinOn){
		float nowTime = 0.0f;
		while(true){
			// The check runs before any time is added, so an fTime of 0 finishes on the first pass
			// without yielding.
			if(nowTime >= fTime){
				if (GameObject.Find(name) != null) {
					GameObject.Find(name).GetComponent<UILabel>().color = Color.white;
					GameObject.Find(name).GetComponent<TweenColor>().enabled = false;
					coinOn.SetActive (false);
				}
				// Touch is re-enabled even when the named label can no longer be found.
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				break;
			}
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}
	/// <summary>
	/// Both background handlers only close their confirm panel through the public hide methods,
	/// which also restart the arrow tweens.
	/// </summary>
	void onShopBuyBg () {
		hideShopBuyButton ();
	}
	void onShopBuyGemBg () {
		hideShopBuyGemButton ();
	}
	/// <summary>
	/// Destroys the spawned reward icon if one is live and clears both tracking fields. It is also
	/// the completion callback given to RandomRewardManager, and selectCharacter calls it as well.
	/// The flag check makes a second call do nothing, for example the callback arriving after a
	/// character change already removed the icon.
	/// </summary>
	void _initRandomRewardIcon(){
		if (_isActiveRandomRewardIcon) {
			if (_randomRewardIcon != null) {
				Destroy (_randomRewardIcon);
				_randomRewardIcon = null;
			}
			_isActiveRandomRewardIcon = false;
		}
	}
	/// <summary>
	/// Refreshes the view from shared state. It shows the collection NEW badge while that icon flag
	/// is false, consumes any pending request to jump to the random character, picks the skin to
	/// preview, and redraws through selectCharacter.
	/// </summary>
	public void updateCharacterShop(){
		if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.CHARACTER_COLLECTION_NEW] == false) {
			shopCollectionNew.SetActive (true);
		} else {
			shopCollectionNew.SetActive (false);
		}
		// A pending random-character request forces SelectCharacter to CHAR_RANDOM and moves
		// _characterSequence to its sequence, so the arrows continue from there. The request flag
		// is then cleared.
		if (Singleton<GameData>.Instance.isSelectRandomCharacter) {
			Singleton<GameData>.Instance.SelectCharacter = GameData.CHAR_ID.CHAR_RANDOM;
			_characterSequence = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].sequence;
			Singleton<GameData>.Instance.isSelectRandomCharacter = false;
		}
		// The default preview is the skin last committed for this character.
		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		// GameData.selectedSkinIndex is a one-shot request. A nonzero value overrides the stored
		// skin only when the character is unlocked, and it is reset to 0 either way so it applies
		// once. Example: a request of 2 for a locked character keeps the stored index and still
		// clears the request.
		if (Singleton<GameData>.Instance.selectedSkinIndex != 0) {
			if (Singleton<GameData>.Instance.getIsUnlockCharacter (Singleton<GameData>.Instance.SelectCharacter)) {
				_selectedSkinIndex = Singleton<GameData>.Instance.selectedSkinIndex;
			}
			Singleton<GameData>.Instance.selectedSkinIndex = 0;
		}
		selectCharacter (Singleton<GameData>.Instance.SelectCharacter);
	}
	/// <summary>
	/// Closes whichever confirm panel is open, checking the coin panel first, and returns true so
	/// the caller drops its tap; returns false when neither panel is open. The collection,
	/// skin-icon, gem-shop, coin-shop and arrow handlers call this first, so one tap outside an
	/// open panel only dismisses it.
	/// </summary>
	bool _initActiveBuyButton(){
		if (this.isActiveShopBuyButton) {
			hideShopBuyButton ();
			return true;
		} else if (this.isActiveShopBuyGemButton) {
			hideShopBuyGemButton ();
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Clears the collection NEW badge on first use and requests a switch to the collection scene
	/// through ChangeUI and UIScene.
	/// </summary>
	public void onSelectButtonCharCollection(){
		if (_initActiveBuyButton ()) {
			return;
		}
		// updateIconNew stores the flag as true, so later taps skip this block.
		if (Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.CHARACTER_COLLECTION_NEW] == false) {
			shopCollectionNew.SetActive (false);
			Singleton<UserData>.Instance.updateIconNew (GameData.ICON_ID.CHARACTER_COLLECTION_NEW, true);
		}
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_CHAR_COLLECTION;
	}
	/// <summary>
	/// Plays the character's voice clip, loaded from Resources at Sound/sound_ followed by the
	/// animation name. It does nothing when the Sound flag is off, and skips CHAR_NON and CHAR_MAX.
	/// </summary>
	void _playCharacterSound(GameData.CHAR_ID charID){
		if (!Singleton<GameData>.Instance.Sound) {
			return;
		}
		if (charID != GameData.CHAR_ID.CHAR_NON && charID != GameData.CHAR_ID.CHAR_MAX) {
			string soundName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.name;
			// Four character and skin-index pairs swap in a different clip name. For example,
			// CHAR_SURFER with skin 1 loads Sound/sound_shark. The skin comes from
			// _selectedSkinIndex, so the clip follows the previewed skin.
			if (charID == GameData.CHAR_ID.CHAR_KNIGHT && _selectedSkinIndex == 2) {
				soundName = "female";
			} else if (charID == GameData.CHAR_ID.CHAR_SURFER && _selectedSkinIndex == 1) {
				soundName = "shark";
			} else if (charID == GameData.CHAR_ID.CHAR_RAPPER && _selectedSkinIndex == 2) {
				soundName = "dj";
			} else if (charID == GameData.CHAR_ID.CHAR_PIZZA && _selectedSkinIndex == 2) {
				soundName = "girlpizza";
			}
			string soundPath = "sound_"+soundName;
			AudioClip clip = (AudioClip)Resources.Load("Sound/"+soundPath,typeof(AudioClip));
			_audio.PlayOneShot(clip);
		}
	}
	/// <summary>
	/// Select-button handler with two modes chosen by bSelect. Select mode commits the shown
	/// character: it switches to the start scene, stores the character in UserData and the
	/// previewed skin in CharacterPath and UserData, refreshes the player animation name, saves,
	/// plays the voice and refreshes the stage's drop objects. Buy mode only opens a confirm panel
	/// when the price is affordable, or opens the gem or coin shop otherwise; no currency changes
	/// here.
	/// </summary>
	public void onSelectButtonTouch(){
		if (this.bSelect) {
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<UserData>.Instance.selectedCharID = Singleton<GameData>.Instance.SelectCharacter;
			Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex = _selectedSkinIndex;
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateCharacterAniName();
			Singleton<UserData>.Instance.updateSkinSelect(Singleton<GameData>.Instance.SelectCharacter,_selectedSkinIndex);
			// Convert.ToInt32 turns the enum into its underlying number, so the save holds a
			// number string rather than the enum name.
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
			GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;
			_playCharacterSound(charID);
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().stageObj.GetComponent<StageMgr>().updateDropObject();
		}else{
			if (_isActiveCharacterBuy) {
				GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter];
				// A nonzero skin index means a skin is being bought. Only GEM-priced skins open
				// anything here, and the skin's unlockCount is its price.
				if (_selectedSkinIndex != 0) {
					GameData.UNLOCK_TYPE unlockType = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [_selectedSkinIndex].unlockType;
					if (unlockType == GameData.UNLOCK_TYPE.GEM) {
						int gemPrice = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [_selectedSkinIndex].unlockCount;
						// The test is <=, so an exact balance is enough. Example: a price of 300
						// opens the confirm panel with 300 gems, but opens the gem shop with 250.
						if (gemPrice <= Singleton<UserData>.Instance.gemCount) {
							isActiveShopBuyGemButton = true;
							shopBuyGemPanel.SetActive (true);
							// The left and right arrow tweens stop while a panel is up; both hide
							// methods turn them back on.
							GameObject.Find ("left_on").GetComponent<TweenAlpha> ().enabled = false;
							GameObject.Find ("right_on").GetComponent<TweenAlpha> ().enabled = false;
						} else {
							Singleton<GameData>.Instance.showGemShop ();
						}
					}
				} else {
					if (charInfo.unlockType == GameData.UNLOCK_TYPE.USD_1) {
					} else if (charInfo.unlockType == GameData.UNLOCK_TYPE.GEM) {
						int gemPrice = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].price;
						if (gemPrice <= Singleton<UserData>.Instance.gemCount) {
							isActiveShopBuyGemButton = true;
							shopBuyGemPanel.SetActive (true);
							GameObject.Find ("left_on").GetComponent<TweenAlpha> ().enabled = false;
							GameObject.Find ("right_on").GetComponent<TweenAlpha> ().enabled = false;
						} else {
							Singleton<GameData>.Instance.showGemShop ();
						}
					} else {
						// Any base unlock type other than USD_1 and GEM is treated as a coin
						// price, read from charInfo.price.
						if (Singleton<UserData>.Instance.coinCount >= charInfo.price) {
							isActiveShopBuyButton = true;
							shopBuyPanel.SetActive (true);
							GameObject.Find ("left_on").GetComponent<TweenAlpha> ().enabled = false;
							GameObject.Find ("right_on").GetComponent<TweenAlpha> ().enabled = false;
						} else { 
							Singleton<GameData>.Instance.showCoinShop ();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Previews the skin at _selectedSkinIndex, highlights its icon background and plays the given
	/// idle or lock animation. An unlocked skin puts the select button back in select mode. A
	/// locked one turns it into a gem-buy button with the skin's unlockCount as price and enables
	/// purchase, so the next select tap reaches the gem branch of onSelectButtonTouch. Callers set
	/// _selectedSkinIndex first and pass that skin's aniName.
	/// </summary>
	void _selectSkin(GameData.CharacterAniName aniName){
		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter];
		// The loop covers the character's whole skin list, so SkinIconList must be at least that
		// long.
		for (int i=0; i<charInfo.skinList.Count; i++) {
			if (_selectedSkinIndex == i) {
				SkinIconList [i].iconBg.GetComponent<UISprite> ().spriteName = "ui_shop_skin_icon_on";
			} else {
				SkinIconList [i].iconBg.GetComponent<UISprite> ().spriteName = "ui_shop_skin_icon_off";
			}
		}
		// isUnlock was filled when selectCharacter laid out the icons, so this relies on that
		// having run for the current character.
		if (SkinIconList [_selectedSkinIndex].isUnlock) {
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().Player.GetComponent<PlayerMove> ().anim.Play (aniName.aniIdle);
			this.bSelect = true;
			this.CoinBuyLabel.SetActive (false); 
			GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_select";
		} else {
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().Player.GetComponent<PlayerMove> ().anim.Play (aniName.aniLock);
			this.bSelect = false; 
			_isActiveCharacterBuy = true;
			GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_gem_buy"; 
			this.CoinBuyLabel.SetActive (true);
			this.CoinBuyLabel.GetComponent<UILabel> ().text = charInfo.skinList[_selectedSkinIndex].unlockCount.ToString();
		} 
		// Replaces the base-skin name written by _updateCharacterName with the previewed skin's
		// name.
		this.characterNameLabel.text = aniName.getNameText ();
	}
	/// <summary>
	/// The four icon handlers differ only in the fixed index they preview; with a confirm panel
	/// open, they just close it.
	/// </summary>
	public void onSelectSkinIcon1(){
		if (_initActiveBuyButton ()) {
			return;
		}
		_selectedSkinIndex = 0;
		_selectSkin (Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [0].aniName);
	}
	public void onSelectSkinIcon2(){
		if (_initActiveBuyButton ()) {
			return;
		}
		_selectedSkinIndex = 1;
		_selectSkin (Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [1].aniName);
	}
	public void onSelectSkinIcon3(){
		if (_initActiveBuyButton ()) {
			return;
		}
		_selectedSkinIndex = 2;
		_selectSkin (Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [2].aniName);
	}
	public void onSelectSkinIcon4(){
		if (_initActiveBuyButton ()) {
			return;
		}
		_selectedSkinIndex = 3;
		_selectSkin (Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList [3].aniName);
	}
	/// <summary>
	/// Both shop shortcuts hand off to GameMgr handlers after the usual confirm-panel check.
	/// </summary>
	public void onSelectGemShop(){
		if (_initActiveBuyButton ()) {
			return;
		}
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().onGemBgButtonTouch ();
	}
	public void onSelectCoinShop(){
		if (_initActiveBuyButton ()) {
			return;
		}
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().onCoinBgButtonTouch();
	}
	/// <summary>
	/// Shows the base skin's name. For the random character it appends collected and available
	/// counts; for example, 5 collected of 20 appends (5/20). The second number comes from
	/// getHaveCharacterAmount, the same bound the reward track uses to detect completion.
	/// </summary>
	void _updateCharacterName(GameData.CHAR_ID charID){
		this.characterNameLabel.enabled = true;
		this.characterNameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
		if (charID == GameData.CHAR_ID.CHAR_RANDOM) {
			int haveCount = Singleton<UserData>.Instance.randomCharacterList.Count;
			int totalCount = Singleton<UserData>.Instance.getHaveCharacterAmount ();
			string haveTotalCount = "(" + haveCount.ToString () + "/"+totalCount.ToString()+")";
			this.characterNameLabel.text = Singleton<GameData>.Instance.CharacterPath [charID].skinList [0].aniName.getNameText () + haveTotalCount;
		}
	}
	/// <summary>
	/// Outside normal mode the panel is always hidden. In normal mode, an unlocked character shows
	/// its best count from charBestDictionary, and a locked one hides the panel.
	/// </summary>
	void _updateShopBestPanel(bool isUnlock,GameData.CHAR_ID charID){
		if (Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.NORMAL) {
			shopBestPanel.SetActive (false);
			return;
		}
		if (isUnlock) {
			this.shopBestPanel.SetActive (true);
			int medalCount = Singleton<UserData>.Instance.charBestDictionary [charID];
			shopBestLabel.text = medalCount.ToString ();
			// A count of 0 hides the medal; any other count picks the sprite through getMedalType
			// and getMedalIconName.
			if (medalCount == 0) {
				this.shopBestMedal.enabled = false;
			} else {
				shopBestMedal.enabled = true;
				GameData.MEDAL_TYPE medalType = Singleton<GameData>.Instance.getMedalType (medalCount);
				string _iconName = Singleton<GameData>.Instance.getMedalIconName (medalType);
				shopBestMedal.spriteName = _iconName;
			}
		} else {
			this.shopBestPanel.SetActive (false);
		}
	}
	void _setSpecialButtonAtlas(GameData.CHAR_ID charID){
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().UpButton.GetComponent<ButtonAnimationManager> ().setButtonAtlas (charID);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().TurnButton.GetComponent<ButtonAnimationManager> ().setButtonAtlas (charID);
	}
	/// <summary>
	/// Redraws the whole shop for one character. It first returns every optional widget to a hidden
	/// default and clears _isActiveCharacterBuy. CHAR_NON then gets a coming-soon view with
	/// selection disabled. Unlocked characters get the skin bar and a feature badge. Locked
	/// characters get a lock, a select button matching how they unlock, and a progress gauge for
	/// condition unlocks. Many widgets are found by name with GameObject.Find, which only finds
	/// active objects, so those named objects must be active when this runs.
	/// </summary>
	public void selectCharacter(GameData.CHAR_ID charID){
		this.CoinBuyLabel.SetActive (false);
		inviteButton.SetActive (false);
		inviteInsertCodeButton.SetActive (false);
		// Reset here because the sale layout below moves the price label down to y -65.
		this.CoinBuyLabel.transform.localPosition = new Vector3 (-45f, -50f, 0f);
		ShopConditionPanel.SetActive (false);
		ShopConditionCountPanel.SetActive (false);
		shopMapCondition.SetActive (false);
		shopMedal.SetActive (false);
		shopSpecialPanel.SetActive (false);
		shopDownGaugeBg.SetActive (false);
		this.charShopUnlockTimeLabel.enabled = false;
		this._isActiveCharacterBuy = false;
		shopDownSkinPanel.SetActive (false);
		shopDownLock.SetActive (false);
		shopDownRandomPanel.SetActive (false);
		charShopSale.SetActive (false);
		// Removes any reward icon left from a random-reward claim before the view changes.
		_initRandomRewardIcon ();
		GameObject.Find ("buy_pet1").GetComponent<UISprite> ().enabled = false;
		GameObject.Find ("buy_pet2").GetComponent<UISprite> ().enabled = false;
		switch(charID){
			// CHAR_NON is what getCharacterID returns for sequence 176. It plays the coming-soon
			// animation and cannot be selected.
			case GameData.CHAR_ID.CHAR_NON:{
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().anim.Play("comingsoon_non");
				this.characterNameLabel.enabled = false;
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
				GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
				GameObject.Find("shopDownCondition").GetComponent<UISprite>().enabled = false;
				GameObject.Find("buy_best").GetComponent<UILabel>().enabled = false;
				GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
				this.bSelect = false;
				GameObject.Find("left_on").GetComponent<UISprite>().enabled = true;
				break;
			}
			default:{
				// buy_best and buy_total get their text before the lock test. The unlocked branch
				// then disables them and the locked branch shows them.
				GameObject.Find("buy_best").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath [charID].BestCount.ToString();
				GameObject.Find("buy_total").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].TotalCount.ToString();
				_updateCharacterName (charID);
				if (Singleton<GameData>.Instance.getIsUnlockCharacter(charID)) {
					_updateShopBestPanel (true,charID);
					GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_select";
					GameObject.Find ("shopDown").GetComponent<UISprite> ().enabled = false;
					GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().enabled = false;
					GameObject.Find ("buy_best").GetComponent<UILabel> ().enabled = false;
					GameObject.Find ("buy_total").GetComponent<UILabel> ().enabled = false;
					GameData.CharacterAniInfo charAni = Singleton<GameData>.Instance.CharacterPath [charID];
					// Only skins flagged isActive are offered, and the skin bar appears only when
					// two or more remain.
					List<GameData.CharacterSkinInfo> pickedSkinList = new List<GameData.CharacterSkinInfo> ();
					for (int i=0; i<charAni.skinList.Count; i++) {
						if (charAni.skinList [i].isActive) {
							pickedSkinList.Add (charAni.skinList [i]);
						}
					}

					int pickedSkinCount = pickedSkinList.Count;
					if (pickedSkinCount > 1) {
						shopDownSkinPanel.SetActive (true);
						for (int i=0; i<SkinIconList.Count; i++) {
							SkinIconList [i].iconBg.SetActive (false);
						}
						for (int i=0; i<pickedSkinCount; i++) {
							SkinIconList [i].iconBg.SetActive (true);
							// Icons are centred on x 0 with 150 units between them. With 3 skins,
							// i = 0, 1, 2 land at -150, 0 and 150; with 2 skins they land at -75
							// and 75.
							SkinIconList [i].iconBg.transform.localPosition = new Vector3 ((float)(i * 150 - (((pickedSkinCount - 1) * 0.5) * 150)), -390f, 0f);
							bool isUnlockSkin = false;
							// Skin 0 always counts as owned with the character. Any other skin
							// counts as owned when its index appears in the character's list in
							// charSkinIsUnlockDictionary.
							if (i == 0) {
								isUnlockSkin = true;
							} else {
								for (int j = 0; j < Singleton<UserData>.Instance.charSkinIsUnlockDictionary [charID].Count; j++) {
									if (Singleton<UserData>.Instance.charSkinIsUnlockDictionary [charID][j] == i) {
										isUnlockSkin = true;
									}
								}
							}
							if (isUnlockSkin) {
								SkinIconList [i].icon.spriteName = pickedSkinList [i].aniName.iconName;
								SkinIconList [i].isUnlock = true;
							} else {
								SkinIconList [i].icon.spriteName = pickedSkinList [i].aniName.iconNameOff;
								SkinIconList [i].isUnlock = false;
							}
							if (_selectedSkinIndex == i) {
								SkinIconList [i].iconBg.GetComponent<UISprite> ().spriteName = "ui_shop_skin_icon_on";
							} else {
								SkinIconList [i].iconBg.GetComponent<UISprite> ().spriteName = "ui_shop_skin_icon_off";
							}
						}
						// Previews the stored or requested skin, which also sets bSelect and the
						// select button from that skin's lock state.
						_selectSkin (Singleton<GameData>.Instance.CharacterPath [charID].skinList [_selectedSkinIndex].aniName);
					} else {
						Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().Player.GetComponent<PlayerMove> ().anim.Play (Singleton<GameData>.Instance.CharacterPath [charID].aniName.aniIdle);
						this.bSelect = true;
					}
					// The badge chain is ordered, so a character matching more than one test shows
					// only the first: full effect, transform, random reward track, special unlock
					// types, then double pet bought with gems. Each badge picks a Korean or
					// English sprite from LanguageMgr.
					if (charAni.specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT) { // 전용 이펙트가 있는 캐릭터
						shopSpecialPanel.SetActive (true);
						if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							shopSpecialText.spriteName = "ui_specialeffects_button_ko";
						} else {
							shopSpecialText.spriteName = "ui_specialeffects_button_en";
						}
					} else if (charAni.specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM) { // 궁극기 캐릭터
						shopSpecialPanel.SetActive (true);
						if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							shopSpecialText.spriteName = "ui_character_transform_ko";
						} else {
							shopSpecialText.spriteName = "ui_character_transform_en";
						}
					} else if (charAni.unlockType == GameData.UNLOCK_TYPE.RANDOM) { // 랜덤 캐릭터
                        GameObject.Find("shopDown").GetComponent<UISprite>().enabled = true;
                        shopDownRandomPanel.SetActive (true);
						shopDownRandomButtonOn.SetActive (false);
						shopDownRandomButtonMax.SetActive (false);
						shopDownRandomReward.enabled = true;
						shopDownRandomIcon.GetComponent<UISprite> ().spriteName = Singleton<GameData>.Instance.CharacterPath [charID].aniName.iconName;
						// The random character shows a reward track instead of a badge. nextCount
						// is how many characters can be collected and nowCount is how many already
						// are; when they match, the track shows its max state.
						int haveCount = 0;
						int randomTotalCount = 0;
						int nextCount = Singleton<UserData>.Instance.getHaveCharacterAmount ();
						int nowCount = Singleton<UserData>.Instance.randomCharacterList.Count;
						if (nextCount == nowCount) {
							shopDownRandomButtonOff.SetActive (false);
							shopDownRandomButton.SetActive (false);
							shopDownRandomReward.enabled = false;
							shopDownRandomButtonMax.SetActive (true);

							// At max, the gauge shows full: the target for the last step fills
							// both sides, so the label reads, say, 40/40.
							int nextCharacterCount = Singleton<UserData>.Instance.randomCharacterList.Count;
							randomTotalCount = Singleton<GameData>.Instance.getRandomTotal (nextCharacterCount - 1);
							haveCount = randomTotalCount;
						} else {
							// The next reward character is drawn the first time the track is shown
							// with none pending. Progress is reset to 0, and both values go to
							// save data straight away.
							if (Singleton<UserData>.Instance.randomNextCharacter == null) {
								GameData.CHAR_ID getRandomCharacter = Singleton<GameData>.Instance.getRandomNextCharacter ();
								Singleton<UserData>.Instance.randomNextCharacter = getRandomCharacter;
								Singleton<UserData>.Instance.randomTotalCount = 0;
								Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, Singleton<UserData>.Instance.randomNextCharacter.ToString());
								Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, Singleton<UserData>.Instance.randomTotalCount.ToString());
								Singleton<SaveData>.Instance.updateSaveData ();
							}
							shopDownRandomButtonOff.SetActive (true);
							shopDownRandomButton.SetActive (false);
							int nextCharacterCount = Singleton<UserData>.Instance.randomCharacterList.Count;
							// The target is looked up by how many characters are already
							// collected.
							randomTotalCount = Singleton<GameData>.Instance.getRandomTotal (nextCharacterCount);
							shopDownRandomReward.spriteName = Singleton<GameData>.Instance.CharacterPath [(GameData.CHAR_ID)Singleton<UserData>.Instance.randomNextCharacter].aniName.iconName;
							shopDownRandomTotalLabel.text = randomTotalCount.ToString ();
							haveCount = Singleton<UserData>.Instance.randomTotalCount;
							// Progress is capped at the target, and reaching it swaps the off
							// button for the claim button. Example: 55 of 50 shows 50/50 with a
							// full gauge.
							if (haveCount >= randomTotalCount) {
								haveCount = randomTotalCount;
								shopDownRandomButtonOff.SetActive (false);
								shopDownRandomButton.SetActive (true);
								shopDownRandomButtonOn.SetActive (true);
							}
						}
						// The gauge is have divided by target; 12 of 50 gives 0.24.
						this.shopDownRandomGauge.fillAmount = (float)haveCount / (float)randomTotalCount;
						string haveTotalCount = haveCount.ToString () + "/" + randomTotalCount.ToString ();
						shopDownRandomLabel.text = haveTotalCount;
					} else if (charAni.unlockType  == GameData.UNLOCK_TYPE.GOLD || charAni.unlockType  == GameData.UNLOCK_TYPE.WEEKLY_MISSION || charAni.unlockType  == GameData.UNLOCK_TYPE.ITEM) { // 특별한 캐릭터
						shopSpecialPanel.SetActive (true);
						string charName = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].name;
						// Gold, weekly-mission and item characters also pass their id to the up
						// and turn buttons' ButtonAnimationManager.
						_setSpecialButtonAtlas (charID);
						if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							shopSpecialText.spriteName = "ui_special_button_ko";
						} else {
							shopSpecialText.spriteName = "ui_special_button_en";
						}
					} else if (charAni.unlockType  == GameData.UNLOCK_TYPE.GEM && charAni.specialType == GameData.CHAR_SPECIAL_TYPE.DOUBLE_PET) { // 2마리 펫
						shopSpecialPanel.SetActive (true);
						if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							shopSpecialText.spriteName = "ui_animal_abilities_ko";
						} else {
							shopSpecialText.spriteName = "ui_animal_abilities_en";
						}
					}
				} else {
					// Locked characters play their lock animation and show the bottom condition
					// area. The purchase branches below can hide that area again through
					// _hideCharacterShopBottom.
					shopDownLock.SetActive (true);
					_updateShopBestPanel (false,charID);
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().Player.GetComponent<PlayerMove> ().anim.Play (Singleton<GameData>.Instance.CharacterPath [charID].aniName.aniLock);
					GameData.CharacterAniInfo unlockInfo = Singleton<GameData>.Instance.CharacterPath [charID];
					GameObject.Find ("shopDown").GetComponent<UISprite> ().enabled = true;
					GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().enabled = true;
					GameObject.Find ("buy_best").GetComponent<UILabel> ().enabled = true;
					GameObject.Find ("buy_total").GetComponent<UILabel> ().enabled = true;
					GameObject.Find ("buy_pet1").GetComponent<UISprite> ().enabled = false;
					GameObject.Find ("buy_pet2").GetComponent<UISprite> ().enabled = false;
					// The unlock types listed here cannot be bought. The select button shows its
					// locked sprite and _isActiveCharacterBuy stays false, so select taps do
					// nothing.
					if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.BEST || unlockInfo.unlockType == GameData.UNLOCK_TYPE.PVP || unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_SILVER || unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_GOLD || unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_DIAMOND || unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_RAINBOW || unlockInfo.unlockType == GameData.UNLOCK_TYPE.TIME || unlockInfo.unlockType == GameData.UNLOCK_TYPE.WAVE || unlockInfo.unlockType == GameData.UNLOCK_TYPE.THIEF || unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEGAVOLT || unlockInfo.unlockType == GameData.UNLOCK_TYPE.HARD || unlockInfo.unlockType == GameData.UNLOCK_TYPE.TOTAL || unlockInfo.unlockType == GameData.UNLOCK_TYPE.BATTLE) {
						GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_select_lock";
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.USD_1) {
						GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_won1";
						_isActiveCharacterBuy = true;
					}  else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.GEM) {
						// Gem characters hide the condition area and show unlockInfo.price in
						// CoinBuyLabel.
						GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_gem_buy";
						_hideCharacterShopBottom ();
						this.CoinBuyLabel.SetActive (true);
						this.CoinBuyLabel.GetComponent<UILabel> ().text = unlockInfo.price.ToString ();
						if (unlockInfo.specialType == GameData.CHAR_SPECIAL_TYPE.DOUBLE_PET) { // 2마리 펫
							shopSpecialPanel.SetActive (true);
							if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
								shopSpecialText.spriteName = "ui_animal_abilities_ko";
							} else {
								shopSpecialText.spriteName = "ui_animal_abilities_en";
							}
						}
						_isActiveCharacterBuy = true;
					} else {
						// Every other unlock type takes this coin-buy path, including PET, WEEK,
						// DAY, GAMEOVER, MAP, GOLD and WEEKLY_MISSION. sale is truncated to an
						// int; a positive value shows the badge and moves the price label down.
						// Only 60 and 40 set their own sprite, so any other positive value keeps
						// whatever sprite the badge already had.
						int sale = (int)unlockInfo.sale;
						if (sale > 0) {
							charShopSale.SetActive (true);
							this.CoinBuyLabel.transform.localPosition = new Vector3 (-45f, -65f, 0f);
							if (sale == 60) {
								charShopSale.GetComponent<UISprite> ().spriteName = "ui_character_sale60";
							} else if (sale == 40) {
								charShopSale.GetComponent<UISprite> ().spriteName = "ui_character_sale40";
							}
						}
						// Transform characters, and gold or weekly-mission characters, hide the
						// condition area and show their badge; both then continue to the coin
						// button below.
						if (unlockInfo.specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM) { 
							_hideCharacterShopBottom ();
							shopSpecialPanel.SetActive (true);
							if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
								shopSpecialText.spriteName = "ui_character_transform_ko";
							} else {
								shopSpecialText.spriteName = "ui_character_transform_en";
							}
						} else if (unlockInfo.unlockType  == GameData.UNLOCK_TYPE.GOLD || unlockInfo.unlockType  == GameData.UNLOCK_TYPE.WEEKLY_MISSION) {
							_hideCharacterShopBottom ();
							shopSpecialPanel.SetActive (true);
							string charName = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].name;
							_setSpecialButtonAtlas (charID);
							if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
								shopSpecialText.spriteName = "ui_special_button_ko";
							} else {
								shopSpecialText.spriteName = "ui_special_button_en";
							}
						} 
						// The coin-buy button and price are set for every type in this branch,
						// whether or not a badge was shown.
						GameObject.Find ("select").GetComponent<UISprite> ().spriteName = "ui_button_coin_buy";
						this.CoinBuyLabel.SetActive (true);
						this.CoinBuyLabel.GetComponent<UILabel> ().text = unlockInfo.price.ToString ();
						_isActiveCharacterBuy = true;
					}
					// Every locked character starts unselectable. After a purchase, _buyCharacter
					// calls selectCharacter again, which takes the unlocked branch.
					this.bSelect = false;
					// This chain fills the progress gauge for condition unlocks. fillAmount is
					// current progress divided by the target, buy_condition_label shows both, and
					// buy_total is moved to a per-type x position and given the target. Example: a
					// best score of 150 against a BestCount of 600 gives fillAmount 0.25 and the
					// label 150/600.
					if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.BEST) { //베스트 잠금 캐릭
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_best";
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (-50f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = Singleton<GameData>.Instance.CharacterPath [charID].BestCount.ToString();
						ShopConditionCountPanel.SetActive (true);
						int bestCount = Singleton<UserData>.Instance.BestScore;
						int charBestCount = Singleton<GameData>.Instance.CharacterPath [charID].BestCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)bestCount / (float)charBestCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = bestCount + "/" + charBestCount;
					}else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.HARD) { //빠른속도
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_hard";
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (-50f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount.ToString();
						ShopConditionCountPanel.SetActive (true);
						int hardScore = Singleton<UserData>.Instance.HardScore;
						int charHardCount = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)hardScore / (float)charHardCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = hardScore + "/" + charHardCount;
					}else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.BATTLE) {
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_battle";
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (85f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount.ToString();
						ShopConditionCountPanel.SetActive (true);
						int charBattleScore = Singleton<UserData>.Instance.BattleScore;
						int charBattleCount = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)charBattleScore / (float)charBattleCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = charBattleScore + "/" + charBattleCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.PVP) {
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_pvp";
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (18f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount.ToString ();
						int pvpScore = GPGSManager.getInstance ().playerInfo.winCount ;
						int pvpCount = Singleton<GameData>.Instance.CharacterPath [charID].ConditionCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)pvpScore / (float)pvpCount;
						ShopConditionCountPanel.SetActive (true);
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = pvpScore.ToString () + "/" + pvpCount.ToString ();
					}else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.TOTAL) { //토탈 잠금 캐릭
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down";
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (-20f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = Singleton<GameData>.Instance.CharacterPath [charID].TotalCount.ToString();
						int totalScore = Singleton<UserData>.Instance.TotalScore;
						int charTotalCount = Singleton<GameData>.Instance.CharacterPath [charID].TotalCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)totalScore / (float)charTotalCount;
						ShopConditionCountPanel.SetActive (true);
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = totalScore.ToString() + "/" + charTotalCount.ToString();
					}else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.USD_1) {
						GameObject.Find("shopDownCondition").GetComponent<UISprite>().enabled = false;
						GameObject.Find("buy_best").GetComponent<UILabel>().enabled = false;
						GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.PET) { //펫
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_pet";
						GameObject.Find ("buy_total").GetComponent<UILabel> ().enabled = false;
						int petPosition = 1;
						int petAmount = 0;
						int petCount = 0;
						Dictionary<GameData.PET_ID, int> petDic = Singleton<GameData>.Instance.CharacterPath[charID].getPetCondition ();
						foreach (KeyValuePair<GameData.PET_ID, int> kv in petDic) {
							string iconName = Singleton<GameData>.Instance.getPetEvolutionIconName (kv.Key, kv.Value, true);
							string iconObjName = "buy_pet" + petPosition;
							GameObject.Find (iconObjName).GetComponent<UISprite> ().enabled = true;
							GameObject.Find (iconObjName).GetComponent<UISprite> ().spriteName = iconName;
							petAmount = Singleton<UserData>.Instance.getPetLevel (kv.Key);
							petCount = kv.Value + 1;
							petPosition++;
						}
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)petAmount / (float)petCount;
						ShopConditionCountPanel.SetActive (true);
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = petAmount.ToString () + "/" + petCount.ToString ();
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.WEEK) { //주간
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_saturday";
						int weekCount = 3;
						int weekNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_MAGICAN];
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (50f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = weekCount.ToString();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)weekNow / (float)weekCount;
						ShopConditionCountPanel.SetActive (true);
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = weekNow.ToString () + "/" + weekCount.ToString ();
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.DAY) {
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_day";
						int dayCount = 7;
						int dayNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_KUNGFU];
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (-70f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = dayCount.ToString();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)dayNow / (float)dayCount;
						ShopConditionCountPanel.SetActive (true);
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = dayNow.ToString () + "/" + dayCount.ToString ();
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.GAMEOVER) {
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_gameover";
						ShopConditionCountPanel.SetActive (true);
						int gameOverNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_SPECIAL];
						int gameOverCount = unlockInfo.ConditionCount;
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (65f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = gameOverCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)gameOverNow / (float)gameOverCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = gameOverNow + "/" + gameOverCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_SILVER) { //메달
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_characterbest";
						ShopConditionCountPanel.SetActive (true);
						shopMedal.SetActive (true);
						shopMedal.GetComponent<UISprite> ().spriteName = "icon_medal_silver";
						int medalCount = unlockInfo.ConditionCount;
						int medalNow = Singleton<GameData>.Instance.getCharacterBestMedalCount (GameData.MEDAL_TYPE.SILVER);
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (225f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = medalCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)medalNow / (float)medalCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = medalNow + "/" + medalCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_GOLD) { //메달
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_characterbest";
						ShopConditionCountPanel.SetActive (true);
						shopMedal.SetActive (true);
						shopMedal.GetComponent<UISprite> ().spriteName = "icon_medal_gold";
						int medalCount = unlockInfo.ConditionCount;
						int medalNow = Singleton<GameData>.Instance.getCharacterBestMedalCount (GameData.MEDAL_TYPE.GOLD);
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (225f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = medalCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)medalNow / (float)medalCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = medalNow + "/" + medalCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_DIAMOND) { //메달
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_characterbest";
						ShopConditionCountPanel.SetActive (true);
						shopMedal.SetActive (true);
						shopMedal.GetComponent<UISprite> ().spriteName = "icon_medal_diamond";
						int medalCount = unlockInfo.ConditionCount;
						int medalNow = Singleton<GameData>.Instance.getCharacterBestMedalCount (GameData.MEDAL_TYPE.DIAMOND);
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (225f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = medalCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)medalNow / (float)medalCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = medalNow + "/" + medalCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEDAL_RAINBOW) { //메달
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_characterbest";
						ShopConditionCountPanel.SetActive (true);
						shopMedal.SetActive (true);
						shopMedal.GetComponent<UISprite> ().spriteName = "icon_medal_rainbow";
						int medalCount = unlockInfo.ConditionCount;
						int medalNow = Singleton<GameData>.Instance.getCharacterBestMedalCount (GameData.MEDAL_TYPE.RAINBOW);
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (225f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = medalCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)medalNow / (float)medalCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = medalNow + "/" + medalCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MAP) { // 계단 캐릭터
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().enabled = false;
						ShopConditionCountPanel.SetActive (true);
						shopMapCondition.SetActive (true);
						int mapNow = 0;
						switch (charID) {
						case GameData.CHAR_ID.CHAR_PRINCESS:
						case GameData.CHAR_ID.CHAR_KNIGHT:
						case GameData.CHAR_ID.CHAR_WIZARD:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_tower";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_TOWER];
							break;
						case GameData.CHAR_ID.CHAR_HUNTER:
						case GameData.CHAR_ID.CHAR_WOLFGIRL:
						case GameData.CHAR_ID.CHAR_SORCERER:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_jungle";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_JUNGLE];
							break;
						case GameData.CHAR_ID.CHAR_CYBORG:
						case GameData.CHAR_ID.CHAR_ALIEN:
						case GameData.CHAR_ID.CHAR_SPACECOP:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_future";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_SPACECITY];
							break;
						case GameData.CHAR_ID.CHAR_WITCH:
						case GameData.CHAR_ID.CHAR_TROUBADO:
						case GameData.CHAR_ID.CHAR_SWORDMAN:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_beanstalk";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_TREE];
							break;
						case GameData.CHAR_ID.CHAR_TOMBOY:
						case GameData.CHAR_ID.CHAR_CUPID:
						case GameData.CHAR_ID.CHAR_SANTA:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_candy";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_CANDY];
							break;
						case GameData.CHAR_ID.CHAR_MUMMY:
						case GameData.CHAR_ID.CHAR_ZOMBIE:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_cemetery";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_CEMETERY];
							break;
						case GameData.CHAR_ID.CHAR_XIAN:
						case GameData.CHAR_ID.CHAR_CHINESEFAIRY:
							shopMapCondition.GetComponent<UISprite> ().spriteName = "Staircase_china";
							mapNow = Singleton<UserData>.Instance.conditionDictionary [GameData.CHAR_CONDITION.CONDITION_CHINA];
							break;
						}
						int mapCount = unlockInfo.ConditionCount;
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (-60f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = mapCount.ToString ();
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)mapNow / (float)mapCount;
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = mapNow + "/" + mapCount;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.TIME) { //타임어택
						this.charShopUnlockTimeLabel.enabled = true;
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_time";
						GameObject.Find ("buy_total").GetComponent<UILabel> ().enabled = false;
						int clearCount = unlockInfo.ConditionCount;
						int mill = clearCount % 100;
						int sec = (clearCount / 100) % 60;
						int min = ((clearCount / 100) / 60);
						string secStr = sec.ToString ();
						if (sec < 10) {
							secStr = "0" + sec;
						}
						string millStr = mill.ToString ();
						if (mill < 10) {
							millStr = "0" + millStr;
						}
						string totalScore = String.Empty;
						if (Singleton<UserData>.Instance.TimeScore == 0) {
							totalScore = "-:--.--";
						} else {
							int mill2 = Singleton<UserData>.Instance.TimeScore % 100;
							int sec2 = (Singleton<UserData>.Instance.TimeScore / 100) % 60;
							int min2 = ((Singleton<UserData>.Instance.TimeScore / 100) / 60);
							totalScore = min2.ToString () + ":" + sec2.ToString ("00") + "." + mill2.ToString ("00");
						}
						string text = min.ToString () + ":" + secStr + "." + millStr;
						this.charShopUnlockTimeLabel.text = totalScore + "/" + text;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.WAVE) { //웨이브
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_wave";
						ShopConditionCountPanel.SetActive (true);
						int oldWave = Singleton<UserData>.Instance.WaveScore;
						int nextWave = unlockInfo.ConditionCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)oldWave / (float)nextWave;
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (70f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = nextWave.ToString ();
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = oldWave + "/" + nextWave;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.THIEF) { //도둑
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_thief";
						ShopConditionCountPanel.SetActive (true);
						// Both values are reduced by one before display, so ThiefScore 3 against
						// ConditionCount 5 shows 2/4 and fills the gauge to 0.5.
						int oldThief = Singleton<UserData>.Instance.ThiefScore - 1;
						int nextThief = unlockInfo.ConditionCount - 1;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)oldThief / (float)nextThief;
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (230f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = nextThief.ToString ();
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = oldThief + "/" + nextThief;
					} else if (unlockInfo.unlockType == GameData.UNLOCK_TYPE.MEGAVOLT) { //메가볼트
						GameObject.Find ("shopDownCondition").GetComponent<UISprite> ().spriteName = "ui_shop_down_megavolt";
						ShopConditionCountPanel.SetActive (true);
						int oldMega = Singleton<UserData>.Instance.VoltScore;
						int nextMega = unlockInfo.ConditionCount;
						shopDownGaugeBg.SetActive (true);
						shopDownGauge.fillAmount = (float)oldMega / (float)nextMega;
						GameObject.Find ("buy_total").transform.localPosition = new Vector3 (70f, -442f, 0f);
						GameObject.Find ("buy_total").GetComponent<UILabel> ().text = nextMega.ToString ();
						GameObject.Find ("buy_condition_label").GetComponent<UILabel> ().text = oldMega + "/" + nextMega;
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Claims the random-track reward. It adds randomNextCharacter to the collected list unless it
	/// is already there, resets progress to 0 and spawns an animated copy of the reward icon. It
	/// reports the new count to analytics, then either draws the next reward character and redraws
	/// the track, or shows the max state once the collected count reaches getHaveCharacterAmount.
	/// The name label and save data are updated last, so the (x/y) count and stored values match
	/// the new list.
	/// </summary>
	public void getRandomRawardTouch(){
		if (!Singleton<UserData>.Instance.randomCharacterList.Contains ((GameData.CHAR_ID)Singleton<UserData>.Instance.randomNextCharacter)) {
			Singleton<UserData>.Instance.randomCharacterList.Add ((GameData.CHAR_ID)Singleton<UserData>.Instance.randomNextCharacter);
		}
		shopDownRandomButtonOn.SetActive (false);
		Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.RANDOM_CHARACTER_LIST, Singleton<SaveData>.Instance.getDictionaryToString (Singleton<UserData>.Instance.randomCharacterList));
		int nextCharacterCount = Singleton<UserData>.Instance.randomCharacterList.Count;
		int nextCount = Singleton<UserData>.Instance.getHaveCharacterAmount ();
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_RANDOM].aniName.aniIdle);
		shopDownRandomIcon.GetComponent<UISprite> ().spriteName = Singleton<GameData>.Instance.CharacterPath [GameData.CHAR_ID.CHAR_RANDOM].aniName.iconName;
		Singleton<UserData>.Instance.randomTotalCount = 0;
		Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.RANDOM_TOTAL_COUNT, Singleton<UserData>.Instance.randomTotalCount.ToString());
		GameObject obj = Instantiate (randomRewardPrefab);
		// The copy sits under this shop's transform with the reward sprite's local scale and
		// position.
		obj.transform.parent = this.transform;
		obj.GetComponent<UISprite> ().spriteName = this.shopDownRandomReward.GetComponent<UISprite> ().spriteName;
		obj.transform.localScale = this.shopDownRandomReward.transform.localScale;
		obj.transform.localPosition = this.shopDownRandomReward.transform.localPosition;
		// _initRandomRewardIcon is the completion callback, and the icon is tracked so that a
		// character change can also remove it.
		obj.GetComponent<RandomRewardManager> ().setAnimation (_initRandomRewardIcon);
		_randomRewardIcon = obj;
		_isActiveRandomRewardIcon = true;
		AnalyticsEventManager.getInstance().sendRandomCharacter(nextCharacterCount);
		// Example: with 7 collected out of 20 available, a new character is drawn and the target
		// comes from getRandomTotal(7). Progress was just reset to 0, so the gauge starts empty.
		if (nextCharacterCount < nextCount) {
			GameData.CHAR_ID getRandomCharacter = 	Singleton<GameData>.Instance.getRandomNextCharacter ();
			Singleton<UserData>.Instance.randomNextCharacter = getRandomCharacter;
			shopDownRandomButton.SetActive (false);
			shopDownRandomButtonOff.SetActive (true);
			int nextCharacterCount2 = Singleton<UserData>.Instance.randomCharacterList.Count;
			int randomTotalCount2 = Singleton<GameData>.Instance.getRandomTotal (nextCharacterCount2);
			shopDownRandomReward.spriteName = Singleton<GameData>.Instance.CharacterPath [(GameData.CHAR_ID)Singleton<UserData>.Instance.randomNextCharacter].aniName.iconName;
			shopDownRandomTotalLabel.text = (randomTotalCount2).ToString ();
			int haveCount2 = Singleton<UserData>.Instance.randomTotalCount;
			shopDownRandomGauge.fillAmount = (float)haveCount2 / (float)randomTotalCount2;
			string haveTotalCount2 = haveCount2.ToString () + "/" + randomTotalCount2.ToString ();
			shopDownRandomLabel.text = haveTotalCount2;
		} else {
			// A null next character marks the track as finished; selectCharacter only draws a new
			// one while the counts still differ.
			Singleton<UserData>.Instance.randomNextCharacter = null;
			shopDownRandomButtonOff.SetActive (false);
			shopDownRandomButton.SetActive (false);
			shopDownRandomReward.enabled = false;
			shopDownRandomButtonMax.SetActive (true);
		}
		_updateCharacterName (Singleton<GameData>.Instance.SelectCharacter);
		Singleton<SaveData>.Instance.setData (SaveData.SAVE_DATA.RANDOM_NEXT_CHARACTER, Singleton<UserData>.Instance.randomNextCharacter.ToString());
		Singleton<SaveData>.Instance.updateSaveData ();
	}
	/// <summary>
	/// Hides the bottom condition widgets and the lock overlay for purchase types that show a price
	/// or badge instead of a condition.
	/// </summary>
	void _hideCharacterShopBottom(){
		GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
		GameObject.Find("shopDownCondition").GetComponent<UISprite>().enabled = false;
		GameObject.Find("buy_best").GetComponent<UILabel>().enabled = false;
		GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
		shopDownLock.SetActive (false);
	}
	/// <summary>
	/// Ignored outside the shop scene and while a confirm panel is open. It steps back to the
	/// previous active sequence, wrapping below 1 to 176, which getCharacterID maps to CHAR_NON. It
	/// then loads that character's stored skin and redraws.
	/// </summary>
	public void onShopLeftButtonTouch(){
		if(Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP){
			return;
		}
		if (_initActiveBuyButton ()) {
			return;
		}
		_characterSequence--;
		// A sequence no character uses resolves to CHAR_SALESMAN, which _isActiveCharacter counts
		// as active, so this loop also stops at the first unused number. If no character uses 0,
		// stepping left from 1 stops at 0, and the wrap below turns that into 176.
		while (!_isActiveCharacter (_characterSequence)) {
			_characterSequence--;
		}
		if (_characterSequence < 1) {
			_characterSequence = 176;
		}
		Singleton<GameData>.Instance.SelectCharacter = getCharacterID (_characterSequence);
		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		selectCharacter (Singleton<GameData>.Instance.SelectCharacter);
	}
	/// <summary>
	/// CHAR_NON, CHAR_SALESMAN and CHAR_RANDOM always count as active; every other character uses
	/// its own isActive flag.
	/// </summary>
	bool _isActiveCharacter(int sequence){
		GameData.CHAR_ID charID = getCharacterID (sequence);
		if (charID == GameData.CHAR_ID.CHAR_NON || charID == GameData.CHAR_ID.CHAR_SALESMAN || charID == GameData.CHAR_ID.CHAR_RANDOM) {
			return true;
		} else {
			return Singleton<GameData>.Instance.CharacterPath [charID].isActive;
		}
	}
	/// <summary>
	/// Mirror of the left handler. Stepping onto 176 shows the coming-soon slot, and stepping past
	/// it wraps to 1 when the random character is active and to 2 otherwise.
	/// </summary>
	public void onShopRightButtonTouch(){
		if(Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP){
			return;
		}
		if (_initActiveBuyButton ()) {
			return;
		}
		_characterSequence++;
		while (!_isActiveCharacter (_characterSequence)) {
			_characterSequence++;
		}
		if (_characterSequence > 176) {
			if (Singleton<GameData>.Instance.CharacterPath [GameData.CHAR_ID.CHAR_RANDOM].isActive) {
				_characterSequence = 1;
			} else {
				_characterSequence = 2;
			}
		}
		Singleton<GameData>.Instance.SelectCharacter = getCharacterID (_characterSequence);
		_selectedSkinIndex = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].selectedSkinIndex;
		selectCharacter (Singleton<GameData>.Instance.SelectCharacter);
	}
	/// <summary>
	/// Resolves a sequence by scanning CharacterPath for the entry with that sequence. 176 is
	/// reserved for CHAR_NON, and a number no entry uses falls back to CHAR_SALESMAN. If two
	/// entries share a sequence, the first one the dictionary enumerates wins.
	/// </summary>
	public GameData.CHAR_ID getCharacterID(int sequence){
		if (sequence == 176) {
			return GameData.CHAR_ID.CHAR_NON;
		}
		foreach (KeyValuePair<GameData.CHAR_ID,GameData.CharacterAniInfo> kv in Singleton<GameData>.Instance.CharacterPath) {
			if(kv.Value.sequence == sequence ){
				return kv.Key;
			}
		}
		return GameData.CHAR_ID.CHAR_SALESMAN;
	}
	/// <summary>
	/// Closes the coin confirm panel, clears its flag and restarts the arrow tweens that opening
	/// the panel stopped.
	/// </summary>
	public void hideShopBuyButton(){
		this.isActiveShopBuyButton = false;
		shopBuyPanel.SetActive (false);
		GameObject.Find ("left_on").GetComponent<TweenAlpha> ().enabled = true;
		GameObject.Find ("right_on").GetComponent<TweenAlpha> ().enabled = true;
	}
	/// <summary>
	/// Gem counterpart of hideShopBuyButton.
	/// </summary>
	public void hideShopBuyGemButton(){
		this.isActiveShopBuyGemButton = false;
		shopBuyGemPanel.SetActive (false);
		GameObject.Find ("left_on").GetComponent<TweenAlpha> ().enabled = true;
		GameObject.Find ("right_on").GetComponent<TweenAlpha> ().enabled = true;
	}
	/// <summary>
	/// Confirms a coin purchase of the shown character at its price, then closes the panel. There
	/// is no skin case because onSelectButtonTouch opens the coin panel only for base characters.
	/// </summary>
	void onShopBuyButton(){
		Debug.Log (" ON SHOP BUY BUTTON ");
		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter];
		_buyCharacter (Singleton<GameData>.Instance.SelectCharacter, GameData.MONEY_TYPE.GOLD, charInfo.price);
		hideShopBuyButton ();
	}
	/// <summary>
	/// Confirms a gem purchase. Skin 0 buys the character at its price; any other index buys that
	/// skin at its unlockCount, the same prices onSelectButtonTouch checked.
	/// </summary>
	void onShopBuyGemButton(){
		int gemPrice = 0;
		if (_selectedSkinIndex == 0) {
			gemPrice = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].price;
		} else {
			gemPrice = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].skinList[_selectedSkinIndex].unlockCount;
		}
		_buyCharacter (Singleton<GameData>.Instance.SelectCharacter, GameData.MONEY_TYPE.GEM, gemPrice);
		hideShopBuyGemButton ();
	}
	/// <summary>
	/// Applies a confirmed purchase. It subtracts the price from the coin or gem balance, saves it
	/// through the UserData update methods, and unlocks the character, or for gems with a nonzero
	/// _selectedSkinIndex, the skin. It then refreshes the top balance label, logs analytics, plays
	/// the voice and buy sounds, and redraws via selectCharacter so the view switches to the
	/// unlocked state. The gem path reads _selectedSkinIndex rather than a parameter, so it must
	/// still point at the purchased skin.
	/// </summary>
	void _buyCharacter(GameData.CHAR_ID charID,GameData.MONEY_TYPE moneyType,int price){
		if (moneyType == GameData.MONEY_TYPE.GOLD) {
			Singleton<UserData>.Instance.coinCount -= price;
			Singleton<UserData>.Instance.updateCoinCount ();
			Singleton<UserData>.Instance.updateCharUnlock (charID);
			GameObject.Find ("shop_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();
			AnalyticsEventManager.getInstance ().sendAnalyticsUseCoin (GameData.ANALYTICS_USE_COIN_TYPE.coin_character, Convert.ToInt32(charID));
		} else if (moneyType == GameData.MONEY_TYPE.GEM) {
			Singleton<UserData>.Instance.gemCount -= price;
			Singleton<UserData>.Instance.updateGemCount ();
			if (_selectedSkinIndex == 0) {
				Singleton<UserData>.Instance.updateCharUnlock (charID);
				if (charID == GameData.CHAR_ID.CHAR_ANIMAL) {
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.shop_animal);
				}
			} else {
				Singleton<UserData>.Instance.updateSkinUnlock (charID,_selectedSkinIndex);
				// Analytics per skin: characters with three skins tell index 1 apart from any
				// other index, the rest send one event for any skin, and characters not listed
				// send none.
				switch (charID) {
				case GameData.CHAR_ID.CHAR_SALESMAN:
					if (_selectedSkinIndex == 1) {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_business2);
					} else {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_business3);
					}
					break;
				case GameData.CHAR_ID.CHAR_BOXER:
					if (_selectedSkinIndex == 1) {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_boxer2);
					} else {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_boxer3);
					}
					break;
				case GameData.CHAR_ID.CHAR_SURFER:
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_suffer2);
					break;
				case GameData.CHAR_ID.CHAR_SECRETAGENT:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_secret2);
					break;		
				case GameData.CHAR_ID.CHAR_FRANKENSTEIN:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_franken2);
					break;		
				case GameData.CHAR_ID.CHAR_PIZZA:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_pizza2);
					break;
				case GameData.CHAR_ID.CHAR_RAPPER:
					if (_selectedSkinIndex == 1) {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_rapper2);
					} else {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_rapper3);
					}
					break;
				case GameData.CHAR_ID.CHAR_ZEUS:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_zeus2);
					break;		
				case GameData.CHAR_ID.CHAR_BEAR:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_bear2);
					break;
				case GameData.CHAR_ID.CHAR_BALLERINA:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_ballerina2);
					break;
				case GameData.CHAR_ID.CHAR_SPECIAL:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_special2);
					break;
				case GameData.CHAR_ID.CHAR_ALIEN:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_alien2);
					break;
				case GameData.CHAR_ID.CHAR_KNIGHT:
					if (_selectedSkinIndex == 1) {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_knight2);
					} else {
						AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_knight3);
					}
					break;
				case GameData.CHAR_ID.CHAR_WOLFGIRL:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_wolfgirl2);
					break;
				case GameData.CHAR_ID.CHAR_SWORDSMEN:
					AnalyticsEventManager.getInstance ().sendAnalyticsUseGem (GameData.ANALYTICS_USE_GEM.skin_swordsmen2);
					break;
				}
			}
			GameObject.Find ("shop_gem").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.gemCount.ToString ();
		}
		_playCharacterSound (Singleton<GameData>.Instance.SelectCharacter);
		// The buy sound depends on the Music flag, while the voice clip depends on Sound inside
		// _playCharacterSound.
		if (Singleton<GameData>.Instance.Music) { 
			_audio.PlayOneShot(SoundBuy);
		}
		Debug.Log("BUY CHARACTER = "+charID);
		this.selectCharacter (charID);
	}
	/// <summary>
	/// Prepares the shop before its first draw. It fetches the AudioSource used by every sound
	/// here, sets the browse position to the current character's sequence, and fills the top score
	/// banner.
	/// </summary>
	public void initCharacterShop(){
		_audio = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().GetComponent<AudioSource> ();
		_characterSequence = Singleton<GameData>.Instance.CharacterPath [Singleton<GameData>.Instance.SelectCharacter].sequence;
		_updateShopScore (ShopCharacterTop, charShopBestLabel, charShopTotalLabel);
	}
	/// <summary>
	/// Sets the top banner sprite and the best and total labels for the selected mode; each mode
	/// shows its own best score beside the shared TotalScore. Normal mode sets isHideMedal, which
	/// shows the medal top and best panel and uses the higher label positions. Dragon and battle
	/// modes show their own UI managers and hide both labels. The other modes show the plain top.
	/// </summary>
	void _updateShopScore(GameObject topBg,UILabel bestLabel,UILabel totalLabel){
		bool isHideMedal = false;
		CharShopThiefStageIcon.enabled = false;
		CharShopRelayLevelIcon.enabled = false;
		ShopCharacterTopDragon.SetActive (false);
		ShopCharacterTopStage.SetActive (false);
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_timemode";
			_updateTimeModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE) {
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_wavemode";
			_updateWaveModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF) {
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_thiefmode";
			CharShopThiefStageIcon.enabled = true;
			_updateThiefModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT) {
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_megavoltmode";
			_updateMegavoltModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD) {
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_hardmode";
			_updateHardModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY) {
			CharShopRelayLevelIcon.enabled = true;
			// relayBest becomes a zero-based level for getRelayCharacterInfo: a best of 4 looks up
			// level 3, and 0 stays 0.
			int relayIconLevel = Singleton<UserData>.Instance.relayBest;
			if (relayIconLevel > 0) {
				relayIconLevel --;
			}
			GameData.RelayCharacterInfo relayInfo = Singleton<GameData>.Instance.getRelayCharacterInfo (relayIconLevel);
			GameData.CHAR_ID characterID = relayInfo.charID;
			int skinIndex = relayInfo.skinIndex;
			string aniName = Singleton<GameData>.Instance.CharacterPath [characterID].skinList[skinIndex].aniName.iconName;
			CharShopRelayLevelIcon.spriteName = aniName;
			topBg.GetComponent<UISprite> ().spriteName = "ui_shop_top_relay";
			_updateRelayModeScore (bestLabel, totalLabel);
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON) {
		} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE) {
		} else {
			topBg.GetComponent<UISprite> ().spriteName = "ui_stop_top_normal";
			_updateNormalModeScore (bestLabel, totalLabel);
			isHideMedal = true;
		}
		// The labels are re-enabled on every call because dragon and battle modes switch them off.
		bestLabel.enabled = true;
		totalLabel.enabled = true;

		if (isHideMedal) {
			ShopCharacterTop.SetActive (false);
			ShopCharacterTopMedal.SetActive (true);
			shopBestPanel.SetActive (true);
			shopTitle.transform.localPosition = new Vector3 (0f, 450f, 0f);
			bestLabel.transform.localPosition = new Vector3(-18f, 263f, 0f);
			totalLabel.transform.localPosition = new Vector3(-18f, 190f, 0f);
		} else {
			ShopCharacterTop.SetActive (false);
			ShopCharacterTopMedal.SetActive (false);
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON) {
				ShopCharacterTopDragon.SetActive (true);
				ShopCharacterTopDragon.GetComponent<DragonModeUIManager> ().updateDragonModeUI (Singleton<UserData>.Instance.dragonCharacterID);
				bestLabel.enabled = false;
				totalLabel.enabled = false;
			} else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE) {
				ShopCharacterTopStage.SetActive (true);
				ShopCharacterTopStage.GetComponent<StageModeUIManager> ().initStageMode ();
				bestLabel.enabled = false;
				totalLabel.enabled = false;
			} else {
				ShopCharacterTop.SetActive (true);
				shopBestPanel.SetActive (false);
				shopTitle.transform.localPosition = new Vector3 (0f, 430f, 0f);
				bestLabel.transform.localPosition = new Vector3 (-18f, 231f, 0f);
				totalLabel.transform.localPosition = new Vector3 (-18f, 159f, 0f);
			}
		}
	}
	/// <summary>
	/// Each mode helper writes that mode's stored best and the shared TotalScore into the given
	/// labels.
	/// </summary>
	void _updateMegavoltModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.VoltScore.ToString();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updateHardModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.HardScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updateRelayModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.relayBest.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updatePlanetModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.planetBest.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updateNormalModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updateWaveModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.WaveScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	void _updateThiefModeScore(UILabel bestLabel,UILabel totalLabel){
		bestLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
	/// <summary>
	/// Formats TimeScore, stored in hundredths, as m:ss.hh. For example, 12345 gives 45 hundredths,
	/// 123 % 60 = 3 seconds and 2 minutes, so 2:03.45. A score of 0 means no time yet and shows
	/// -:--.--.
	/// </summary>
	void _updateTimeModeScore(UILabel bestLabel,UILabel totalLabel){
		int sc = Singleton<UserData>.Instance.TimeScore;
		if (sc == 0) {
			bestLabel.text = "-:--.--";
		} else {
			int mill = sc % 100;
			int sec = (sc / 100) % 60;
			int min = ((sc / 100) / 60);
			string secStr = sec.ToString ();
			if (sec < 10) {
				secStr = "0" + sec;
			}
			string millStr = mill.ToString ();
			if (mill < 10) {
				millStr = "0" + millStr;
			}
			string text = min.ToString () + ":" + secStr + "." + millStr;
			bestLabel.text = text;
		}
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}
}
