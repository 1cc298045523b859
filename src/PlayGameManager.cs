using UnityEngine;

/// <summary>
/// Has no behaviour. Start and Update are both empty.
/// </summary>
public class PlayGameManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
