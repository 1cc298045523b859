using UnityEngine;
using System.Collections;

/// <summary>
/// 메가볼트 모드에서 감전되는 캐릭터. 평소에는 숨어 있다가, 볼트 계단 위에서 감전되면 숨긴 플레이어 대신
/// 나타나 떨어지고 판이 끝난다.
/// </summary>
public class VoltCharacterMove : MonoBehaviour {

	tk2dSpriteAnimator anim;

	void Awake()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		gameObject.SetActive(false);
	}

	public void DropCharacter()
	{
		gameObject.SetActive(true);

		Singleton<GameData>.Instance.Failed = true;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().hideUpTurnButton();

		// 선택한 캐릭터(스킨 포함)의 떨어지는 애니메이션
		GameData.CharacterAniInfo charInfo = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
		GameData.CharacterAniName aniName = charInfo.aniName;

		if (charInfo.selectedSkinIndex != 0)
		{
			aniName = charInfo.skinList[charInfo.selectedSkinIndex].aniName;
		}

		anim.Play(aniName.aniDrop);
		StartCoroutine(_dropAction(1.8f));
	}

	IEnumerator _dropAction(float waitTime)
	{
		float nowTime = 0f;

		while (nowTime < waitTime)
		{
			transform.Translate(new Vector3(0f, -10f * Time.deltaTime, 0f));
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}

		Singleton<GameData>.Instance.showRevivePopup();
	}
}
