/*
 * Drives the character-mission tab, which switches between two views. The in-progress view fills
 * up to four fixed cells with unfinished character missions. The completed view builds one prefab
 * per finished mission inside a scrolling grid. Both views read the mission dictionary from the
 * UserData singleton on each call. showMissionCharacterBg must run before the in-progress cells
 * are used, because it stores the shop callback each cell receives.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionCharacterManager : MonoBehaviour {

public GameObject completePrefab;
public List<GameObject> missionCharacterList = new List<GameObject>();
public GameObject grid;
/// <summary>
/// Instances created by onSelectComplete; this list holds them until removeCompleteList destroys
/// them.
/// </summary>
private List<GameObject> _missionCompleteList = new List<GameObject>();
public GameObject scrollView;
public GameObject scrollBar;
private System.Action<GameData.CHAR_ID> _moveCharacterShop;
public GameObject missionIngPanel;
public GameObject missionCompletePanel;
public GameObject missionButton;
public GameObject completeButton;
public GameObject missionBg;
private bool _isActiveMission;

	/// <summary>
	/// Pins the scroll bar's y position to its progress value between 63 and -40 on every frame:
	/// value 0 gives 63, 1 gives -40, and 0.5 gives 63 - 103 * 0.5 = 11.5; x stays at 49.
	/// </summary>
	void Update () 
	{
		float top = 63;
		float bottom = -40;
		float range = top - bottom;
		float barPos = scrollBar.GetComponent<UIProgressBar>().value;

		scrollBar.transform.localPosition = new Vector3(49, top - (range * barPos), 0);
	
	}

	public void showMissionCharacterBg(System.Action<GameData.CHAR_ID> moveCharacterShop)
	{
		Debug.Log("SET MISSION CHARACTER");
		_moveCharacterShop = moveCharacterShop;
		_updateMissionCharacterCell();
		_sortMissionCharacterCell();
		_showMission();
	}
	/// <summary>
	/// Hides every cell, then activates cells in the dictionary's enumeration order for missions
	/// that are not complete, stopping once four are filled; the cell list needs at least as many
	/// entries as it fills. Each cell also gets this method as its refresh callback.
	/// </summary>
	private void _updateMissionCharacterCell()
	{
		int listIndex = 0;
		for(int i = 0; i < missionCharacterList.Count; i++)
		{
			missionCharacterList[i].SetActive(false);
		}
		Dictionary<GameData.CHAR_ID, UserData.CharacterMissionData> dataList = Singleton<UserData>.Instance.getCharacterMissionData();
		foreach(KeyValuePair<GameData.CHAR_ID, UserData.CharacterMissionData> pair in dataList)
		{
			if(pair.Value.isComplete == false)
			{
				missionCharacterList[listIndex].SetActive(true);
				missionCharacterList[listIndex].GetComponent<MissionCharacterCellManager>().initMissionCharacterCell(pair.Key, pair.Value, _moveCharacterShop, _updateMissionCharacterCell);
				listIndex++;
			}
			if(listIndex == 4)
			{
				break;
			}
		}
	}
	private void _sortMissionCharacterCell()
	{
		
	}
	private void _showMission()
	{
		if(_isActiveMission)
			return;
		_isActiveMission = false;
		missionIngPanel.SetActive(true);
		missionCompletePanel.SetActive(false);
		scrollView.SetActive(false);
		missionBg.GetComponent<UISprite>().spriteName = "ui_mission_character_bg";
		missionButton.GetComponent<UISprite>().spriteName = "ui_button_mission_character_on";
		completeButton.GetComponent<UISprite>().spriteName = "ui_button_mission_character_complete_off";
	}
	private void _hideMission()
	{
		missionIngPanel.SetActive(false);
		missionCompletePanel.SetActive(true);
		scrollView.SetActive(true);
		missionBg.GetComponent<UISprite>().spriteName = "ui_mission_character_complete_bg";
		missionButton.GetComponent<UISprite>().spriteName = "ui_button_mission_character_off";
		completeButton.GetComponent<UISprite>().spriteName = "ui_button_mission_character_complete_on";
	}
	public void onSelectMission()
	{
		_showMission();
	}
	/// <summary>
	/// Also called from MissionManager before moving to the shop, so completed-view instances do
	/// not outlive the popup.
	/// </summary>
	public void removeCompleteList()
	{
		for(int i = 0; i < _missionCompleteList.Count; i++)
		{
			Destroy(_missionCompleteList[i]);
		}
		_missionCompleteList.Clear();
	}
	/// <summary>
	/// Clearing old instances first keeps repeated presses from stacking duplicate cells.
	/// </summary>
	public void onSelectComplete()
	{
		_hideMission();
		removeCompleteList();
		int index = 0;
		Dictionary<GameData.CHAR_ID, UserData.CharacterMissionData> dataList = Singleton<UserData>.Instance.getCharacterMissionData();
		foreach(KeyValuePair<GameData.CHAR_ID, UserData.CharacterMissionData> pair in dataList)
		{
			if(pair.Value.isComplete == true)
			{
				GameObject complete = Instantiate(completePrefab) as GameObject;
				grid.GetComponent<UIGrid>().AddChild(complete.transform);
				complete.transform.localScale = new Vector3(1, 1, 1);
				complete.transform.localPosition = new Vector3(0, 280 - 165 * index, 0);
				complete.GetComponent<MissionCharacterCompleteManager>().updateCharacterIcon(pair.Key);
				_missionCompleteList.Add(complete);
			}
		}
		// Reposition lays out the grid's children, and ResetPosition returns the scroll view to
		// its start so the new list is seen from the top.
		grid.GetComponent<UIGrid>().Reposition();
		scrollView.GetComponent<UIScrollView>().ResetPosition();
	}
}
