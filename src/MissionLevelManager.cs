/*
 * Provides a level-tab component whose only method has an empty body.
 */
using UnityEngine;

public class MissionLevelManager : MonoBehaviour {

	public void showMissionLevelBg()
	{
	}
}
