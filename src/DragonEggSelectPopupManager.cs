/*
 * Runs a roulette-style popup that picks one dragon character. initSelectEgg stores a close
 * callback and fills up to four inspector cells from the user's dragon character list.
 * showWeeklyPopup then collects the characters that are not yet unlocked into an active list.
 * Update moves a highlight through the active cells; after onSelectStopButton it slows down, then
 * blinks the chosen cell. It then saves that choice, and closePopup runs the callback, clears the
 * global popup flag and destroys the object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DragonEggSelectPopupManager : MonoBehaviour
{
	public GameObject weeklyTitle;
	
	[Serializable]
	public class CharacterCell{
		public GameData.CHAR_ID charID;
		public GameObject cell;
		public GameObject character;
		public UILabel name;
		public GameObject select;
		
		public GameObject off;
		public GameObject complete;
		public bool isOn;
	}
	
	/// <summary>
	/// The layout code reads indices 0 to 3, so this list needs four entries.
	/// </summary>
	public List<CharacterCell> characterList = new List<CharacterCell>();
	
	private float _nowTime;
	
	/// <summary>
	/// _isStartSlow is set by the stop button. _slowTime is added to the 0.1 s step interval,
	/// _slowNowTime counts toward each 0.5 s slowdown, and _startLoop gates all of Update.
	/// </summary>
	private bool _isStartSlow;
	private float _slowTime;
	private float _slowNowTime;
	private bool _startLoop;
	
	private bool _isSelectCharacter;
	private int _selectCharacterIndex;
	/// <summary>
	/// Counts blink toggles; once it passes 5 the selection is committed.
	/// </summary>
	private int _selectCharacterEffectCount;
	
	private int _maxCharacterCount;
	
	/// <summary>
	/// The selectable cells, in characterList order; _selectCharacterIndex indexes this list, not
	/// characterList.
	/// </summary>
	private List<CharacterCell> _activeCharacterList = new List<CharacterCell>();
	
	Action _completeClosePopup;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	/// <summary>
	/// The global flag set here is cleared only in closePopup.
	/// </summary>
	public void initSelectEgg(Action completeClosePopup){
		Singleton<GameData>.Instance.isActiveDragonEggSelectPopup = true;
		
		_completeClosePopup = completeClosePopup;

		_selectCharacterIndex = 0;
		
		_selectWeeklySet();
	}
	
	private void _selectWeeklySet(){
		_updateWeeklyMissionPopup();
		
		showWeeklyPopup();
	}
	
	private void _updateWeeklyMissionPopup(){
		string titleStr = string.Empty;

		if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN){
			titleStr = "ui_dradonmode_select_text_ko";
		}else{
			titleStr = "ui_dradonmode_select_text_en";
		}
		
		weeklyTitle.GetComponent<UISprite>().spriteName = titleStr;

		List<GameData.CHAR_ID> charactersList = Singleton<UserData>.Instance.getDragonCharacterList();
		
		_maxCharacterCount = charactersList.Count;

		// Three dragons move the first cell and hide the fourth. Two dragons place the first two
		// side by side and hide the rest. Any other count keeps the inspector layout.
		if(_maxCharacterCount == 3){
			characterList[0].cell.transform.localPosition = new Vector3(0f, 40f, 0f);
			characterList[3].cell.SetActive(false);
		}else if(_maxCharacterCount == 2){
			characterList[0].cell.transform.localPosition = new Vector3(-150f, -100f, 0f);
			characterList[1].cell.transform.localPosition = new Vector3(150f, -100f, 0f);
			characterList[2].cell.SetActive(false);
			characterList[3].cell.SetActive(false);
		}

		// Cell i takes dragon i; for example, a character named x gets the sprite ui_dragonmode_x.
		for(int i = 0; i < charactersList.Count; i++){
			GameData.CHAR_ID charID = charactersList[i];
			string characterName = Singleton<GameData>.Instance.CharacterPath[charactersList[i]].name;
			string targetSpriteName = "ui_dragonmode_"+characterName;
			
			characterList[i].charID = charID;
			characterList[i].character.GetComponent<UISprite>().spriteName = targetSpriteName;
			characterList[i].name.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(_startLoop){
			if(_isSelectCharacter){
				// After the slowdown, the highlight flips every 0.5 s: on, off, on, off, on, off.
				if(_nowTime > 0.5f){
					if(_activeCharacterList[_selectCharacterIndex].isOn){
						_activeCharacterList[_selectCharacterIndex].select.SetActive(false);
						_activeCharacterList[_selectCharacterIndex].isOn = false;
						
					}else{
						_activeCharacterList[_selectCharacterIndex].select.SetActive(true);
						_activeCharacterList[_selectCharacterIndex].isOn = true;
					}
					
					_selectCharacterEffectCount++;
					
					_nowTime = 0f;
				}
				
				// The sixth toggle leaves the highlight off, so it is forced visible before the
				// choice is saved and the popup closes.
				if(_selectCharacterEffectCount > 5){
					_startLoop = false;
					
					_activeCharacterList[_selectCharacterIndex].select.SetActive(true);
					
					_updateWeeklyMission();
					
					closePopup();
				}
				
			}else{
				// The step interval grows with _slowTime; for example, after three slowdowns a
				// step takes 0.4 s.
				if(_nowTime >= 0.1f + _slowTime){
					_nextCell();
					_nowTime = 0f;
				}
				
				if(_isStartSlow){
					// Every 0.5 s after stop adds 0.1 s to the interval. Once the total passes 0.5
					// s, every cell is switched off and blinking starts on the current index.
					if(_slowNowTime >= 0.5){
						_slowTime += 0.1f;
						_slowNowTime = 0f;
						
						if(_slowTime > 0.5f){
							for(int i = 0; i < _activeCharacterList.Count; i++){
								_activeCharacterList[i].cell.GetComponent<WeeklySelectCellManager>().cellOff();
							}
							_isSelectCharacter = true;
						}
					}
					_slowNowTime += Time.deltaTime;
				}
				
			}
			
			_nowTime += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Writes the chosen ID to UserData and to SaveData as a decimal string, then calls
	/// updateSaveData.
	/// </summary>
	private void _updateWeeklyMission(){
		GameData.CHAR_ID charID = _activeCharacterList[_selectCharacterIndex].charID;
		
		Singleton<UserData>.Instance.dragonCharacterID = Convert.ToInt32(charID);

		
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.DRAGON_CHARACTER, Convert.ToInt32(charID).ToString());
		
		Singleton<SaveData>.Instance.updateSaveData();
	}
	
	/// <summary>
	/// Clears the visual state of the used cells. Cells whose character is already unlocked get off
	/// and complete shown and are left out of the active list.
	/// </summary>
	public void showWeeklyPopup(){
		int selectIndex = 0;
		
		
		for(int i = 0; i < _maxCharacterCount; i++){
			characterList[i].isOn = false;
			characterList[i].off.SetActive(false);
			characterList[i].select.SetActive(false);
			characterList[i].complete.SetActive(false);
		}

		for(int i = 0; i < _maxCharacterCount; i++){
			GameData.CHAR_ID charID = characterList[i].charID;
			
			if(!Singleton<GameData>.Instance.getIsUnlockCharacter(charID)){
				_activeCharacterList.Add(characterList[i]);
			}else{
				characterList[i].off.SetActive(true);
				characterList[i].complete.SetActive(true);
			}
		}
		
		// With nothing selectable the popup closes at once. With one candidate, blinking starts on
		// it directly without cycling.
		if(_activeCharacterList.Count == 0){
			closePopup();
		}else if(_activeCharacterList.Count == 1){
			_selectCharacter(selectIndex);
		}
		
		_startLoop = true;
	}
	
	/// <summary>
	/// Wraps around: with three active cells, index 2 goes back to 0.
	/// </summary>
	private void _nextCell(){
		
		if(_selectCharacterIndex < _activeCharacterList.Count - 1){
			_selectCharacterIndex += 1;
		}else{
			_selectCharacterIndex = 0;
		}
		
		_activeCharacterList[_selectCharacterIndex].cell.GetComponent<WeeklySelectCellManager>().cellOn();
	}
	
	private void _selectCharacter(int index){
		_selectCharacterIndex = index;
		
		for(int i = 0; i < _activeCharacterList.Count; i++){
			_activeCharacterList[i].cell.GetComponent<WeeklySelectCellManager>().cellOff();
		}
		
		_isSelectCharacter = true;
	}
	
	private bool _isGetCharacter(int index){
		List<UserData.WeeklyMissionData> missionData = Singleton<UserData>.Instance.getWeeklyMissionData();
		
		return missionData[index].isGetReward;
	}
	
	/// <summary>
	/// Only starts the slowdown; cycling continues until Update switches to blinking.
	/// </summary>
	public void onSelectStopButton(){
		_isStartSlow = true;
	}
	
	/// <summary>
	/// The callback runs before the flag is cleared and the object is destroyed.
	/// </summary>
	public void closePopup(){
		if(_completeClosePopup != null){
			_completeClosePopup();
		}
		
		Singleton<GameData>.Instance.isActiveDragonEggSelectPopup = false;
		
		Destroy(this.gameObject);
	}
}
