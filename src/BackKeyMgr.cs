using UnityEngine;

/// <summary>
/// Maps the device back key to one action per press: the topmost popup or state wins, so the order
/// of the branches is the priority order.
/// </summary>
public class BackKeyMgr : MonoBehaviour {

    public GameObject Popup;
    public GameObject ReviewPopup;
    public GameObject RewardPopup;

    void Start() {
        
    }

    /// <summary>
    /// Exactly one branch runs per press. Empty branches are deliberate blocks that swallow the key
    /// while that popup is showing, so they must stay above any branch that would otherwise match.
    /// </summary>
    void _pressBackButton() {
        GameData.UI_SCENE eUIScene = Singleton<GameData>.Instance.UIScene;

        // While loading, the key does nothing at all.
        if (Singleton<GameData>.Instance.isLoading) {
            return;
        }

        else if (Singleton<GameData>.Instance.isActiveTutorialPopup) {
            // show tutorial 중에는 동작하지 않게 합니다.
        }      

        // App Setting 에서 First time UX 를 보여줄 때에도 back 키는 동작하지 않습니다.
        else if (Singleton<GameData>.Instance.isActiveDragonEggSelectPopup) {
        }

        else if (Singleton<GameData>.Instance.isActiveExitPromotionPopup) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().closeExitPromotionPopup();
        }
        else if (Singleton<GameData>.Instance.isActivePromotionPopup) {
            // The promotion popup may already be destroyed, so the null check keeps the key from
            // throwing while the flag is still set.
            if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().crossPromotionPopup != null) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().crossPromotionPopup.GetComponent<CrossPromotionPopupManager>().onClose();
            }
        }

        // unlock 캐릭터 또는 팻 보여줄 때는 back 키는 동작하지 않습니다.
        else if (Singleton<GameData>.Instance.isActiveUnlockDragonPopup) {
        }

        // restore 표시 중 뒤로가기 금지 Store 심사용
        else if (Singleton<GameData>.Instance.isActiveRestorePopup) {
        }
        // connect 표시 중 뒤로가기 금지 Store 심사용
        else if (Singleton<GameData>.Instance.isActiveConnectPopup) {
        }

        else if (Singleton<GameData>.Instance.isActiveWeeklySelectPopup) {
        }
        else if (Singleton<GameData>.Instance.isActiveArcadeRewardPopup) {
        }
        else if (Singleton<GameData>.Instance.isActiveAttendPopup) {
        }
        else if (Singleton<GameData>.Instance.isActiveGiftPopup) {
        }
        else if (Singleton<GameData>.Instance.isActiveVideoRewardPopup) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RewardPopupBg.GetComponent<VideoRewardPopupManager>().onClose();
        }
        else if (Singleton<GameData>.Instance.isShowMysteryPopup) {
            // The show flag alone only swallows the key; the box is closed only once it is also
            // active.
            if (Singleton<GameData>.Instance.isActiveMysteryPopup) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MysteryBoxPopupUI.GetComponent<MysteryBoxManager>().onSelectClosePopup();
            }
        }

        // 뽑기 Item 다중 보기 팝업을 닫습니다.
        else if (Singleton<GameData>.Instance.isActiveViewItemPopup) {
            // The view-item popup sits on top of the item popup, which sits on the gacha popup, so
            // these checks run innermost first.
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.GetComponent<GachaPopupManager>().itemPopup.GetComponent<ItemPopupManager>().onCloseViewPopup();
        }

        // 새 Item 팝업이 활성화 되어 있을 경우, 그걸 닫습니다.
        else if (Singleton<GameData>.Instance.isActiveItemPopup) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.GetComponent<GachaPopupManager>().itemPopup.GetComponent<ItemPopupManager>().onSelectClose();
        }

        // 새 Item 뽑기 팝업이 활성화 되어 있을 경우, 그걸 닫습니다.
        else if (Singleton<GameData>.Instance.isActiveGachaPopup) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GachaPopupUI.GetComponent<GachaPopupManager>().onSelectClose();
        }

        // 매치 판넬이 활성화 되어 있을 때,
        else if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchPanel
            .GetComponent<MatchPopup>().isActiveMatchPanel) {
            // 매치 티어 판넬이 활성화 되어 있는지 체크해서 판넬을 닫고
            if (Singleton<GameData>.Instance.isActiveMatchTierPopup) {
                // An open tier popup closes before the match panel itself.
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchPanel
                    .GetComponent<MatchPopup>().tierPopup.GetComponent<MatchTierPopup>().onClose();
            }
            // 아니면 매치 판넬을 닫습니다.
            else {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchPanel
                    .GetComponent<MatchPopup>().onExit();
            }
        }

        // PVP 매칭 중일 때,
        else if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel
            .GetComponent<PvpInfoPopup>().isActivePvpPanel) {
            // While a server call is in progress the key is swallowed rather than cancelling
            // matching mid-request.
            if (!GPGSManager.getInstance().isOnServerProcess) {
                // 매칭을 취소합니다.
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel
                    .GetComponent<PvpInfoPopup>().onExitMatching();
            }
        }

        // 젬 상점을 보여주는 중일 때,
        else if (Singleton<GameData>.Instance.isActiveGemShop) {
            // The shop stays open while its connect panel shows, so a purchase in progress is not
            // abandoned.
            if (!Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().isShowConnectPanel ) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().onSelectCloseButton();
            }
        }
        else if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.GetComponent<CoinShopManager>().isShowConfirmationPanel) {
            // The coin confirmation is checked before the coin shop flag, so a press first answers
            // "no" to the confirmation and only a second press closes the shop.
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.GetComponent<CoinShopManager>().onBuyCoinConfirmationNo();
        }
        // UI_COIN_SHOP 을 보여주는 중일 때,
        else if (Singleton<GameData>.Instance.isActiveCoinShop) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().CoinShopUI.SetActive(false);
            Singleton<GameData>.Instance.isActiveCoinShop = false;
        }

        // 미션 UI를 보여주는 중일 때,
        else if (Singleton<GameData>.Instance.isActiveMissionPopup) {
            // This reads the gem shop's connect panel, not a mission one, so the mission UI is
            // also held open while that panel shows.
            if (!Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().GemShopUI.GetComponent<GemShopManager>().isShowConnectPanel) {
                  Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().onSelectCloseButton();
            }
        }

        // revive popup을 보여주는 중일 때,
        else if (Singleton<GameData>.Instance.isActiveRevivePopup) {
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().revivePopupUI.GetComponent<RevivePopupManager>().onSelectCloseButton();
        }

        else if (Singleton<GameData>.Instance.isActiveLockPopup) {
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().UIPopupLockPanel.SetActive(false);
            Singleton<GameData>.Instance.isActiveLockPopup = false;
        }

        // UI_SHOP을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_SHOP) {
			// An open invite popup closes first; only a later press leaves the shop.
			if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().isOpenInvitePopup) {
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().invitePopup.GetComponent<InviteManager>().onExitInvite();
			}
			else {
				// 캐릭터 구매 버튼이 보이는 경우, 해당 버튼을 숨깁니다.
				if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().isActiveShopBuyButton) {
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().hideShopBuyButton();
				}
				// 캐릭터 구매 젬 버튼이 보이는 경우, 해당 버튼을 숨깁니다.
				if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().isActiveShopBuyGemButton) {
					Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().hideShopBuyGemButton();
				}

				// Setting ChangeUI together with UIScene is what triggers the screen switch; every
				// scene change here sets both.
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

				// 선택된 캐릭터도 보여줍니다.
				Singleton<GameData>.Instance.SelectCharacter = Singleton<UserData>.Instance.selectedCharID;
				GameData.CharacterAniInfo aniCharacter = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];

				// 스킨이 있다면 스킨 애니메이션으로 변경
				if (aniCharacter.skinList.Count > 0 && aniCharacter.selectedSkinIndex != 0) {
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>()
						.Player.GetComponent<PlayerMove>().anim.Play(aniCharacter.skinList[aniCharacter.selectedSkinIndex].aniName.aniIdle);
				}
				else {
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>()
						.Player.GetComponent<PlayerMove>().anim.Play(aniCharacter.aniName.aniIdle);
				}
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bSelect = true;
			}
        }


        // UI_CHAR_COLLECTION 을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_CHAR_COLLECTION) {
            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
        }

        // UI_PET_SHOP 을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_PET_SHOP) {

            // 펫 구매 버튼이 보이는 경우, 해당 버튼을 숨깁니다.
            if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().isActivePetBuyButton) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().hidePetBuyButton();
            }
            // 펫 젬 구매 버튼이 보이는 경우, 해당 버튼을 숨깁니다.
            if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().isActivePetGemBuyButton) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().hidePetGemBuyButton();
            }

            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

            // 선택된 펫도 보여줍니다.
            Singleton<GameData>.Instance.SelectPet = Singleton<UserData>.Instance.selectedPetID;
            // PET_EMPTY has no entry to animate, so the pet animation is only played for a real
            // pet.
            if (Singleton<GameData>.Instance.SelectPet != GameData.PET_ID.PET_EMPTY) {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>()
                    .Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle);
            }
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bSelect = true;
        }

        // UI_PET_COLLECTION 을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_PET_COLLECTION) {
            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;
        }

        // UI_MAP_SHOP 을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_MAP_SHOP) {
            // 맵 구매 버튼이 보이는 경우, 해당 버튼을 숨깁니다.
            if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MapShopUI.GetComponent<MapShopManager>().isActiveMapBuyButton) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MapShopUI.GetComponent<MapShopManager>().hideMapBuyButton();
            }

            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

            // 선택된 맵도 보여줍니다.
            Singleton<GameData>.Instance.SelectMap = Singleton<UserData>.Instance.selectedMapID;
            // The map shop is told the saved map again so the previewed map is undone.
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MapShopUI.GetComponent<MapShopManager>().selectedMap(Singleton<GameData>.Instance.SelectMap);
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bSelect = true;
        }

        // UI_SELECT_MODE 을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_SELECT_MODE) {
            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;

            // 게임 모드도 복구해줍니다.
            Singleton<GameData>.Instance.SelectMode = Singleton<UserData>.Instance.selectedModeID;
            // Leaving mode select restores the saved mode and restarts the background music.
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().playBGM();
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bSelect = true;
        }

        // 게임 중일 때
        else if (eUIScene == GameData.UI_SCENE.UI_GAMEING) {
            // 실시간 게임 중에는 앱을 정상 종료되게 합니다.
            if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.REALTIME) {
                // In realtime mode the key is ignored here, so the game does not pause.
                return;
            }
            // 죽은 상태가 아니여야 합니다.
            if (!Singleton<GameData>.Instance.Failed) {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onPauseButtonTouch();
            }
        }

        // UI_SETTING을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_SETTING) {

            // An open status popup closes before the settings screen exits.
            if (Singleton<GameData>.Instance.isActiveStatusPopup) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().SettingUI.GetComponent<SettingManager>().statusPopup.GetComponent<StatusPopupManager>().onSelectClose();
            }
            else {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onExitButtonTouch();
            }
        }

        // UI_PAUSE을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_PAUSE) {
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onResumeButtonTouch();
        }

        // UI_START을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_START) {
            // If the exit promotion flag is false, the exit promotion screen always shows.
            // Otherwise a loaded interstitial ad takes its place.
            if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.IS_SHOW_EXIT_PROMOTION]) {
                Singleton<GameData>.Instance.ChangeUI = true;
                Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PROMOTION_EXIT;
            }
            else {
                if (Singleton<UserData>.Instance.isLoadInterstitial) {
                    // TNK Interstitial 광고
                    TnkAd.Plugin.Instance.showInterstitialAd("infinitestairs_close");
                }
                else {
                    // TNK Promotion
                    Singleton<GameData>.Instance.ChangeUI = true;
                    Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PROMOTION_EXIT;
                }
            }
        }

        // UI_EXIT을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_EXIT) {
            Singleton<GameData>.Instance.ChangeUI = true;
            Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
        }

        // UI_OVER을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_OVER) {
            // A scale of 1 or more marks the unlock-character popup as fully open. A popup still
            // growing in does not count, so the press falls through to the other checks.
            if (Popup.transform.localScale.x >= 1f) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().onCloseUnlockCharacterPopup();
            }
            else if (Singleton<GameData>.Instance.isActiveUnlockPopup) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().onCloseUnlockPopup();
            }
            // 리뷰 팝업이 활성화 되어 있을 때는, onReviewNoTouch 로 직접적인 remind 하지 않기를 선택합니다.
            else if (Singleton<GameData>.Instance.isActiveReviewPopup) {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onReviewNoTouch();
            }
            // 리워드 팝업이 활성화 되어있을 때는, onRewardNoTouch 으로 직접적인 remind 하지 않기를 선택합니다.
            else if (Singleton<GameData>.Instance.isActiveRewardPopup) {
                Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onRewardNoTouch();
            }

            // 그 외 상황 일 때 (h5Alert 포함)
            else if (Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().OverUI.GetComponent<ResultPopupManager>().isShowButtom) {
                Singleton<GameData>.Instance.ChangeUI = true;
                Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
            }
        }

        // UI_OVER_REALTIME을 보여주는 중일 때,
        else if (eUIScene == GameData.UI_SCENE.UI_OVER_REALTIME) {
            if (Popup.transform.localScale.x >= 1f) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().onCloseUnlockCharacterPopup();
            }
            else if (Singleton<GameData>.Instance.isActiveUnlockPopup) {
                Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().onCloseUnlockPopup();
            }
        }
    }

	void Update () {

        // Unity reports the Android back key as Escape.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            _pressBackButton();
        }
    }
}
