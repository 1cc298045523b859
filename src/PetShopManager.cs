/*
 * Runs the pet shop screen. The arrow buttons step GameData's SelectPet through the PET_ID enum,
 * and selectedPet redraws the panel for that pet. The select button then either commits the pet to
 * UserData and SaveData or starts a coin or gem purchase. selectedPet sets the shared flags
 * bSelect and _isActiveBuy, which onPetSelectButtonTouch reads to choose between those paths.
 * _buyPet deducts the price, unlocks the pet and calls selectedPet again, so the view switches to
 * the unlocked layout. initPetShop has to run before any pet sound plays, because it caches the
 * AudioSource that _playPetSound and _buyPet use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PetShopManager : MonoBehaviour {

	/// <summary>
	/// Serializable so that a pet ID and its clip can be set up together as one entry in the Unity
	/// inspector.
	/// </summary>
	[System.Serializable]
	public class PetSoundInfo {
		public GameData.PET_ID petID;
		public AudioClip sound;
	}

    /// <summary>
    /// One slot in the skin row shown at maximum evolution. iconBg is the frame that gets shown,
    /// positioned and highlighted, and icon holds the skin sprite.
    /// </summary>
    [System.Serializable]
    public class PetSkinIconInfo
    {
        public GameObject iconBg;
        public UISprite icon;
        public bool isUnlock;
    }
    /// <summary>
    /// Decides what the select button does. When true, it commits the shown pet (or no pet, for
    /// PET_EMPTY). When false, it goes to the purchase flow or does nothing. selectedPet rewrites
    /// this flag on every pet change.
    /// </summary>
    public bool bSelect = false;
	public GameObject petShopConnectPanel;
	/// <summary>
	/// True while the coin purchase confirm panel is open. While it is set, arrow, shop and
	/// collection touches only close the panel and then return, instead of doing their normal
	/// action.
	/// </summary>
	public bool isActivePetBuyButton = false;
	public bool isActivePetGemBuyButton = false;
	public GameObject petBuyPanel;
	public GameObject petGemBuyPanel;
	public AudioClip soundPetRaiky3;
	public AudioClip soundPetFox3;
	public GameObject PetCoinBuyLabel;
	public GameObject petShopSpecialPanel;
	public GameObject petShopSpecialAbiliteText;
	public UISprite petShopSpecialText;
	public UISprite petShopSpecialIcon;
	public GameObject PetNameEnglish;
	public GameObject PetName;
	public UILabel petNameLabel;
	public GameObject PetEvolutionBg;
	public UISprite PetEvolutionGauge;
	public GameObject PetEvolutionLabel;
	public GameObject PetEvolution1;
	public GameObject PetEvolution2;
	public GameObject PetEvolution3;
	public GameObject PetEvolutionIng;
	public GameObject CollaborationPanel;
	public GameObject petShopCoinOn;
	public GameObject petShopGemOn;

    public GameObject shopBestPanel;
    public UISprite shopBestMedal;
    public UILabel shopBestLabel;
    public GameObject shopPetDownPanel;
    public GameObject shopPetSkinPanel;
    public List<PetSkinIconInfo> PetSkinIconList = new List<PetSkinIconInfo>();

    public GameObject ShopPetTop;
    /// <summary> 스코어 대신 보여질 이미지 </summary>
    public GameObject ShopPetTopDragon;
    public GameObject ShopPetTopStage;
    public GameObject ShopPetTopMedal;
    public UILabel petShopBestLabel;
    public UILabel petShopTotalLabel;

    public UISprite PetShopThiefStageIcon;
    public UISprite PetShopRelayLevelIcon;
    public GameObject petCollectionNew;
    public GameObject shopTitle;

    /// <summary>
    /// selectedPet sets this only for a locked real pet. onPetSelectButtonTouch enters the purchase
    /// branch only when bSelect is false and this is true, so touching select on PET_NON does
    /// nothing.
    /// </summary>
    private bool _isActiveBuy = false;
	private AudioSource _audio;
	/// <summary>
	/// The skin picked from the skin row, 1 to 4, or 0 when nothing has been picked since the last
	/// selectedPet call. Only a nonzero value is saved into petSkinSelectDictionary when the pet is
	/// committed.
	/// </summary>
	private int _selectedPetSkinLevel;

	/// <summary>
	/// Starts with no purchase panel open and with the select button in commit mode, before any pet
	/// has been drawn.
	/// </summary>
	void Start () {		
		bSelect = true;
		isActivePetBuyButton = false;
		isActivePetGemBuyButton = false;
		_isActiveBuy = false;
	}
	
	/// <summary>
	/// Coroutine that counts up Time.deltaTime, yielding one fixed update at a time, until fTime
	/// has passed. It then resets the named label's colour and tween, hides coinOn, and turns touch
	/// input back on.
	/// </summary>
	private IEnumerator NeedCoinAction(float fTime, string name, GameObject coinOn) {
		float nowTime = 0f;
		while(true) { 
			if(nowTime >= fTime) {
				if(GameObject.Find(name)) {
					GameObject.Find(name).GetComponent<UILabel>().color = Color.white;
					GameObject.Find(name).GetComponent<TweenColor>().enabled = false;
					coinOn.SetActive(false);
				}
				// Touch is turned back on even when the named label no longer exists, so input is
				// never left disabled once the wait ends.
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				break;
			}
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Prepares the shop each time it opens: sets the collection "new" badge, caches the audio
	/// source, and fills the best panel and score bar for the current mode and character.
	/// </summary>
	public void initPetShop() {
        // The icon flag is false until the collection has been visited.
        // onSelectButtonPetCollection sets it to true, which hides this badge from then on.
        if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.PET_COLLECTION_NEW])
        {
            petCollectionNew.SetActive(true);
        }
        else
        {
            petCollectionNew.SetActive(false);
        }

        // _audio is only assigned here, and _playPetSound and _buyPet use it directly, so this
        // must run before either of them.
        _audio = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().GetComponent<AudioSource>();
		_updateShopBestPanel(true, Singleton<GameData>.Instance.SelectCharacter);
        _updateShopScore(ShopPetTop, petShopBestLabel, petShopTotalLabel);
	}
	
	private void onPetBuyBg() {
		hidePetBuyButton();
	}

	/// <summary>
	/// Coin purchase confirmation. The balance was already checked against PetPath's price before
	/// this panel was shown, so _buyPet deducts the price without checking again.
	/// </summary>
	private void onPetBuyButton () {	
		GameData.PetAniInfo petAniName = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet];
		
		_buyPet(Singleton<GameData>.Instance.SelectPet, GameData.MONEY_TYPE.GOLD, petAniName.price);	

		hidePetBuyButton();
	}
	
	/// <summary>
	/// Gem purchase confirmation, which follows the same flow as the coin one but passes
	/// MONEY_TYPE.GEM.
	/// </summary>
	private void onPetGemBuyButton() {
		GameData.PetAniInfo petAniName = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet];
		
		_buyPet(Singleton<GameData>.Instance.SelectPet, GameData.MONEY_TYPE.GEM, petAniName.price);	
		
		hidePetGemBuyButton();
	}
	
	/// <summary>
	/// Closes the coin confirm panel and turns the arrow tweens back on. The tweens were disabled
	/// when the panel was opened in onPetSelectButtonTouch.
	/// </summary>
	public void hidePetBuyButton() {
		isActivePetBuyButton = false;
		petBuyPanel.SetActive(false);
		GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = true;
	}

	public void hidePetGemBuyButton() {
		isActivePetGemBuyButton = false;
		petGemBuyPanel.SetActive(false);
		GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = true;
	}
	
	/// <summary>
	/// Plays the pet's voice clip, which is loaded by name from Resources. Nothing plays when the
	/// Sound setting is off or the ID is one of the placeholder values.
	/// </summary>
	private void _playPetSound(GameData.PET_ID petID) {
        if (Singleton<GameData>.Instance.Sound == false)
        {
            return;
        }
        
        // PET_NON, PET_EMPTY and PET_MAX have no PetPath sound entry, so they are filtered out
        // before the lookup.
        if (petID != GameData.PET_ID.PET_NON && petID != GameData.PET_ID.PET_EMPTY && petID != GameData.PET_ID.PET_MAX) {
			string petName = Singleton<GameData>.Instance.PetPath[petID].name;

            
            // RAIKY and FOX have a separate clip at level 3. For example, a FOX at level 3 with
            // PetPath name N loads "Sound/sound_pet_N3" instead of "Sound/sound_pet_N".
            // soundPetRaiky3 and soundPetFox3 are not used by this path.
            if (petID == GameData.PET_ID.PET_RAIKY || petID == GameData.PET_ID.PET_FOX)
            {
                int petLevel = Singleton<UserData>.Instance.getPetLevel(petID);

                if (petLevel == 3)
                {
                    petName = petName + "3";
                }

            }         

            string soundName = "sound_pet_" + petName;
			AudioClip sound = Resources.Load("Sound/" + soundName, typeof(AudioClip)) as AudioClip;
           
            _audio.PlayOneShot(sound);
        }
	}
	
	/// <summary>
	/// Handler for the select button. In commit mode it saves the selection and returns to the
	/// start scene. Otherwise it looks at the locked pet's unlock type and opens a confirm panel,
	/// sends the player to a shop, or opens the collaboration page.
	/// </summary>
	public void onPetSelectButtonTouch() {	
		if(bSelect) {	
			// 캐릭터 변경 되었을 경우 UI 다시 그림
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<UserData>.Instance.selectedPetID = Singleton<GameData>.Instance.SelectPet;
            // A skin level of 0 means no skin was picked on this view, so the stored skin choice
            // for this pet is left unchanged.
            if(_selectedPetSkinLevel != 0)
            {
                Singleton<UserData>.Instance.petSkinSelectDictionary[Singleton<UserData>.Instance.selectedPetID] = _selectedPetSkinLevel;
                Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PET_SKIN_SELECT, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petSkinSelectDictionary));
            }

			// The pet ID is stored as its integer value in string form. updateSaveData then writes
			// the pending values, including the skin entry above.
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET, System.Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
			GameData.PET_ID petID = Singleton<UserData>.Instance.selectedPetID;
			
			_playPetSound(petID);
		}
		// 펫 잠금해제
		else {
			// Only locked pets set _isActiveBuy, so a PET_NON that has bSelect false ends here
			// with no action.
			if(_isActiveBuy) {
				GameData.PetAniInfo petAniName = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet];
				// 젬으로 구입할 때
				if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.USD_1) {
					// USD_1 pets have no purchase path in this method, so the touch is ignored.
					return;	
				}
				else if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.GEM) {
					// A balance equal to the price is enough. With 50 gems and a price of 50, the
					// confirm panel opens. With 49 gems, the gem shop opens instead.
					if(Singleton<UserData>.Instance.gemCount >= petAniName.price) {
						isActivePetGemBuyButton = true;
						petGemBuyPanel.SetActive(true);
						// The arrow tweens are stopped while the confirm panel is open.
						// hidePetGemBuyButton turns them back on.
						GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = false;
						GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = false;
					}
					else {
						Singleton<GameData>.Instance.showGemShop();
					}
				}
				else if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.DOWNLOAD) {
					AndroidPluginManager.GetInstance().AndroidPluginMoveCollaborationPage();
				}
				else {
					// Every remaining unlock type, including COMBINE, is bought with coins here.
					// This matches the coin buy button that selectedPet shows for those pets.
					if(Singleton<UserData>.Instance.coinCount >= petAniName.price) {
						isActivePetBuyButton = true;
						petBuyPanel.SetActive(true);
						GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = false;
						GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = false;
					}
					else {
						Singleton<GameData>.Instance.showCoinShop();
					}
				}
			}
		}
	}

	/// <summary>
	/// Closes whichever purchase confirm panel is open. It returns true when a panel was closed so
	/// the caller can treat the touch as used up.
	/// </summary>
	private bool _initActiveBuyButton() {
		if(isActivePetBuyButton) {
			hidePetBuyButton();
			return true;
		}
		else if(isActivePetGemBuyButton) {
			hidePetGemBuyButton();
			return true;
		}
		return false;
	}
	
	public void onSelectGemShop() {
		if(_initActiveBuyButton()) return;

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onGemBgButtonTouch();
	}
	
	public void onSelectCoinShop() {
		if(_initActiveBuyButton()) return;

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onCoinBgButtonTouch();
	}
	
	/// <summary>
	/// Steps back one pet. Touches outside the pet shop scene are ignored, and a first touch while
	/// a confirm panel is open only closes that panel.
	/// </summary>
	public void onPetShopLeftButtonTouch() {
        if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_PET_SHOP)
        {
            return;
        }

		if(_initActiveBuyButton()) return;
		
		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		petID = (GameData.PET_ID)((int)petID-1);

		// Outside the Korean language setting, PET_RAIKY is skipped by stepping one more place in
		// the same direction.
		if(Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN && petID == GameData.PET_ID.PET_RAIKY) {
			petID = (GameData.PET_ID)((int)petID-1);
		}

		// Stepping below the first enum value stops at PET_NON instead of producing a negative ID.
		if((int)petID < 0) petID = GameData.PET_ID.PET_NON;

		Singleton<GameData>.Instance.SelectPet = petID;
		selectedPet(petID);
	}
	
	/// <summary>
	/// Steps forward one pet. It handles open confirm panels the same way as the left button, by
	/// closing them and returning.
	/// </summary>
	public void onPetShopRightButtonTouch() {
        if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_PET_SHOP)
        {
            return;
        }

		if(isActivePetBuyButton) { 
			hidePetBuyButton(); 
			return;
		}
		else if(isActivePetGemBuyButton) { 
			hidePetGemBuyButton(); 
			return;	
		}

		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		petID = (GameData.PET_ID)((int)petID+1);

		if(Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN && petID == GameData.PET_ID.PET_RAIKY) {
			petID = (GameData.PET_ID)((int)petID+1);
		}

		// Passing the last pet wraps around to PET_EMPTY, which lets the player choose to have no
		// pet.
		if(petID == GameData.PET_ID.PET_MAX) petID = GameData.PET_ID.PET_EMPTY;

		Singleton<GameData>.Instance.SelectPet = petID;
		selectedPet(petID);
	}
	
	/// <summary>
	/// Redraws the shop for petID. It first hides every optional panel and resets the skin choice,
	/// then follows one of three branches: no pet (EMPTY), coming soon (NON), or a real pet, which
	/// is drawn as unlocked or locked.
	/// </summary>
	public void selectedPet(GameData.PET_ID petID) {	
		_isActiveBuy = false;
		PetCoinBuyLabel.SetActive(false);
		petShopSpecialPanel.SetActive(false);
		petShopSpecialAbiliteText.SetActive(false);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = true;
		petNameLabel.enabled = false;
        shopPetDownPanel.SetActive(true);
        shopPetSkinPanel.SetActive(false);
        PetEvolutionBg.SetActive(false);
		CollaborationPanel.SetActive(false);
        _selectedPetSkinLevel = 0;
        // PET_EMPTY hides the pet model and shows a localized "none" label. It stays selectable,
        // so the player can commit having no pet.
        if (petID == GameData.PET_ID.PET_EMPTY) {
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.GetComponent<Renderer>().enabled = false;
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select";
			petNameLabel.enabled = true;

			switch(Singleton<LanguageMgr>.Instance.LanguageType) {
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN :
				petNameLabel.text = "없음";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE :
				petNameLabel.text = "無し";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH :
				petNameLabel.text = "无";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH :
				petNameLabel.text = "無";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_FRENCH :
				petNameLabel.text = "N/A";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_ITALIAN :
				petNameLabel.text = "n.d.";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_RUSSIAN :
				petNameLabel.text = "Не исп.";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_GERMAN :
				petNameLabel.text = "N/A";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_SPANISH :
				petNameLabel.text = "N/C";
				break;
			case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_PORTUGAL :
				petNameLabel.text = "N/A";
				break;
			default :
				petNameLabel.text = "N/A";
				break;
				
			}
			bSelect = true;
		}
		else if(petID == GameData.PET_ID.PET_NON) {		
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play("Pet_commingsoon");			
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
			bSelect = false;
			
			GameObject.Find("pet_left_on").GetComponent<UISprite>().enabled = true;
		}
		else {	
			// The in-progress marker starts on the first evolution stage. The evolution loop below
			// moves it forward one stage for each stage that has been completed.
			PetEvolutionIng.SetActive(true);
			PetEvolutionIng.transform.localPosition = PetEvolution1.transform.localPosition;
			GameData.PetAniInfo petAniName = Singleton<GameData>.Instance.PetPath[petID];
			if(Singleton<GameData>.Instance.getIsUnlockPet(petID)) {
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[petID].aniIdle);
				GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select";

				// An unlocked COMBINE pet shows the special panel, with one icon per known pet ID.
				// Other COMBINE IDs keep whatever icon sprite was set before.
				if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.COMBINE) {		
					petShopSpecialPanel.SetActive(true);
					if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
						petShopSpecialText.spriteName = "ui_pet_button_ko";
					}
					else {
						petShopSpecialText.spriteName = "ui_pet_button_en";
					}					
					if(petID == GameData.PET_ID.PET_RUDOLPH) {
						petShopSpecialIcon.spriteName = "ui_icon_santa";
					}
					else if(petID == GameData.PET_ID.PET_WOLF) {
						petShopSpecialIcon.spriteName = "ui_icon_wolfgirl";
					}
					else if(petID == GameData.PET_ID.PET_DONKEY) {
						petShopSpecialIcon.spriteName = "ui_icon_swordman";
					}
					else if(petID == GameData.PET_ID.PET_POLARBEAR) {
						petShopSpecialIcon.spriteName = "ui_icon_snowman";
					}
				}
				else if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.GEM) {	
					if(petID == GameData.PET_ID.PET_GOLDENPIG) {
						petShopSpecialAbiliteText.SetActive(true);
						if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							petShopSpecialAbiliteText.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_ko";
						}
						else {
							petShopSpecialAbiliteText.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_en";
						}
					}
				}
				else {
					// Each list entry is the number of pets needed for that stage, and the count
					// is consumed stage by stage. For example, with [10,20,30] and 35 pets: 35
					// becomes 25 (stage 1 done), then 5 (stage 2 done), then 5 is less than 30 so
					// the loop stops. The result is index 2 and a gauge of 5/30.
					List<int> evolutionCountList = Singleton<GameData>.Instance.getPetEvolutionCount(petID);
					int petCount = Singleton<UserData>.Instance.getPetInfo(petID).count;
					PetEvolution1.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 1, false);
					PetEvolution2.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 2, false);
					PetEvolution3.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 3, false);
					
					int evolutionIndex = 0;
					
					// The loop stops at the first stage that cannot be paid for, so petCount ends
					// up holding the progress into the current stage.
					for(int i=0; i<evolutionCountList.Count; i++) {
						if(petCount >= evolutionCountList[i]) {
							petCount -= evolutionCountList[i];
							if(evolutionIndex == 0) {
								PetEvolution1.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 1, true);
								PetEvolutionIng.transform.localPosition = PetEvolution2.transform.localPosition;
							}
							else if(evolutionIndex == 1) {
								PetEvolution2.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 2, true);
								PetEvolutionIng.transform.localPosition = PetEvolution3.transform.localPosition;
							}
							else if(evolutionIndex == 2) {
								PetEvolution3.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID, 3, true);
							}
							evolutionIndex++;
						}
						else {
							break;
						}
					}

					bool isMaxEvolution = false;

					// 펫 최고레벨
					if(evolutionIndex >= evolutionCountList.Count) {
						// Every stage was completed, so the index is clamped back to the last
						// stage for the lookup below. For example, with [10,20,30] and 70 pets,
						// the index becomes 2 and the label shows "30/30" with a full gauge.
						evolutionIndex = evolutionCountList.Count-1;
						
						PetEvolutionIng.SetActive(false);
						isMaxEvolution = true;
					}
					
					int nowEvolutionEndCount = evolutionCountList[evolutionIndex];
					
					PetEvolutionBg.SetActive(true);
					
					float evolutionRatio = (float)petCount/(float)nowEvolutionEndCount;

					if(isMaxEvolution) {
						evolutionRatio = 1f;
						petCount = nowEvolutionEndCount;

                        shopPetDownPanel.SetActive(false);
                        shopPetSkinPanel.SetActive(true);
                        // A fully evolved pet offers one skin per evolution stage plus one extra.
                        // For example, three stages give four skin icons.
                        int unlockCount = evolutionCountList.Count + 1;
                        for (int i = 0; i < PetSkinIconList.Count; i++)
                        {
                            PetSkinIconList[i].iconBg.SetActive(false);
                        }

                        // PetSkinIconList must hold at least unlockCount entries. The icons are
                        // centred on x = 0 with a step of 150. With 4 icons the x positions are
                        // -225, -75, 75 and 225.
                        for (int i = 0; i < unlockCount; i++)
                        {
                            PetSkinIconList[i].iconBg.SetActive(true);
                            PetSkinIconList[i].iconBg.transform.localPosition = new Vector3((150 * i)  - ((unlockCount - 1f) * 0.5f * 150), -390, 0);
                            string iconName = Singleton<GameData>.Instance.PetPath[petID].iconName;
                            if (i > 0)
                            {
                                // The first skin uses the base icon name, and skin n uses the name
                                // with "_n" appended, for example "_2" through "_4".
                                iconName = iconName + "_" + (i + 1);
                            }

                            PetSkinIconList[i].icon.spriteName = iconName;
                        }

                        // A stored skin choice of 0 means none has been saved, so the highlight
                        // falls back to the pet's current level. Highlight index 0 is skin level
                        // 1.
                        int petLevel = Singleton<UserData>.Instance.petSkinSelectDictionary[petID];
                        if (petLevel == 0)
                        {
                            petLevel = Singleton<UserData>.Instance.getPetLevel(petID);
                        }
                        _activeSkinIconBg(petLevel - 1);
                    }

					PetEvolutionGauge.fillAmount = evolutionRatio;
					string label = petCount + "/" + nowEvolutionEndCount;
					PetEvolutionLabel.GetComponent<UILabel>().text = label;
				}
				
				bSelect = true;
			}			
			else {	
				// A locked pet plays its lock animation and shows a buy button and price that
				// depend on how it is unlocked. The flags set at the end send the select button
				// into the purchase flow.
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[petID].aniLock);

				if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.COMBINE) {		
					petShopSpecialPanel.SetActive(true);
					if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
						petShopSpecialText.spriteName = "ui_pet_button_lock_ko";
					}
					else {
						petShopSpecialText.spriteName = "ui_pet_button_lock_en";
					}					
					if(petID == GameData.PET_ID.PET_RUDOLPH) {
						petShopSpecialIcon.spriteName = "ui_icon_off_santa";
					}
					else if(petID == GameData.PET_ID.PET_WOLF) {
						petShopSpecialIcon.spriteName = "ui_icon_off_wolfgirl";
					}
					else if(petID == GameData.PET_ID.PET_DONKEY) {
						petShopSpecialIcon.spriteName = "ui_icon_off_swordman";
					}
					else if(petID == GameData.PET_ID.PET_POLARBEAR) {
						petShopSpecialIcon.spriteName = "ui_icon_off_snowman";
					}

					// A locked COMBINE pet still shows a coin buy button and price, which matches
					// the coin branch in onPetSelectButtonTouch.
					GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";
					PetCoinBuyLabel.SetActive(true);
					PetCoinBuyLabel.GetComponent<UILabel>().text = Singleton<GameData>.Instance.PetPath[petID].price.ToString();
				}
				else if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.GEM) {	
					if(petID == GameData.PET_ID.PET_GOLDENPIG) {
						petShopSpecialAbiliteText.SetActive(true);
						if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
							petShopSpecialAbiliteText.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_ko";
						}
						else {
							petShopSpecialAbiliteText.GetComponent<UISprite>().spriteName = "ui_goldpig_abilities_en";
						}
					}
					
					GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_gem_buy";
					PetCoinBuyLabel.SetActive(true);
					PetCoinBuyLabel.GetComponent<UILabel>().text = Singleton<GameData>.Instance.PetPath[petID].price.ToString();
				}
				else if(petAniName.unlockType == GameData.PET_UNLOCK_TYPE.DOWNLOAD) {
					CollaborationPanel.SetActive(true);
					GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_download";
				}
				else {
					GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";
					PetCoinBuyLabel.SetActive(true);
					PetCoinBuyLabel.GetComponent<UILabel>().text = Singleton<GameData>.Instance.PetPath[petID].price.ToString();
				}
				
				// These two flags together make onPetSelectButtonTouch take the purchase branch
				// for this pet.
				bSelect = false;
				
				_isActiveBuy = true;
			}

			petNameLabel.enabled = true;
			// Both the unlocked and locked real-pet branches end with the pet's name shown.
			petNameLabel.text	 = Singleton<GameData>.Instance.PetPath[petID].getNameText();
		}
	}

    /// <summary>
    /// Highlights the frame at index and turns every other frame off. An index outside the list,
    /// such as -1, leaves all frames off.
    /// </summary>
    private void _activeSkinIconBg(int index)
    {
        for(int i=0; i<PetSkinIconList.Count; i++)
        {
            if(index == i)
            {
                PetSkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_on";
            }
            else
            {
                PetSkinIconList[i].iconBg.GetComponent<UISprite>().spriteName = "ui_shop_skin_icon_off";
            }
        }

    }

    /// <summary>
    /// Skin icons only preview the skin and remember its level. Nothing is saved until the select
    /// button commits the pet.
    /// </summary>
    public void onSelectPetSkinIcon1()
    {
        _selectedPetSkinLevel = 1;
        _selectedPetSkin(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet], _selectedPetSkinLevel);

    }

    public void onSelectPetSkinIcon2()
    {
        _selectedPetSkinLevel = 2;
        _selectedPetSkin(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet], _selectedPetSkinLevel);
    }

    public void onSelectPetSkinIcon3()
    {
        _selectedPetSkinLevel = 3;
        _selectedPetSkin(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet], _selectedPetSkinLevel);
    }
    public void onSelectPetSkinIcon4()
    {
        _selectedPetSkinLevel = 4;
        _selectedPetSkin(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet], _selectedPetSkinLevel);
    }

    /// <summary>
    /// Plays the idle animation for the chosen skin level and moves the highlight to that skin's
    /// frame, at level - 1.
    /// </summary>
    private void _selectedPetSkin(GameData.PetAniInfo petAniName, int level)
    {
        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.GetComponent<PetMove>().anim.Play(petAniName.getAniIdle(level));
        _activeSkinIconBg(level - 1);
    }

	/// <summary>
	/// Opens the pet collection scene. The first visit clears the "new" badge and saves that
	/// through updateIconNew.
	/// </summary>
	public void onSelectButtonPetCollection() {

		if(isActivePetBuyButton) {
			hidePetBuyButton();
			return;
		}
		else if(isActivePetGemBuyButton) {
			hidePetGemBuyButton();
			return;
		}
        
        if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.PET_COLLECTION_NEW])
        {
            petCollectionNew.SetActive(false);
            Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.PET_COLLECTION_NEW, true);
        }

        Singleton<GameData>.Instance.ChangeUI = true;
        Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_COLLECTION;

	}

	/// <summary>
	/// Deducts the price, reports analytics, unlocks the pet, then calls selectedPet to redraw it.
	/// The redraw now takes the unlocked branch and sets bSelect to true. The balance is not
	/// checked here, because onPetSelectButtonTouch checks it before the confirm panel opens.
	/// </summary>
	private void _buyPet(GameData.PET_ID petID, GameData.MONEY_TYPE moneyType, int price) {
		// The sound is played for GameData's SelectPet, which equals petID for both confirm-button
		// callers.
		_playPetSound(Singleton<GameData>.Instance.SelectPet);		
		if(moneyType == GameData.MONEY_TYPE.GOLD) {
			Singleton<UserData>.Instance.coinCount -= price;			
			Singleton<UserData>.Instance.updateCoinCount();
			GameObject.Find("pet_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
			// Coin analytics sends the pet ID as an integer. Gem analytics below is sent only for
			// PET_GOLDENPIG.
			AnalyticsEventManager.getInstance().sendAnalyticsUseCoin(GameData.ANALYTICS_USE_COIN_TYPE.coin_pet, System.Convert.ToInt32(petID));
		}
		else if(moneyType == GameData.MONEY_TYPE.GEM) {
			Singleton<UserData>.Instance.gemCount -= price;			
			Singleton<UserData>.Instance.updateGemCount();	
			if(petID == GameData.PET_ID.PET_GOLDENPIG) {
				AnalyticsEventManager.getInstance().sendAnalyticsUseGem(GameData.ANALYTICS_USE_GEM.shop_goldpig);
			}
			GameObject.Find("pet_gem").GetComponent<UILabel>().text = Singleton<UserData>.Instance.gemCount.ToString();
		}

		// The purchase sound is played only when GameData's Music flag is on.
		if(Singleton<GameData>.Instance.Music) {
			_audio.PlayOneShot(Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().SoundBuy);
		}
		
		// The pet must be unlocked before selectedPet runs, because selectedPet chooses its branch
		// from getIsUnlockPet.
		Singleton<UserData>.Instance.updatePetUnlock(petID);
		GameObject.Find("pet_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();

		selectedPet(petID);
	}

    /// <summary>
    /// Shows the selected character's best score and medal. This happens only in NORMAL mode and
    /// only when isUnlock is true; otherwise the panel is hidden.
    /// </summary>
    private void _updateShopBestPanel(bool isUnlock, GameData.CHAR_ID charID)
    {
        if(Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.NORMAL)
        {
            shopBestPanel.SetActive(false);
            return;
        }

        if (isUnlock)
        {

            shopBestPanel.SetActive(true);
            int charBest = Singleton<UserData>.Instance.charBestDictionary[charID];
            shopBestLabel.text = charBest.ToString();

			// A best score of 0 means the character has not been played, so no medal is shown.
			if(charBest == 0) {
                shopBestMedal.enabled = false;
			}
			else {
                shopBestMedal.enabled = true;
				GameData.MEDAL_TYPE medalType = Singleton<GameData>.Instance.getMedalType(charBest);
				string medalIconName = Singleton<GameData>.Instance.getMedalIconName(medalType);
                shopBestMedal.spriteName = medalIconName;
			}
        }
        else
        {
            shopBestPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Fills the top score bar for the selected mode. It sets the background sprite and the labels,
    /// then chooses one of three layouts: the medal layout for normal mode, a custom UI for DRAGON
    /// and BATTLE, and the plain bar for the other modes.
    /// </summary>
    private void _updateShopScore(GameObject topBg, UILabel bestLabel, UILabel totalLabel)
    {
        bool isActiveMedal = false;

        // Mode-specific extras are turned off first, so a mode only shows the ones it turns back
        // on below.
        PetShopThiefStageIcon.enabled = false;
        PetShopRelayLevelIcon.enabled = false;

        ShopPetTopDragon.SetActive(false);
        ShopPetTopStage.SetActive(false);

        if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
        {
            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_timemode";
            _updateTimeModeScore(bestLabel, totalLabel);
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.WAVE)
        {
            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_wavemode";
            _updateWaveModeScore(bestLabel, totalLabel);
        }
        else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.THIEF)
        {
            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_thiefmode";
            PetShopThiefStageIcon.enabled = true;
            _updateThiefModeScore(bestLabel, totalLabel);
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.MEGAVOLT)
        {
            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_megavoltmode";
            _updateMegavoltModeScore(bestLabel, totalLabel);
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.HARD)
        {
            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_hardmode";
            _updateHardModeScore(bestLabel, totalLabel);
        }
        else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.RELAY)
        {
            PetShopRelayLevelIcon.enabled = true;
            // Relay info is looked up one below relayBest, and a value of 0 stays 0. For example,
            // a relayBest of 3 uses page 2.
            int relayPetPageNumber = Singleton<UserData>.Instance.relayBest;
            if(relayPetPageNumber > 0)
            {
                relayPetPageNumber -= 1;
            }

            GameData.RelayCharacterInfo relayCharInfo = Singleton<GameData>.Instance.getRelayCharacterInfo(relayPetPageNumber);
            GameData.CHAR_ID charID = relayCharInfo.charID;
            int skinIndex = relayCharInfo.skinIndex;

            string relayIconName = Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.iconName;
            PetShopRelayLevelIcon.spriteName = relayIconName;

            topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_relay";
            _updateRelayModeScore(bestLabel, totalLabel);
        }
        else if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON || Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
        {
            // 위에는 그대로 나둠.
        }
        else
        {
            // Any mode not listed above, including NORMAL, is drawn with the normal background and
            // scores and uses the medal layout.
            topBg.GetComponent<UISprite>().spriteName = "ui_stop_top_normal";
            _updateNormalModeScore(bestLabel, totalLabel);
            isActiveMedal = true;
        }

		bestLabel.enabled = true;
		totalLabel.enabled = true;
        // The medal layout shows the best panel and moves the title and labels to their medal
        // positions. The other layouts move them back to the plain-bar positions or hide the
        // labels.
        if (isActiveMedal)
        {
            ShopPetTop.SetActive(false);
            ShopPetTopMedal.SetActive(true);
            shopBestPanel.SetActive(true);
            shopTitle.transform.localPosition = new Vector3(0, 450, 0);
            bestLabel.transform.localPosition = new Vector3(-18, 263, 0);
            totalLabel.transform.localPosition = new Vector3(-18, 190, 0);
        }
        else
        {
            ShopPetTop.SetActive(false);
            ShopPetTopMedal.SetActive(false);


            // DRAGON and BATTLE hide both score labels and let their own UI managers draw the top
            // area instead.
            if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.DRAGON)
            {
                ShopPetTopDragon.SetActive(true);
                ShopPetTopDragon.GetComponent<DragonModeUIManager>().updateDragonModeUI(Singleton<UserData>.Instance.dragonCharacterID);
                bestLabel.enabled = false;
                totalLabel.enabled = false;
            }
            else if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.BATTLE)
            {
                ShopPetTopStage.SetActive(true);
                ShopPetTopStage.GetComponent<StageModeUIManager>().initStageMode();
                bestLabel.enabled = false;
                totalLabel.enabled = false;

            }
            else
            {
                ShopPetTop.SetActive(true);
                shopBestPanel.SetActive(false);
                shopTitle.transform.localPosition = new Vector3(0, 430, 0);
                bestLabel.transform.localPosition = new Vector3(-18, 231, 0);
                totalLabel.transform.localPosition = new Vector3(-18, 159, 0);
            }
        }
    }

	/// <summary>
	/// Each mode helper writes that mode's best value into bestLabel and the shared TotalScore into
	/// totalLabel.
	/// </summary>
	private void _updateMegavoltModeScore(UILabel bestLabel, UILabel totalLabel) {
		bestLabel.text  = Singleton<UserData>.Instance.VoltScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
	}

	private void _updateHardModeScore(UILabel bestLabel, UILabel totalLabel) {
		bestLabel.text  = Singleton<UserData>.Instance.HardScore.ToString ();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString ();
	}

    private void _updateRelayModeScore(UILabel bestLabel, UILabel totalLabel)
    {        
        bestLabel.text = Singleton<UserData>.Instance.relayBest.ToString();
        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }

    /// <summary>
    /// Follows the same pattern, using the planet best value.
    /// </summary>
    private void _updatePlanetModeScore(UILabel bestLabel, UILabel totalLabel)
    {
        bestLabel.text = Singleton<UserData>.Instance.planetBest.ToString();
        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }

    private void _updateNormalModeScore(UILabel bestLabel, UILabel totalLabel)
    {
        bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }

    private void _updateWaveModeScore(UILabel bestLabel, UILabel totalLabel)
    {
        bestLabel.text = Singleton<UserData>.Instance.WaveScore.ToString();
        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }

    private void _updateThiefModeScore(UILabel bestLabel, UILabel totalLabel)
    {
        bestLabel.text = Singleton<UserData>.Instance.ThiefScore.ToString();
        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }

    /// <summary>
    /// Formats the stored time as minutes:seconds.hundredths, where the last two digits are the
    /// fraction. A value of 0 shows the placeholder "-:--.--".
    /// </summary>
    private void _updateTimeModeScore(UILabel bestLabel, UILabel totalLabel)
    {
        int bestScore = Singleton<UserData>.Instance.TimeScore;
        if (bestScore == 0)
        {
            bestLabel.text = "-:--.--";
        }
        else
        {
            // 양수이지만 소수점을 계산하지 않으면 추가 기능을 구현안해도 Math.floor의 기능과 일치함.
            int totalFrame = bestScore % 100;
            // For example, 12345 gives a fraction of 45, seconds of 123 % 60 = 3 and minutes of 2,
            // which are shown as "2:03.45" after zero-padding.
            int totalSec = (bestScore / 100) % 60;
            int totalMin = (int)((bestScore / 100) / 60);

            string secString = totalSec.ToString();
            if (totalSec < 10)
            {
                secString = "0" + totalSec;
            }

            string frameString = totalFrame.ToString();
            if (totalFrame < 10)
            {
                frameString = "0" + frameString;
            }

            string bestStr = totalMin.ToString() + ":" + secString + "." + frameString;
            bestLabel.text = bestStr;
        }

        totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
    }


	
}
