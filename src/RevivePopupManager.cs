/*
 * Shows a continue or retry popup when a run ends, and handles its buttons. showRevivePopup stores
 * the mode and analytics section, then sets the popup up in one of two ways. NORMAL and BATTLE get
 * a gem-priced revive, and RELAY gets a coin-priced retry. It fills the labels from the shared
 * UserData and GameData singletons and may start an ad-availability check. showReviveVideo and
 * hideReviveVideo read the stored mode, so they must follow showRevivePopup. Each button path that
 * leaves the popup goes through _hidePopup, which clears the active flag and resets the open
 * animation.
 */
using AssemblyCSharp;
using UnityEngine;

public class RevivePopupManager : MonoBehaviour {
    public enum REVIVE_TYPE {
        NORMAL,
        RELAY,
        BATTLE
    }

    public GameObject titleText;
    public UILabel bestLabel;
    public UILabel scoreLabel;
    public UILabel gemLabel;
    public UILabel coinLabel;
    public GameObject gemBg;
    public GameObject coinBg;
    public UISprite scoreText;
    public GameObject coinButton;
    public UILabel coinButtonLabel;
    public GameObject gemButton;
    public GameObject videoButton;
    public GameObject popup;
    public GameObject scorePanel;
    private REVIVE_TYPE _reviveType;
    private GameData.ANALYTICS_REVIVE_SECTION _section;

    private void Start() {
    }

