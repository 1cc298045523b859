using UnityEngine;

/// <summary>
/// 캐릭터별 이펙트 애니메이션 이름. isNewEffect 가 아닌 캐릭터(스킨 포함)는 스킨 이름이 아니라
/// 캐릭터 ID 이름으로 정해진 이펙트를 씁니다: CHAR_SWORDMAN -> "effect_swordman_turn",
/// "effect_swordman_move", "effect_swordman_speed".
/// </summary>
public class FileNameMgr {

	static FileNameMgr _instance;

	public static FileNameMgr getInstance() {
		if (_instance == null) {
			_instance = new FileNameMgr();
		}
		return _instance;
	}

	public string getCharTurnEffect(GameData.CHAR_ID charID) {
		return _getEffectName(charID, "turn");
	}

	public string getCharMoveEffect(GameData.CHAR_ID charID) {
		return _getEffectName(charID, "move");
	}

	public string getCharSppedEffect(GameData.CHAR_ID charID) {
		return _getEffectName(charID, "speed");
	}

	// "CHAR_" 를 뗀 ID 이름을 소문자로
	string _getEffectName(GameData.CHAR_ID charID, string kind) {
		return "effect_" + charID.ToString().Substring(5).ToLower() + "_" + kind;
	}
}
