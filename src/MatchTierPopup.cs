/*
 * Shows the player's PvP tier from their win count: the current tier icon, a gauge and label of
 * progress toward the next tier, and the next tier's icon. initMatchTier fills these when the
 * popup starts and sets a shared flag that onClose clears. Update keeps a scroll bar's position in
 * step with its progress value.
 */
using UnityEngine;

public class MatchTierPopup : MonoBehaviour {
	public UISprite tierGauge;
	public UISprite icon;
	public UISprite nextIcon;
	public UILabel gaugeLabel;
    public GameObject scrollBar;

    // Use this for initialization
    void Start () {
		initMatchTier();
    }

    void Update()
    {
        float s_y = -5;
        float b_y = -60f;
        float d_y = s_y - b_y;
        float val = scrollBar.GetComponent<UIProgressBar>().value;

        // The scroll bar's y moves linearly from -5 at value 0 to -60 at value 1; for example, 0.5
        // gives -5 - 55 * 0.5 = -32.5.
        scrollBar.transform.localPosition = new Vector3(52, s_y - (d_y * val), 0);
    }

    public void initMatchTier()
	{
        Singleton<GameData>.Instance.isActiveMatchTierPopup = true;

        int winCount = GPGSManager.getInstance().playerInfo.winCount;

        GameData.LevelInfo levelInfo = GPGSManager.getInstance().getPvpLevelInfo(winCount);
        string levelName = GPGSManager.getInstance().getPvpLevelName(winCount);

        icon.spriteName = levelName;

        int nextLevel = levelInfo.level + 1;
        int restCount = levelInfo.restCount;
        int maxCount = levelInfo.maxCount;

        string restString = restCount.ToString() + "/" + maxCount.ToString();

        gaugeLabel.text = restString;
        // For example, restCount 3 and maxCount 10 give the label "3/10" and a fill of 0.3.
        tierGauge.fillAmount = (float)restCount / (float)maxCount;

        print("NEXT LEVEL = " + nextLevel);
        // At the top tier there is no next level, so the next icon and the count label are hidden.
        if ( nextLevel > GPGSManager.MAX_PVP_LEVEL )
        {
            nextIcon. enabled = false;
            gaugeLabel.enabled = false;
        }
        else
        {
            nextIcon.spriteName = "ui_pvp_level" + nextLevel;
        }
    }

    public void onClose()
	{
		Singleton<GameData>.Instance.isActiveMatchTierPopup = false;
        gameObject.SetActive( false);
    }

}
