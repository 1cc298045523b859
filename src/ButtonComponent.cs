/*
 * Holds left and right button handlers that do nothing.
 */
using UnityEngine;

public class ButtonComponent : MonoBehaviour {

	public void onLeftButton() 
	{

	}

	public void onRightButton()
	{

	}
}
