/*
 * Shows a featured offer for the golden pig pet or the animal character at a 20% gem discount.
 * updateFeaturedPopup records the type, computes the sale price and fills localized sprites and
 * labels. The buy button opens a gem confirmation panel when affordable, and otherwise the gem
 * shop. Confirming deducts gems, unlocks the item, logs analytics and turns the buy button into a
 * select button. Pressing it again closes the popup and equips the item.
 */
using UnityEngine;

public class FeaturedPopupManager : MonoBehaviour
{
	public GameObject gemPanel;
	
	public UILabel gemCountLabel;
	public UILabel priceLabel;
	public UILabel salePriceLabel;
	public UILabel featuredNameLabel;
	
	public GameObject featuredTitle;
	public GameObject featuredAbilite;
	
	public UISprite featuredImage;
	public UISprite selectBuyButton;
	
	public GameObject FeaturedPopup;
	
	/// <summary>
	/// True from updateFeaturedPopup until onSelectCloseButton.
	/// </summary>
	public bool isShowFeaturedPopup;
	
	/// <summary>
	/// Once true, the buy button equips the bought item instead of buying; reset on each update.
	/// </summary>
	private bool _isActiveSelect;
	/// <summary>
	/// Mirrors whether gemPanel is currently shown.
	/// </summary>
	private bool _isActiveGemPanel;
	
	private int _salePrice;
	
	private bool _isLargeName;
	
	private AudioSource _audio;
	
	private GameData.FEATURED_TYPE _type;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	/// <summary>
	/// Any type other than the two handled returns 0.
	/// </summary>
	private int _getFeaturedPrice(GameData.FEATURED_TYPE type){
		int price = 0;
		
		if(type == GameData.FEATURED_TYPE.GOLD_PIG){
			GameData.PetAniInfo data = Singleton<GameData>.Instance.PetPath[GameData.PET_ID.PET_GOLDENPIG];
			
			price = data.price;
		}else if(type == GameData.FEATURED_TYPE.CHAR_ANIMAL){
			GameData.CharacterAniInfo data = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL];
			
			price = data.price;
		}
		
		return price;
	}
	
	public void updateFeaturedPopup(GameData.FEATURED_TYPE type){
		// _audio is fetched here, so updateFeaturedPopup must run before a purchase plays its
		// sound.
		_audio = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().GetComponent<AudioSource>();
		
		isShowFeaturedPopup = true;
		_isActiveSelect = false;
		_isActiveGemPanel = false;
		
		_type = type;
		
		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
			featuredTitle.GetComponent<UISprite>().spriteName = "ui_featured_text_ko";
		}else{
			featuredTitle.GetComponent<UISprite>().spriteName = "ui_featured_text_en";
		}
		
		gemCountLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
		
		
		selectBuyButton.spriteName = "ui_button_gem_buy";
		salePriceLabel.enabled = true;

		int price = _getFeaturedPrice(type);

		// Truncates toward zero: a price of 150 gives 120, and 99 gives 79.
		_salePrice = (int)((float)price * 0.8);
		
		priceLabel.text = price.ToString();
		salePriceLabel.text = _salePrice.ToString();
		
		
		if(type == GameData.FEATURED_TYPE.GOLD_PIG){
			if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
				featuredAbilite.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_ko";
			}else{
				featuredAbilite.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_en";
			}
			featuredNameLabel.text = Singleton<GameData>.Instance.PetPath[GameData.PET_ID.PET_GOLDENPIG].getNameText();
			
			featuredImage.spriteName = "ui_featured_goldpig";
		}else if(type == GameData.FEATURED_TYPE.CHAR_ANIMAL){
			
			if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
				featuredAbilite.GetComponent<UISprite>().spriteName = "ui_animal_abilities_ko";
			}else{
				featuredAbilite.GetComponent<UISprite>().spriteName = "ui_animal_abilities_en";
			}
			featuredNameLabel.text = Singleton<GameData>.Instance.CharacterPath[GameData.CHAR_ID.CHAR_ANIMAL].skinList[0].aniName.getNameText();
			
			featuredImage.spriteName = "ui_featured_animal";
		}
	}
	
	public void hideBuyGemPanel(){
		gemPanel.SetActive(false);
		
		_isActiveGemPanel = false;
	}
	
	public void onSelectGemBuyButton(){
		// gemCount is checked again at confirm time because it can change in the gem shop after
		// the panel opened.
		if(_salePrice <= Singleton<UserData>.Instance.gemCount){
			Singleton<UserData>.Instance.gemCount -= _salePrice;
			Singleton<UserData>.Instance.updateGemCount();
			
			hideBuyGemPanel();
			
			// Switching the sprite and setting _isActiveSelect makes the next onSelectBuyButton
			// equip the item.
			selectBuyButton.spriteName = "ui_button_select";
			salePriceLabel.enabled = false;
			
			if(Singleton<GameData>.Instance.Sound){
				_audio.PlayOneShot(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().SoundBuy);
			}
			
			
			gemCountLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
			
			if(_type == GameData.FEATURED_TYPE.GOLD_PIG){
				Singleton<UserData>.Instance.updatePetUnlock(GameData.PET_ID.PET_GOLDENPIG);
				
				AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.feature_goldpig);
				
			}else if(_type == GameData.FEATURED_TYPE.CHAR_ANIMAL){
				Singleton<UserData>.Instance.updateCharUnlock(GameData.CHAR_ID.CHAR_ANIMAL);
				
				AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.feature_animal);
			}
			
			_isActiveSelect = true;
		}else{
			_showGemShop();
		}
	}
	
	/// <summary>
	/// Passed to the gem shop as its close callback so the shown balance reflects any purchase
	/// there.
	/// </summary>
	public void onCloseGemShop(){
		gemCountLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
	}
	
	/// <summary>
	/// Before purchase this opens the confirm panel or the gem shop; after purchase it closes the
	/// popup and equips the item.
	/// </summary>
	public void onSelectBuyButton(){
		if(_isActiveSelect){
			onSelectCloseButton();
			
			if(_type == GameData.FEATURED_TYPE.GOLD_PIG){
				Singleton<GameData>.Instance.changeSelectPet(GameData.PET_ID.PET_GOLDENPIG);
				
			}else if(_type == GameData.FEATURED_TYPE.CHAR_ANIMAL){
				Singleton<GameData>.Instance.changeSelectCharacter(GameData.CHAR_ID.CHAR_ANIMAL);
			}
		}else{
			if(_salePrice <= Singleton<UserData>.Instance.gemCount){
				gemPanel.SetActive(true);
				
				_isActiveGemPanel = true;
			}else{
				_showGemShop();
			}
		}
		
	}
	
	public void onSelectGemShopButton(){
		_showGemShop();
	}
	
	private void _showGemShop(){
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.SetActive(true);
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().updateGemShop(onCloseGemShop);
	}
	
	/// <summary>
	/// The tween and scale are reset to zero so the popup grows from nothing the next time it is
	/// shown.
	/// </summary>
	public void onSelectCloseButton(){
		isShowFeaturedPopup = false;
		
		this.gameObject.SetActive(false);
		
		FeaturedPopup.GetComponent<TweenScale>().ResetToBeginning();
		FeaturedPopup.transform.localScale = new Vector3(0f, 0f, 0f);
	}
}
