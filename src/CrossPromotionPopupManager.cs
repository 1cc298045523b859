/*
 * Opens a cross-promotion popup. Opening sends an analytics event, raises the shared
 * isActivePromotionPopup flag and starts a roughly one-second coroutine. Until that coroutine
 * finishes, onClose does nothing. BackKeyMgr routes the back key to onClose while the flag is set.
 * The play button sends a download event and opens a store page.
 */
using UnityEngine;
using System.Collections;

public class CrossPromotionPopupManager : MonoBehaviour {

    public UISprite mainSprite;
    public UILabel descriptionLabel;

    private bool _isOpen = false;

    public void showPromotionPopup() {
        AnalyticsEventManager.getInstance().sendPromotion(GameData.ANALYTICS_PROMOTION.main_open);

        Singleton<GameData>.Instance.isActivePromotionPopup = true;
        StartCoroutine("openCrossPromotionPopup");
    }

    IEnumerator openCrossPromotionPopup() {
        float nowTime = 0f;
        while (true) {
            // The time check comes before accumulation, so completion happens on the first
            // iteration at or above one second.
            if (nowTime >= 1f) {
                this._completeOpenCrossPromotionPopup();
                break;
            }
            else {
                nowTime += Time.deltaTime;
            }
            yield return new WaitForFixedUpdate();
        }
    }

    private void _completeOpenCrossPromotionPopup() {
        this._isOpen = true;
    }

    public void onSelectPlayButton() {
        AnalyticsEventManager.getInstance().sendPromotion(GameData.ANALYTICS_PROMOTION.main_download);

        AndroidPluginManager.GetInstance().AndroidPluginMoveReviewPage("com.pelrobex.InfiniteTrain");
    }

    public void onClose() {
        // Early close requests, including the back key, are dropped rather than queued. The flag
        // stays set until a later call succeeds.
        if (!this._isOpen) {
            return;
        }
        Singleton<GameData>.Instance.isActivePromotionPopup = false;
        Destroy(this.gameObject);
    }
}
