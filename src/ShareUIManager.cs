/*
 * Fills the share card with the current staircase count. It picks the title sprite named by a
 * language suffix, falling back to "en" for any language without its own.
 */
using UnityEngine;

public class ShareUIManager : MonoBehaviour {

	public UISprite modeBest;
	public UILabel score;
	public UISprite title;


	public void updateShareUI () 
	{
		score.text = Singleton<GameData> .Instance.StaircaseCount.ToString ();

		string titleName = "ui_share_title_";
		switch (Singleton<LanguageMgr>.Instance.LanguageType) {
		case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN:
			titleName += "ko";
			break;
		case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE:
			titleName += "ja";
			break;
		case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH:
			titleName += "sch";
			break;
		case LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH:
			titleName += "tch";
			break;
		default:
			titleName += "en";
			break;
		}
		title.spriteName = titleName;
	}
}
