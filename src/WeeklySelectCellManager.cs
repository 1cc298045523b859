/*
 * Flashes the select object: cellOn shows it, and Update hides it once at least 0.1 seconds have
 * accumulated; cellOff hides it at once.
 */
using UnityEngine;

public class WeeklySelectCellManager : MonoBehaviour {

public GameObject select;
private bool _isOn;
private float _onTime;

	// Use this for initialization
	void Start () 
	{
		_isOn = false;
	}
	void Update()
	{
		if(_isOn)
		{
			if(_onTime >= 0.1f)
			{
				select.SetActive(false);
				_onTime = 0.0f;
				_isOn = false;
			}
			_onTime += Time.deltaTime;
		}
	}
	public void cellOn()
	{
		select.SetActive(true);
		_isOn = true;
	}
	public void cellOff()
	{
		select.SetActive(false);
		_isOn = false;
	}
}
