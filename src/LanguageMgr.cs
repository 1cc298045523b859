using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 언어 관리. 기기 언어 코드로 LANGUAGE_TYPE 을 정하고, 언어별 글자 그림(스프라이트) 이름과
/// 문구를 돌려줍니다. 문구는 모든 언어에 같은 영어 문구를 씁니다. 캐릭터, 펫, 아이템 이름은
/// GameData 의 12칸 이름 목록에서 getLanguageIndex 로 고릅니다.
/// </summary>
public class LanguageMgr : Singleton<LanguageMgr> {

	/// <summary>
	/// 숫자로 저장되므로 (SAVE_DATA.LANGUAGE) 순서를 바꾸지 않습니다.
	/// </summary>
	public enum LANGUAGE_TYPE {
		LANGUAGE_KOREAN,
		LANGUAGE_JAPANESE,
		LANGUAGE_CHINESE_SCH,		// 간체
		LANGUAGE_CHINESE_TCH,		// 번체
		LANGUAGE_ENGLISH,
		LANGUAGE_FRENCH,
		LANGUAGE_ITALIAN,
		LANGUAGE_RUSSIAN,
		LANGUAGE_GERMAN,
		LANGUAGE_SPANISH,
		LANGUAGE_PORTUGAL,
	}

	public class LanguageTextInfo {
		public string strITunesText;
		public string strFaceBookText;
	}

	// 기기 언어 코드 (LANGUAGE_TYPE 순서)
	static readonly string[] _deviceCodes = { "ko", "ja", "zh", "zh", "en", "fr", "it", "ru", "de", "es", "pt" };
	// 글자 그림 이름의 끝 (LANGUAGE_TYPE 순서). 한중일 말고는 영어 그림을 씁니다.
	static readonly string[] _spriteCodes = { "ko", "ja", "sch", "tch", "en", "en", "en", "en", "en", "en", "en" };

	static readonly string[] _modeNames = { "Infinite", "Time Attack", "Wave", "Stop Thief", "Megavolt", "Hard", "Relay", "Dragon", "Stage", "PvP" };

	static readonly string[] _tips = {
		"Tap UP to climb a stair and TURN to change direction first.",
		"Climb quickly: the gauge drains and the run ends when it is empty.",
		"Collect the letters B, O, N, U and S to enter the bonus stage.",
		"An elevator carries you up many stairs at once.",
		"The golden pig pet doubles the coins you pick up.",
		"Pets grow with every stair you climb together.",
		"Reach 400 stairs in one run to open Hard mode.",
		"A total score of 5000 opens the other game modes.",
		"Own 50 characters to open Dragon mode.",
		"In Time Attack, climb 200 stairs as fast as you can.",
		"In Wave mode, stay ahead of the rising wave.",
		"In Stop Thief, catch up with the thief.",
		"In Megavolt, mind the warning before the lightning strikes.",
		"Daily missions give a reward every day.",
		"Weekly missions give special characters.",
		"Some characters are rewards for attending day after day.",
		"You can swap the UP and TURN buttons in the settings.",
	};

	LANGUAGE_TYPE _languageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH;

	public Dictionary<LANGUAGE_TYPE, LanguageTextInfo> g_mapLanguageText = new Dictionary<LANGUAGE_TYPE, LanguageTextInfo>();

	// 공유할 때 함께 보내는 그림 번호
	public int ShareImageNumber;

	public LANGUAGE_TYPE LanguageType {
		get { return _languageType; }
	}

	/// <summary>
	/// 기기 언어 코드 ("ko", "ja", "zh-TW", "en" ...) 로 언어를 정합니다. 모르는 언어는 영어.
	/// 중국어는 대만, 홍콩, 마카오, Hant 이면 번체, 아니면 간체입니다.
	/// </summary>
	public void AppLanguageType(string code) {
		string lang = code.ToLower();
		_languageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH;
		if (lang.StartsWith("zh")) {
			bool isTraditional = lang.Contains("tw") || lang.Contains("hk") || lang.Contains("mo") || lang.Contains("hant");
			_languageType = isTraditional ? LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH : LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH;
			return;
		}
		int index = Array.IndexOf(_deviceCodes, lang.Length > 2 ? lang.Substring(0, 2) : lang);
		if (index >= 0) {
			_languageType = (LANGUAGE_TYPE)index;
		}
	}

