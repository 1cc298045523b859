using UnityEngine;

public class CameraMove : MonoBehaviour {
	
	public GameObject objPlayer; 				// 카메라가 따라갈 Object
	public bool Reset;
	
	private GameObject _myObject;
	
	// Use this for initialization
	void Start () {
		Reset = false;
		// The player is found by its clone name, and the search repeats each frame until it is
		// found.
		objPlayer = GameObject.Find("Player_Prefab(Clone)");
		_myObject = gameObject; 
	}
	
	// Update is called once per frame
	void Update () {

		if(Singleton<GameData>.Instance.Failed) return;

		if(objPlayer == null) 
		{
			objPlayer = GameObject.Find("Player_Prefab(Clone)");
		}

		else
		{
			if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_START)
			{
				// On the start screen the camera snaps; in game iTween eases it over 0.4 seconds, offset
				// 2.5 up and 10 back.
				transform.position = objPlayer.transform.position + new Vector3(0f, 2.5f, -10f);			
			}
			
			else if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_GAMEING) 
			{
				// iTween 함수로 한방에 이동시키기. 
				iTween.MoveTo(_myObject, objPlayer.transform.position + new Vector3(0f, 2.5f, -10f), 0.4f);
			}
		}
	}

	public void ResetPos()
	{		
		iTween.MoveTo(_myObject, objPlayer.transform.position + new Vector3(0f, 2.5f, -10f), 0.01f);
		Reset = false;
	}	
}
