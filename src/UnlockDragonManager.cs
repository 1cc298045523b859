using UnityEngine;
using System.Collections;

/// <summary>
/// 드래곤 알을 다 모아 드래곤 캐릭터가 풀렸음을 알리는 팝업. 보이는 동안 백키를 막고, 잠시 뒤 스스로 닫힌다.
/// </summary>
public class UnlockDragonManager : MonoBehaviour {

	public tk2dSpriteAnimator character;
	public UILabel characterName;

	public void initUnlockDragonPopup(GameData.CHAR_ID charID)
	{
		Singleton<GameData>.Instance.isActiveUnlockDragonPopup = true;

		character.Play(Singleton<GameData>.Instance.CharacterPath[charID].aniName.aniIdle);
		characterName.text = Singleton<GameData>.Instance.CharacterPath[charID].skinList[0].aniName.getNameText();

		StartCoroutine(_closePopup(3.0f));
	}

	IEnumerator _closePopup(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		Singleton<GameData>.Instance.isActiveUnlockDragonPopup = false;
		Destroy(gameObject);
	}
}
