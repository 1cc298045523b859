/*
 * Fills one daily mission row from a DailyMissionData record. It sets the character icon, the
 * target count and the mission type text. It also shows either a progress gauge or the completion
 * markers. The row remembers that it was filled and which character it belongs to, and its getters
 * expose both.
 */
using UnityEngine;

public class DailyMissionCellManager : MonoBehaviour {

    public UISprite iconSprite;
    public GameObject completeText;
    public GameObject completeBar;
    public UISprite conditionSprite;
    public UILabel conditionLabel;
    public UISprite gaugeBar;
    public UILabel gaugeLabel;

    private bool _isActiveMission;
    private GameData.CHAR_ID _charID;

	// Use this for initialization
	void Start () {
	
	}

    public void initDailyMission(UserData.DailyMissionData dailyMissionData) {
        _isActiveMission = true;
        completeText.SetActive(false);
        completeBar.SetActive(false);

        // 데이터 할당
        GameData.DAILY_MISSION_TYPE missionType = dailyMissionData.type;
        int missionCount = dailyMissionData.count;
        int missionMaxCount = dailyMissionData.maxCount;
        _charID = dailyMissionData.charID;

        iconSprite.spriteName = Singleton<GameData>.Instance.CharacterPath[dailyMissionData.charID].aniName.iconName;

        // A count at or above the maximum counts as complete. In this branch the gauge label is
        // hidden and fillAmount is not touched. A maxCount of 0 with a non-negative count lands
        // here, so the division below does not run.
        if (missionCount >= missionMaxCount) {
            completeText.SetActive(true);
            completeBar.SetActive(true);
            gaugeLabel.enabled = false;
        }
        else {
            // Float casts keep the ratio fractional. For example, 3 of 10 gives 0.3 and the label
            // "3/10"; integer division would give 0.
            gaugeBar.fillAmount = (float)missionCount / (float)missionMaxCount;
            string gaugeLabelString = missionCount.ToString() + "/" + missionMaxCount.ToString();
            gaugeLabel.text = gaugeLabelString;
        }
        // The condition label shows the target count, whether or not the mission is complete.
        conditionLabel.text = missionMaxCount.ToString();

        // MissionType 에 따른 Text
        if (missionType == GameData.DAILY_MISSION_TYPE.TOTAL) {
            conditionSprite.spriteName = "ui_mission_text_total";
        }
        else if (missionType == GameData.DAILY_MISSION_TYPE.BEST) {
            conditionSprite.spriteName = "ui_mission_text_best";
        }   
    }

    public bool getIsActiveMission() {
        return this._isActiveMission;
    }

    public GameData.CHAR_ID getCharacterID() {
        return this._charID;
    }
}
