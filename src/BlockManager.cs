/*
 * Keeps an isActive flag matching its GameObject's active state; setIsActive is the only way to
 * change it.
 */
using UnityEngine;

public class BlockManager : MonoBehaviour {

	bool _isActive = false;

	public bool isActive
	{
		get { return _isActive; }
	}
	
	// set active block
	public void setIsActive(bool isActive)
	{
		_isActive = isActive;
		if(isActive == true)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