	/// <summary>
	/// 공유 문구를 언어마다 채웁니다.
	/// </summary>
	public void LanguageText() {
		g_mapLanguageText.Clear();
		foreach (LANGUAGE_TYPE type in Enum.GetValues(typeof(LANGUAGE_TYPE))) {
			LanguageTextInfo info = new LanguageTextInfo();
			info.strITunesText = "Download it free";
			info.strFaceBookText = "How high can you climb?";
			g_mapLanguageText[type] = info;
		}
	}

	/// <summary>
	/// GameData 이름 목록의 칸: 0 한국어, 1 일본어, 2 간체, 3 번체, 4 영어, 5 영어(같은 글),
	/// 6 프랑스어, 7 이탈리아어, 8 러시아어, 9 독일어, 10 스페인어, 11 포르투갈어.
	/// 5번 칸은 쓰지 않으므로 프랑스어부터는 한 칸씩 밀립니다.
	/// </summary>
	public int getLanguageIndex() {
		int index = (int)_languageType;
		return index < (int)LANGUAGE_TYPE.LANGUAGE_FRENCH ? index : index + 1;
	}

	public string getLanguageCode() {
		return _spriteCodes[(int)_languageType];
	}

	// 글자 그림 이름
	public string LanguageMainTitleString(LANGUAGE_TYPE type) { return "ui_main_title_" + _spriteCodes[(int)type]; }
	public string LanguageExitText(LANGUAGE_TYPE type) { return "ui_exit_text_" + _spriteCodes[(int)type]; }
	public string LanguageTutorialStringLeft(LANGUAGE_TYPE type) { return "ui_tutorial_left_" + _spriteCodes[(int)type]; }
	public string LanguageTutorialStringRight(LANGUAGE_TYPE type) { return "ui_tutorial_right_" + _spriteCodes[(int)type]; }
	public string getReviewPopupButton(LANGUAGE_TYPE type) { return "ui_review_button_" + _spriteCodes[(int)type]; }
	public string getReviewPopupText(LANGUAGE_TYPE type) { return "ui_review_text_" + _spriteCodes[(int)type]; }
	public string LanguageLock() { return "ui_lock_text_" + getLanguageCode(); }

	// 문구
	public string getExitTitleText() { return "Quit"; }
	public string getExitDescriptionText() { return "Do you want to quit the game?"; }
	public string getRestorePopup() { return "A saved game was found for this account. Load it?"; }
	public string getRestoreImportantText() { return "Loading replaces the progress on this device."; }
	public string getTitle() { return "Share my record"; }
	public string GetShareMessage() { return "Climb the endless stairs with me!"; }
	public string GetFaceBookMessage(int kind, int score) { return "My record is " + score + ". Can you beat it?"; }
	public string getModeName(GameData.MODE_ID mode) { return _modeNames[(int)mode] + " Mode"; }
	public string getTipText(GameData.TIP_TYPE type) { return _tips[(int)type]; }
	public string getKiddingText(GameData.KIDDING_TYPE type) { return "Just kidding! No reward this time."; }

	public string getNextRewardText(GameData.NEXT_POPUP_REWARD reward, int count) {
		switch (reward) {
		case GameData.NEXT_POPUP_REWARD.COIN:			return "You got " + count + " coins!";
		case GameData.NEXT_POPUP_REWARD.GEM:			return "You got " + count + " gems!";
		case GameData.NEXT_POPUP_REWARD.COINx2:			return "Double coins for " + count + " minutes!";
		case GameData.NEXT_POPUP_REWARD.PETx2:			return "Double pet growth for " + count + " minutes!";
		case GameData.NEXT_POPUP_REWARD.BONUS:			return "You got all the BONUS letters!";
		case GameData.NEXT_POPUP_REWARD.WEEKLY_ITEM:	return "You got " + count + " weekly mission items!";
		case GameData.NEXT_POPUP_REWARD.ELEVATOR:		return "A free elevator for your next run!";
		}
		return string.Empty;
	}
}
