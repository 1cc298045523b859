using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 레벨 미션 한 칸: 지금 레벨의 목표, 진행, 보상(보석)을 보여주고 보상을 받으면 다음 레벨로 올립니다.
/// </summary>
public class MissionCellManager : MonoBehaviour {

	public UILabel levelLabel;
	public UISprite conditionSprite;
	public UILabel conditionLabel;
	public UISprite gaugeBar;
	public UILabel gaugeLabel;
	public UILabel rewardLabel;
	public GameObject rewardButton;
	public GameObject completeText;

	private GameData.MISSION_TYPE _missionType;

	public void initMissionCell(GameData.MISSION_TYPE type)
	{
		_missionType = type;
		updateMissionCell();
	}

	/// <summary>
	/// 레벨이 표 길이에 닿으면 그 미션은 모두 끝난 것으로 보여줍니다.
	/// </summary>
	public void updateMissionCell()
	{
		UserData.MissionData missionData = Singleton<UserData>.Instance.getMissionData(_missionType);
		List<GameData.MissionInfo> infoList = Singleton<GameData>.Instance.MissionPath[_missionType];

		levelLabel.text = "Lv." + System.Math.Min(missionData.level + 1, infoList.Count).ToString();
		if(missionData.level >= infoList.Count)
		{
			completeText.SetActive(true);
			rewardButton.SetActive(false);
			gaugeBar.fillAmount = 1.0f;
			gaugeLabel.text = string.Empty;
			return;
		}

		GameData.MissionInfo info = infoList[missionData.level];
		int count = System.Math.Min(missionData.count, info.count);
		// 모드 미션은 그 레벨의 모드에 맞는 글자를 씁니다.
		string conditionName = (_missionType == GameData.MISSION_TYPE.MODE) ? info.modeID.ToString() : _missionType.ToString();
		conditionSprite.spriteName = "ui_mission_text_" + conditionName.ToLower();
		conditionLabel.text = info.condition.ToString();
		gaugeBar.fillAmount = (float)count / (float)info.count;
		gaugeLabel.text = count.ToString() + "/" + info.count.ToString();
		rewardLabel.text = info.rewardCount.ToString();
		completeText.SetActive(false);
		rewardButton.SetActive(missionData.count >= info.count);
	}

	/// <summary>
	/// 목표를 채운 경우에만 보석을 주고 레벨을 올립니다. 최고기록과 모드 미션은 레벨마다 횟수를 새로 세고,
	/// 누적과 PVP 승수는 누적 목표라서 이어서 셉니다.
	/// </summary>
	public void onSelectGetReward()
	{
		UserData.MissionData missionData = Singleton<UserData>.Instance.getMissionData(_missionType);
		List<GameData.MissionInfo> infoList = Singleton<GameData>.Instance.MissionPath[_missionType];
		if(missionData.level >= infoList.Count || missionData.count < infoList[missionData.level].count)
			return;

		Singleton<UserData>.Instance.gemCount += infoList[missionData.level].rewardCount;
		Singleton<UserData>.Instance.updateGemCount();
		int count = (_missionType == GameData.MISSION_TYPE.BEST || _missionType == GameData.MISSION_TYPE.MODE) ? 0 : missionData.count;
		Singleton<UserData>.Instance.updateMissionData(_missionType, missionData.level + 1, count);

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateGem();
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MissionUI.GetComponent<MissionManager>().updateMissionPopup(GameData.MAIN_MISSION_TYPE.LEVEL);
	}
}
