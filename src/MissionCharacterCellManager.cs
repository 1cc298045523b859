/*
 * Shows one character mission. The gauge clamps progress at the goal, and the complete button
 * appears once the goal is reached. Completing the mission saves it as done and unlocks the
 * character. The owner supplies two callbacks at init: one jumps to that character in the shop,
 * and the other redraws the list afterwards.
 */
using UnityEngine;

/// <summary>
/// 캐릭터 미션 한 칸: 미션을 채우면 그 캐릭터를 받습니다. 아이콘을 누르면 상점의 그 캐릭터로 갑니다.
/// </summary>
public class MissionCharacterCellManager : MonoBehaviour {

	public UISprite iconSprite;
	public UILabel nameLabel;
	public UISprite conditionSprite;
	public UILabel conditionLabel;
	public UISprite gaugeBar;
	public UILabel gaugeLabel;
	public UISprite rewardSprite;
	public GameObject completeButton;

	private GameData.CHAR_ID _charID;
	private UserData.CharacterMissionData _data;
	private System.Action<GameData.CHAR_ID> _moveCharacterShop;
	private System.Action _updateCell;

	public void initMissionCharacterCell(GameData.CHAR_ID charID, UserData.CharacterMissionData data, System.Action<GameData.CHAR_ID> moveCharacterShop, System.Action updateCell)
	{
		_charID = charID;
		_data = data;
		_moveCharacterShop = moveCharacterShop;
		_updateCell = updateCell;

		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[charID];
		// The icon shows the off variant while the character is still locked.
		iconSprite.spriteName = Singleton<GameData>.Instance.getIsUnlockCharacter(charID) ? charInfo.aniName.iconName : charInfo.aniName.iconNameOff;
		nameLabel.text = charInfo.skinList[0].aniName.getNameText();
		conditionSprite.spriteName = "ui_character_mission_" + data.characterMissionType.ToString().ToLower();
		conditionLabel.text = data.condition.ToString();

		// Example: nowCount 7 with achieveCount 5 shows 5/5 and a full gauge.
		int nowCount = System.Math.Min(data.nowCount, data.achieveCount);
		gaugeBar.fillAmount = (float)nowCount / (float)data.achieveCount;
		gaugeLabel.text = nowCount.ToString() + "/" + data.achieveCount.ToString();
		// 보상은 캐릭터이고, 보상 종류는 그 캐릭터를 사는 돈(코인/보석)을 대신한다는 표시입니다.
		rewardSprite.spriteName = (data.characterMissionReward == GameData.CHARACTER_MISSION_REWARD.GEM) ? "ui_icon_gem" : "ui_icon_coin";
		completeButton.SetActive(data.nowCount >= data.achieveCount);
	}

	public void onSelectCharacter()
	{
		_moveCharacterShop(_charID);
	}

	/// <summary>
	/// 목표를 채운 미션만 완료로 저장하고 캐릭터를 해금한 뒤 목록을 다시 그립니다.
	/// </summary>
	public void onSelectComplete()
	{
		// Skips missions already marked complete as well as those still below their goal.
		if(_data.isComplete || _data.nowCount < _data.achieveCount)
			return;

		Singleton<UserData>.Instance.setCharacterMissionDataIsComplete(_charID, true);
		Singleton<UserData>.Instance.updateCharacterMissionDataList();
		Singleton<UserData>.Instance.updateCharUnlock(_charID);
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().playBuySound();
		// The owner's callback redraws the cells so this mission shows its new state.
		_updateCell();
	}
}
