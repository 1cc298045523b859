/*
 * Animates an up or turn button by changing its NGUI sprite through a list of names that
 * initButton builds from the selected character and skin. Update holds a timer at its maximum
 * while the button is touched and counts it down to 0 after release. _runButtonAnimation then
 * shows the frame whose start time the timer has reached. touchButtonAnimation and
 * releaseButtonAnimation switch between holding and counting down.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonAnimationManager : MonoBehaviour {

	public enum ButtonType
	{
		UP,
		TURN
	}

	float _buttonAniTime;
	public ButtonType buttonType;
	bool _isTouchButton = false;
	float _aniTime;
	float _maxAniTime;

	/// <summary>
	/// Frame sprite names: index 0 is shown at rest and the last one while touched, each frame
	/// covering 0.05 seconds of the timer.
	/// </summary>
	List<string> _aniList = new List<string>();

	// Use this for initialization
	void Start () {
		initButton();
	}

	// set Button atlas
	public void setButtonAtlas(GameData.CHAR_ID charID)
	{
		// update aniName
		string aniName = Singleton<GameData>.Instance.getSpecialButtonAtlasName(charID);
		
		GetComponent<UISprite>().atlas = Resources.Load(aniName, typeof(UIAtlas)) as UIAtlas;
	}

	// init ButtonAnimation
	public void initButton()
	{
		_aniList.Clear();
		_buttonAniTime = 0f;
		_isTouchButton = false;

		string specialName = string.Empty;
		GameData.CharacterAniInfo aniInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
		string charName = aniInfo.name;
		int skinIndex = aniInfo.selectedSkinIndex;

		// if skin is Used, aniName is outside object for button
		if(skinIndex != 0)
			charName = aniInfo.skinList[skinIndex].aniName.charName;

		GameData.CHAR_SPECIAL_TYPE specialType = aniInfo.specialType;

		// swab on/ off
		if(Singleton<UserData>.Instance.bSwap == true) 
		{
			// With swap on, special characters get the opposite button's art: the turn button uses
			// the _up set and the up button the _turn set.
			if(specialType == GameData.CHAR_SPECIAL_TYPE.BUTTON || 
			   specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM || 
			   specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT) 
			{
				if(buttonType == ButtonType.TURN) 
					specialName = "ui_button_" + charName + "_up";
				else if(buttonType == ButtonType.UP) 
					specialName = "ui_button_" + charName + "_turn";
			}

			// Characters without a special button type get a single fixed frame, so the sprite
			// never changes.
			if(specialName == string.Empty) 
			{
				if(buttonType == ButtonType.TURN)
					_aniList.Add("ui_button_turn");
				else
					_aniList.Add("ui_button_up");
			}
			else 
			{			
				_aniList.Add(specialName + "_01"); // 버튼 눌림 X
				_aniList.Add(specialName + "_04"); // 버튼을 누를 때
				_aniList.Add(specialName + "_03"); // 버튼 안에 마우스가 오지 않으면
				_aniList.Add(specialName + "_02"); // 버튼 누른 이후 ani
			}
		}
		else 
		{
			if(specialType == GameData.CHAR_SPECIAL_TYPE.BUTTON || 
			   specialType == GameData.CHAR_SPECIAL_TYPE.TRANSFORM || 
			   specialType == GameData.CHAR_SPECIAL_TYPE.FULLEFFECT) 
			{
				if(buttonType == ButtonType.TURN) 
					specialName = "ui_button_" + charName + "_turn";
				else if(buttonType == ButtonType.UP) 
					specialName = "ui_button_" + charName + "_up";
			}

			if(specialName == string.Empty) 
			{
				if(buttonType == ButtonType.TURN)
					_aniList.Add("ui_button_turn");
				else
					_aniList.Add("ui_button_up");
			}
			else 
			{			
				_aniList.Add(specialName + "_01"); // 버튼 눌림 X
				_aniList.Add(specialName + "_04"); // 버튼을 누를 때
				_aniList.Add(specialName + "_03"); // 버튼 안에 마우스가 오지 않으면
				_aniList.Add(specialName + "_02"); // 버튼 누른 이후 ani
			}
		}
		
		_aniTime = 0.05f;

		// Example: four special frames give 0.2 seconds; a single default frame gives 0.05.
		_maxAniTime = _aniList.Count * _aniTime;
	}

	// Update is called once per frame
	void Update () {

		// animation
		if(_isTouchButton == true)
		{
			_buttonAniTime = _maxAniTime;
		}
		else
		{
			_buttonAniTime -= Time.deltaTime;
			if(_buttonAniTime <= 0f) _buttonAniTime = 0f;
		}
		
		_runButtonAnimation();
	}

	void _runButtonAnimation()
	{
		// Scans from the last frame down and picks the first one whose start, i * 0.05, the timer
		// has reached. With four frames, 0.13 seconds left after release gives index 2, the _03
		// sprite; 0.2 while touched gives index 3, the _02 sprite. The sprite is only assigned
		// when it changes.
		for(int i = _aniList.Count - 1; i >= 0; i--) 
		{
			if(_buttonAniTime >= i * _aniTime) 
			{
				if(GetComponent<UISprite>().spriteName != _aniList[i])
					GetComponent<UISprite>().spriteName = _aniList[i];
				break;
			}
		}
	}

	public void touchButtonAnimation()
	{
		_isTouchButton = true;
	}
	
	public void releaseButtonAnimation()
	{
		_isTouchButton = false;
	}
}
