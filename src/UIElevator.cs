using UnityEngine;

/// <summary>
/// 엘리베이터 아이템의 사운드. GameMgr의 AudioSource로 재생한다.
/// </summary>
public class UIElevator : MonoBehaviour {

	public AudioClip soundIn;			// 엘리베이터 들어올 때
	public AudioClip soundOut;			// 엘리베이터 나갈 때
	public AudioClip soundStop;			// 도착해서 멈출 때
}
