/*
 * Fills the status popup from UserData and GameData and keeps GameData.isActiveStatusPopup in step
 * with it: initStatusPopup sets the flag and writes all labels, and onSelectClose clears the flag
 * before hiding the object.
 */
using UnityEngine;

/// <summary>
/// 설정의 내 정보 팝업: 기록, 플레이 수, 모은 캐릭터와 펫, 아이템 레벨을 보여줍니다.
/// </summary>
public class StatusPopupManager : MonoBehaviour {

	public UILabel bestLabel;
	public UILabel totalLabel;
	public UILabel playCountLabel;
	public UILabel characterLabel;
	public UILabel petLabel;
	public UILabel itemLevelLabel;
	public UILabel petExpLevelLabel;

	public void initStatusPopup()
	{
		Singleton<GameData>.Instance.isActiveStatusPopup = true;

		int petCount = 0;
		// Counts unlocked pets by checking each PET_ID from 1 up to, but not including, PET_NON;
		// if PET_NON were 5, ids 1 to 4 would be checked.
		for(int index = 1; index < (int)GameData.PET_ID.PET_NON; index++)
		{
			if(Singleton<GameData>.Instance.getIsUnlockPet((GameData.PET_ID)index))
				petCount++;
		}

		bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
		playCountLabel.text = Singleton<UserData>.Instance.PlayCount.ToString();
		characterLabel.text = Singleton<UserData>.Instance.getHaveCharacterAmount().ToString();
		petLabel.text = petCount.ToString();
		// Level values get a "Lv." prefix, so level 3 shows as "Lv.3".
		itemLevelLabel.text = "Lv." + Singleton<GameData>.Instance.getItemLevel().level.ToString();
		petExpLevelLabel.text = "Lv." + Singleton<GameData>.Instance.getPetExpLevel().level.ToString();
	}

	public void onSelectClose()
	{
		Singleton<GameData>.Instance.isActiveStatusPopup = false;
		gameObject.SetActive(false);
	}
}
