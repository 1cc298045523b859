/*
 * Shows a small confirmation popup for ITEM or CHARACTER draws. showItemPopup sets the Korean text
 * and its position, toggles the warning, shows the popup and stores a callback. onYes runs that
 * callback then hides, and onNo only hides.
 */
using UnityEngine;
using System;

public class GachaItemPopupManager : MonoBehaviour
{
	public enum ITEM_POPUP_TYPE{
		ITEM,
		CHARACTER,
	}
	
	public UILabel titleLabel;
	public UILabel warningLabel;
	
	private Action _closeItemPopup;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void showItemPopup(ITEM_POPUP_TYPE type, Action closeItemPopup){
		if(type == ITEM_POPUP_TYPE.ITEM){
			titleLabel.text = "아이템 뽑기는 코인, 펫 경험치\n획득량을 증가시켜주는 아이템을\n획득할 수 있습니다.";
			titleLabel.transform.localPosition = new Vector3(0f, 17f, 0f);
			
			warningLabel.enabled = true;
		}else{
			titleLabel.text = "특수버튼 캐릭터 중 랜덤하게\n1종의 캐릭터가 나옵니다.";
			titleLabel.transform.localPosition = new Vector3(0f, 15f, 0f);
			
			warningLabel.enabled = false;
		}
		
		this.gameObject.SetActive(true);
		
		_closeItemPopup = closeItemPopup;
	}
	
	public void onYes(){
		
		// showItemPopup must run first, since the stored callback is invoked without a null check.
		_closeItemPopup();
		
		this.gameObject.SetActive(false);
	}
	
	public void onNo(){
		this.gameObject.SetActive(false);
	}
}
