/*
 * Runs the mission popup, which owns the tab buttons and backgrounds for the daily, weekly, level
 * and character tabs. It shows one tab at a time and hands each tab manager the callbacks it
 * needs. updateMissionPopup is the entry point: it marks the popup active and refreshes completion
 * state, gems and level cells, then opens a tab. Closing clears the popup flag in GameData and
 * deactivates this object. Moving to the character shop goes through the same close before
 * switching the UI scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MissionManager : MonoBehaviour {

public GameObject missionLevelCellPrefab;
public List<GameObject> missionLevelList = new List<GameObject>();
public GameObject missionCellPrefab;
public GameObject missionCharacterCellPrefab;
public UILabel gemLabel;
/// <summary>
/// Pairs a character ID with its cell object, achieve rate and completion flag; instances live in
/// _characterMissionCellList.
/// </summary>
public class MissionCharacterObj
{
	public GameData.CHAR_ID charID;
	public GameObject obj;
	public float achieveRate;
	public bool isComplete;
	public MissionCharacterObj(GameData.CHAR_ID _charID, GameObject _obj, float _achieveRate, bool _isComplete)
	{
		charID = _charID;
		obj = _obj;
		achieveRate = _achieveRate;
		isComplete = _isComplete;
	}
}
private List<GameObject> _cellList = new List<GameObject>();
private List<MissionCharacterObj> _characterMissionCellList = new List<MissionCharacterObj>();
private readonly string itemPrice_USD = "$1.99";
private readonly string itemPrice_KRW = "W2,200";
public UILabel priceLabel;
public bool isShowConnectPanel = false;

public GameObject missionDailyBg;
public GameObject missionDailyButton;
public GameObject missionLevelBg;
public GameObject missionLevelButton;
public GameObject missionWeeklyBg;
public GameObject missionWeeklyButton;
public GameObject missionCharacterBg;
public GameObject missionCharacterButton;
public GameObject missionCharacterScrollView;

public GameObject missionDailyNew;
public GameObject missionDailyComplete;
public GameObject missionWeeklyComplete;
public GameObject missionLevelComplete;
public GameObject missionCharacterComplete;

	/// <summary>
	/// Binds the four mission types in order to the first four entries of missionLevelList, so that
	/// list needs at least four cells; the bound cells are kept in _cellList for later refreshes.
	/// </summary>
	void Start()
	{
		List<GameData.MISSION_TYPE> activeMissionTypeList = new List<GameData.MISSION_TYPE>();
		activeMissionTypeList.Add(GameData.MISSION_TYPE.BEST);
		activeMissionTypeList.Add(GameData.MISSION_TYPE.TOTAL);
		activeMissionTypeList.Add(GameData.MISSION_TYPE.PVP_WIN);
		activeMissionTypeList.Add(GameData.MISSION_TYPE.MODE);
		for(int i = 0; i < activeMissionTypeList.Count; i++)
		{
			GameData.MISSION_TYPE type = activeMissionTypeList[i];
			GameObject cell = missionLevelList[i];
			cell.GetComponent<MissionCellManager>().initMissionCell(type);
			_cellList.Add(cell);
		}
	}

	/// <summary>
	/// Toggles the badge for one tab; a type outside the four cases changes nothing.
	/// </summary>
	public void activeMissionNew(bool isActive, GameData.MAIN_MISSION_TYPE missionType)
	{
		switch(missionType)
		{
			case GameData.MAIN_MISSION_TYPE.DAILY:
				missionDailyComplete.SetActive(isActive);
				break;
			case GameData.MAIN_MISSION_TYPE.CHARACTER:
				missionCharacterComplete.SetActive(isActive);
				break;
			case GameData.MAIN_MISSION_TYPE.LEVEL:
				missionLevelComplete.SetActive(isActive);
				break;
			case GameData.MAIN_MISSION_TYPE.WEEKLY:
				missionWeeklyComplete.SetActive(isActive);
				break;
		}
	}

	/// <summary>
	/// Hides every background and the character scroll view and sets every tab button to its off
	/// sprite before enabling the chosen one, so exactly one tab appears selected after a known
	/// type.
	/// </summary>
	private void _initMission(GameData.MAIN_MISSION_TYPE missionType)
	{
		missionDailyBg.SetActive(false);
		missionWeeklyBg.SetActive(false);
		missionLevelBg.SetActive(false);
		missionCharacterBg.SetActive(false);
		missionCharacterScrollView.SetActive(false);
		missionDailyButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_button_off";
		missionLevelButton.GetComponent<UISprite>().spriteName = "ui_mission_level_button_off";
		missionWeeklyButton.GetComponent<UISprite>().spriteName = "ui_button_weekly_off";
		missionCharacterButton.GetComponent<UISprite>().spriteName = "ui_mission_character_button_off";
		switch(missionType)
		{
			case GameData.MAIN_MISSION_TYPE.DAILY:
				missionDailyBg.SetActive(true);
				missionDailyButton.GetComponent<UISprite>().spriteName = "ui_mission_daily_button";
				break;
			case GameData.MAIN_MISSION_TYPE.WEEKLY:
				missionWeeklyBg.SetActive(true);
				missionWeeklyButton.GetComponent<UISprite>().spriteName = "ui_button_weekly_on";
				break;
			case GameData.MAIN_MISSION_TYPE.LEVEL:
				missionLevelBg.SetActive(true);
				missionLevelButton.GetComponent<UISprite>().spriteName = "ui_mission_level_button";
				break;
			case GameData.MAIN_MISSION_TYPE.CHARACTER:
				missionCharacterBg.SetActive(true);
				missionCharacterScrollView.SetActive(true);
				missionCharacterButton.GetComponent<UISprite>().spriteName = "ui_mission_character_button";
				break;
		}
	}
	private void _showMissionDaily()
	{
		// The daily new badge is cleared the first time the tab opens. It is hidden in both the
		// main and the over UI, then the flag is written back through updateOnOff, so later
		// openings skip this block.
		if(Singleton<UserData>.Instance.onOffDictionary[GameData.ONOFF_ID.DAILY_NEW] == true)
		{
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().mainMissionNew.SetActive(false);
			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().overMissionNew.SetActive(false);
			missionDailyNew.SetActive(false);
			Singleton<UserData>.Instance.updateOnOff(GameData.ONOFF_ID.DAILY_NEW, false, true);
		}
		_initMission(GameData.MAIN_MISSION_TYPE.DAILY);
		// Passes its own shop and close handlers so the daily cells and reward button can leave
		// the popup.
		missionDailyBg.GetComponent<MissionDailyManager>().showMissionDailyBg(_moveCharacterShop, onSelectCloseButton);
	}
	private void _showMissionLevel()
	{
		_initMission(GameData.MAIN_MISSION_TYPE.LEVEL);
	}
	/// <summary>
	/// Closes the popup and destroys the completed-character instances first, then selects the
	/// character and sets ChangeUI and UIScene to the shop before initialising the shop.
	/// </summary>
	private void _moveCharacterShop(GameData.CHAR_ID charID)
	{
		onSelectCloseButton();
		missionCharacterBg.GetComponent<MissionCharacterManager>().removeCompleteList();
		Singleton<GameData>.Instance.SelectCharacter = charID;
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().initCharacterShop();
	}
	private void _showMissionWeekly()
	{
		_initMission(GameData.MAIN_MISSION_TYPE.WEEKLY);
		missionWeeklyBg.GetComponent<MissionWeeklyManager>().showMissionWeeklyBg(onSelectCloseButton);
	}
	/// <summary>
	/// Linear search of _characterMissionCellList by character ID.
	/// </summary>
	private bool _isContanisCharacterMissionCell(GameData.CHAR_ID charID)
	{
		for(int i = 0; i < _characterMissionCellList.Count; i++)
		{
			if(_characterMissionCellList[i].charID == charID)
				return true;
		}
		return false;
	}
	private void _updateAchieveRate() // for sort
	{
		// Copies the character mission dictionary into a list and sorts the copy ascending by
		// getAchieveRate.
		List<KeyValuePair<GameData.CHAR_ID, UserData.CharacterMissionData>> dataList = Singleton<UserData>.Instance.characterMissionDataList.ToList();
		dataList.Sort((pair1, pair2) => pair1.Value.getAchieveRate().CompareTo(pair2.Value.getAchieveRate()));
	}
	private void _showMissionCharacter()
	{
		_initMission(GameData.MAIN_MISSION_TYPE.CHARACTER);
		missionCharacterBg.GetComponent<MissionCharacterManager>().showMissionCharacterBg(_moveCharacterShop);
	}
	public void onSelectMissionCharacter()
	{
		_showMissionCharacter();
	}
	public void onSelectMissionDaily()
	{
		_showMissionDaily();
	}
	public void onSelectMissionLevel()
	{
		_showMissionLevel();
	}
	public void onSelectMissionWeekly()
	{
		_showMissionWeekly();
	}
	/// <summary>
	/// Given to the daily and weekly managers as their close callback.
	/// </summary>
	public void onSelectCloseButton()
	{
		Singleton<GameData>.Instance.isActiveMissionPopup = false;
		this.gameObject.SetActive(false);
		
	}
	public void showConnectPanel()
	{
		isShowConnectPanel = true;
	}
	public void hideConnectPanel()
	{
		isShowConnectPanel = false;
	}
	/// <summary>
	/// Sets the connect flag before starting the Android in-app purchase; hideConnectPanel is the
	/// matching call that clears it.
	/// </summary>
	public void onSelectInitMissionButton()
	{
		showConnectPanel();
		AndroidPluginManager.GetInstance().AndroidPluginBuyItem(GameData.INAPP_ID.INIT_MISSION);
	}

	/// <summary>
	/// Completion is checked before the level cells refresh so they read current state. Only DAILY,
	/// WEEKLY and LEVEL open a tab here; the character tab opens through onSelectMissionCharacter.
	/// </summary>
	public void updateMissionPopup(GameData.MAIN_MISSION_TYPE type = GameData.MAIN_MISSION_TYPE.DAILY)
	{
		Singleton<GameData>.Instance.isActiveMissionPopup = true;
		Singleton<UserData>.Instance.checkIsCompleteMission();
		gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
		for(int i = 0; i < _cellList.Count; i++)
		{
			_cellList[i].GetComponent<MissionCellManager>().updateMissionCell();
		}
		gemLabel.text = Singleton<UserData>.Instance.gemCount.ToString();
		if(type == GameData.MAIN_MISSION_TYPE.DAILY)
		{
			_showMissionDaily();
		}
		else if(type == GameData.MAIN_MISSION_TYPE.WEEKLY)
		{
			_showMissionWeekly();
		}
		else if(type == GameData.MAIN_MISSION_TYPE.LEVEL)
		{
			_showMissionLevel();
		}
	}
	
}
