/*
 * Forwards bonus-button touches to GameMgr, ignoring any touch less than 0.02 seconds after the
 * last accepted one.
 */
using UnityEngine;

public class BonusButtonManager : MonoBehaviour {

	float _touchTime;

	void Update()
	{
		_touchTime += Time.deltaTime;
	}

	public void onButtonTouch()
	{
		if(_touchTime >= 0.02f) 
		{	
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onBonusUpButtonTouch();
			_touchTime = 0f;
		}
	}
}