    /// <summary>
    /// The default of 0 is NORMAL.
    /// </summary>
    public void showRevivePopup(GameData.ANALYTICS_REVIVE_SECTION section, REVIVE_TYPE reviveType = 0) {
        Singleton<GameData>.Instance.isActiveRevivePopup = true;
        _reviveType = reviveType;
        _section = section;
        // The panel is turned back on at every call because the BATTLE branch hides it. Without
        // this, a NORMAL popup shown after a BATTLE one would have no score area.
        scorePanel.SetActive(true);

        if (reviveType == REVIVE_TYPE.NORMAL || reviveType == REVIVE_TYPE.BATTLE) {
            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
                titleText.GetComponent<UISprite>().spriteName = "ui_revive_continue_ko";
            } else {
                titleText.GetComponent<UISprite>().spriteName = "ui_revive_continue_en";
            }

            gemBg.SetActive(true);
            coinBg.SetActive(false);
            coinButton.SetActive(false);
            gemButton.SetActive(true);
            scoreText.spriteName = "ui_revive_score_text";
            gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();

            // BATTLE keeps the gem layout but hides the score panel, so bestLabel and scoreLabel
            // keep their old text.
            if (reviveType == REVIVE_TYPE.BATTLE) {
                scorePanel.SetActive(false);
            } else {
                bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
                scoreLabel.text = Singleton<GameData>.Instance.StaircaseCount.ToString();
            }

            // In the mediation branch this method leaves the video button in whatever state it
            // already had. The plugin is only asked whether a video is loaded, with loadVideoType
            // marking the request as a revive.
            if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION) {
                Singleton<GameData>.Instance.loadVideoType = GameData.VIDEO_TYPE.revive;
                AndroidPluginManager.GetInstance().AndroidGetIsLoadedVideoAd();
            } else {
                if (Singleton<UserData>.Instance.getIsReadyUnityAds()) {
                    showReviveVideo();
                } else {
                    hideReviveVideo();
                }
            }
        } else {
            if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
                titleText.GetComponent<UISprite>().spriteName = "ui_revive_retry_ko";
            } else {
                titleText.GetComponent<UISprite>().spriteName = "ui_revive_retry_en";
            }

            // The video button starts hidden here. This relies on _reviveType already being set
            // above, so that the coin button, not the gem button, gets centred.
            hideReviveVideo();
            gemBg.SetActive(false);
            coinBg.SetActive(true);
            coinButton.SetActive(true);
            gemButton.SetActive(false);
            scoreText.spriteName = "ui_revive_level_text";
            coinLabel.text = Singleton<UserData>.Instance.coinCount.ToString();
            bestLabel.text = Singleton<UserData>.Instance.relayBest.ToString();
            scoreLabel.text = Singleton<GameData>.Instance.relayModeCount.ToString();
            // The ad check runs only while the counter is below 5. Starting from 0 after a close,
            // showings one to five see 0 through 4 and query for an ad. The sixth sees 5 and skips
            // the query, so the video button stays hidden.
            if (Singleton<GameData>.Instance.useRechallengeCount < 5) {
                if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION) {
                    Singleton<GameData>.Instance.loadVideoType = GameData.VIDEO_TYPE.rechallenge;
                    AndroidPluginManager.GetInstance().AndroidGetIsLoadedVideoAd();
                } else {
                    Singleton<GameData>.Instance.isShowAdColonyRechallenge = true;
                    AndroidPluginManager.GetInstance().AndroidIsLoadAdColony();
                }
            }
            // This increments even when the ad check is skipped. Only onSelectCloseButton here
            // puts it back to 0.
            Singleton<GameData>.Instance.useRechallengeCount++;
        }

        gameObject.SetActive(true);
        // This grows from the zero scale that _hidePopup leaves, because _hidePopup also resets
        // the tween.
        popup.GetComponent<TweenScale>().PlayForward();
    }

    /// <summary>
    /// Turns the video button on and shifts whichever purchase button the mode uses to x -120, so
    /// the two sit side by side.
    /// </summary>
    public void showReviveVideo() {
        if (_reviveType == REVIVE_TYPE.NORMAL || _reviveType == REVIVE_TYPE.BATTLE) {
            videoButton.SetActive(true);
            gemButton.transform.localPosition = new Vector3(-120f, -350f, 0f);
        } else {
            videoButton.SetActive(true);
            coinButton.transform.localPosition = new Vector3(-120f, -350f, 0f);
        }
    }

    /// <summary>
    /// Turns the video button off and puts the purchase button back at the centre, x 0, at the same
    /// height as in showReviveVideo.
    /// </summary>
    public void hideReviveVideo() {
        if (_reviveType == REVIVE_TYPE.NORMAL || _reviveType == REVIVE_TYPE.BATTLE) {
            videoButton.SetActive(false);
            gemButton.transform.localPosition = new Vector3(0f, -350f, 0f);
        } else {
            videoButton.SetActive(false);
            coinButton.transform.localPosition = new Vector3(0f, -350f, 0f);
        }
    }

    /// <summary>
    /// Giving up clears both rechallenge counters and shows the result popup. It stores a
    /// minTimeRevive of 120, where the gem and video paths store 60.
    /// </summary>
    public void onSelectCloseButton() {
        Singleton<UserData>.Instance.rechallengeCount = 0;
        Singleton<GameData>.Instance.useRechallengeCount = 0;
        Singleton<GameData>.Instance.showResultPopup();
        _hidePopup();
        Singleton<GameData>.Instance.startTimeRevive = Time.time;
        Singleton<GameData>.Instance.minTimeRevive = 120f;
    }

    private void _hidePopup() {
        Singleton<GameData>.Instance.isActiveRevivePopup = false;
        popup.GetComponent<TweenScale>().ResetToBeginning();
        popup.transform.localScale = new Vector3(0f, 0f, 1f);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The callback refreshes gemLabel when the shop closes, so a purchase shows up in the popup.
    /// </summary>
    public void onSelectGemShop() {
        Singleton<GameData>.Instance.showGemShop(_onCloseGemShop);
    }

    public void onSelectCoinShop() {
        Singleton<GameData>.Instance.showCoinShop(_onCloseCoinShop);
    }

    private void _onCloseCoinShop() {
        coinLabel.text = Singleton<UserData>.Instance.coinCount.ToString();
    }

    private void _onCloseGemShop() {
        gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
    }

    public void onSelectUseGem() {
        // The comparison is inclusive. For example, with 5 gems and a REVIVE_GEM of 5 the revive
        // goes ahead and leaves 0.
        if (Singleton<UserData>.Instance.gemCount >= Singleton<GameData>.Instance.REVIVE_GEM) {
            AnalyticsEventManager.getInstance().sendRevive(_section, GameData.ANALYTICS_REVIVE_TYPE.USE_GEM);
            // The gems are deducted first, then saved through updateGemCount, then the HUD is
            // refreshed. The popup is hidden before the character is revived.
            Singleton<UserData>.Instance.gemCount -= Singleton<GameData>.Instance.REVIVE_GEM;
            Singleton<UserData>.Instance.updateGemCount();
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
            _hidePopup();
            Singleton<GameData>.Instance.startTimeRevive = Time.time;
            Singleton<GameData>.Instance.minTimeRevive = 60f;
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().reviveCharacter();
        } else {
            // Unlike onSelectGemShop, this call passes no close callback, so gemLabel is not
            // refreshed through it.
            Singleton<GameData>.Instance.showGemShop();
        }
    }

    public void onSelectUseCoin() {
        if (Singleton<UserData>.Instance.coinCount >= Singleton<GameData>.Instance.REVIVE_COIN) {
            AnalyticsEventManager.getInstance().sendRevive(_section, GameData.ANALYTICS_REVIVE_TYPE.USE_COIN);
            Singleton<UserData>.Instance.coinCount -= Singleton<GameData>.Instance.REVIVE_COIN;
            Singleton<UserData>.Instance.updateCoinCount();
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
            _hidePopup();
            // Only the coin path counts a paid rechallenge, and it reports it with true. The video
            // path reports with false. This path sets no revive timing.
            Singleton<UserData>.Instance.rechallengeCount++;
            AnalyticsEventManager.getInstance().sendRechallenge(Singleton<UserData>.Instance.rechallengeCount, true);
            Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().reviveCharacter();
        } else {
            // This passes no close callback, so coinLabel is not refreshed through it.
            Singleton<GameData>.Instance.showCoinShop();
        }
    }

    public void onSelectShowVideo() {
        Singleton<UserData>.Instance.rechallengeCount++;
        AnalyticsEventManager.getInstance().sendRechallenge(Singleton<UserData>.Instance.rechallengeCount, false);
        // 분석 데이터 (비디오 광고)
        if (_reviveType == REVIVE_TYPE.NORMAL || _reviveType == REVIVE_TYPE.BATTLE) {
            AnalyticsEventManager.getInstance().sendShowVideoAd(GameData.VIDEO_TYPE.revive);
        } else {
            AnalyticsEventManager.getInstance().sendShowVideoAd(GameData.VIDEO_TYPE.rechallenge);
        }

        // This defaults to revive and is overwritten with rechallenge in the RELAY branch below.
        Singleton<GameData>.Instance.videoType = GameData.VIDEO_TYPE.revive;
        // The popup is hidden before the ad is requested, so it is already closed while the ad
        // plays.
        _hidePopup();
        Singleton<GameData>.Instance.startTimeRevive = Time.time;
        Singleton<GameData>.Instance.minTimeRevive = 60f;
        
        if (_reviveType == REVIVE_TYPE.NORMAL || _reviveType == REVIVE_TYPE.BATTLE) {
            Singleton<UserData>.Instance.showUnityAds();
        } else {
            Singleton<GameData>.Instance.videoType = GameData.VIDEO_TYPE.rechallenge;
            if (Singleton<GameData>.Instance.IS_USE_REWARDED_MEDIATION) {
                Singleton<UserData>.Instance.showUnityAds();
            } else {
                // Only RELAY without mediation goes through the AdColony plugin. Every other case
                // calls showUnityAds.
                AndroidPluginManager.GetInstance().AndroidShowAdColony();
            }
        }
    }
}
