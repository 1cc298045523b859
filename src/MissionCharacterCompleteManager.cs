using UnityEngine;

/// <summary>
/// 완료한 캐릭터 미션 한 칸: 받은 캐릭터의 아이콘과 이름을 보여줍니다.
/// </summary>
public class MissionCharacterCompleteManager : MonoBehaviour {

	public UISprite iconSprite;
	public UILabel nameLabel;

	public void updateCharacterIcon(GameData.CHAR_ID charID)
	{
		iconSprite.spriteName = Singleton<GameData>.Instance.CharacterPath[charID].aniName.iconName;
		nameLabel.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
	}
}
