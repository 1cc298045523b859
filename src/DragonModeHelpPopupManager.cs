/*
 * Shows dragon-mode help: on Start it picks the Korean or English title sprite and description by
 * the current language, and onClose destroys the popup.
 */
using UnityEngine;

public class DragonModeHelpPopupManager : MonoBehaviour
{
	public GameObject title;
	public UILabel description;

	// Use this for initialization
	void Start ()
	{
		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
			title.GetComponent<UISprite>().spriteName = "ui_dradonmode_popup_text_ko";
			
			description.text = "특수효과 능력을 지닌\n드래곤 캐릭터 획득.";
			
		}else{
			title.GetComponent<UISprite>().spriteName = "ui_dradonmode_popup_text_en";
			description.text = "Get dragon character with\nspecial effects ability.";
		}
	}
	
	public void onClose(){
		Destroy(this.gameObject);
	}
}
