/*
 * Closing the arcade reward popup clears its active flag, then hides and destroys the popup.
 */
using System;
using AssemblyCSharp;
using UnityEngine;

public class RewardPopupManager : MonoBehaviour {
    public void onSelectCloseButton() {
        Singleton<GameData>.Instance.isActiveArcadeRewardPopup = false;
        gameObject.SetActive(false);
        UnityEngine.Object.Destroy(gameObject);
    }
}
