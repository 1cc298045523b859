/*
 * Fills a row of four collection slots with either pet or character icons and turns a tap on a
 * slot into a shop opening. Each init method sets _isCharacterCell and, per slot, stores an ID in
 * CollectionInfoList and picks a sprite; slot 0 is always filled, while slots 1 to 3 are hidden
 * when their nullable argument is null. A tap goes through _selectCharacter, which reads the
 * stored collectionID and skinIndex back into the GameData singleton and opens the character or
 * pet shop. An init method must therefore run before any tap, since the flag and IDs come from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectionCharacterCellManager : MonoBehaviour {
	/// <summary>
	/// Set true by both character init methods and false by initPetCell; it decides how
	/// _selectCharacter casts collectionID and which shop it opens.
	/// </summary>
	private bool _isCharacterCell;

	public struct CollectionCharInfo
	{
		public GameData.CHAR_ID charID;
		public bool isUnlock;

		public CollectionCharInfo(GameData.CHAR_ID _charID,bool _isUnlock)
		{
			charID = _charID;
			isUnlock = _isUnlock;
		}
	}

	/// <summary>
	/// collectionID holds a PET_ID or CHAR_ID as an int, matching _isCharacterCell; the GameObjects
	/// are assigned on the component, the IDs by the init methods.
	/// </summary>
	[System.Serializable]
	public class CollectionInfo{
		public int collectionID;
		public int skinIndex;
		public GameObject iconObject;
		public GameObject iconGradeObject;
		public GameObject iconMedalObject;
		public GameObject sale;
	}
	/// <summary>
	/// Indexed 0 to 3 by every init and select method, so it needs at least four entries.
	/// </summary>
	public List<CollectionInfo> CollectionInfoList = new List<CollectionInfo>();

	void Start () {
	}

	public void initPetCell(GameData.PET_ID pet1, GameData.PET_ID? pet2, GameData.PET_ID? pet3, GameData.PET_ID? pet4){
		_isCharacterCell = false;

		_setPetIcon(0, pet1);

		// A hidden slot keeps its previous collectionID, but it can't be tapped while its icon is
		// inactive.
		if (pet2 == null) {
			CollectionInfoList[1].iconObject.SetActive(false);
		} else {
			CollectionInfoList[1].iconObject.SetActive(true);
			_setPetIcon(1, pet2.Value);
		}

		if (pet3 == null) {
			CollectionInfoList[2].iconObject.SetActive(false);
		} else {
			CollectionInfoList[2].iconObject.SetActive(true);
			_setPetIcon(2, pet3.Value);
		}

		if (pet4 == null) {
			CollectionInfoList[3].iconObject.SetActive(false);
		} else {
			CollectionInfoList[3].iconObject.SetActive(true);
			_setPetIcon(3, pet4.Value);
		}
	}

	/// <summary>
	/// A skinIndex paired with a null character is ignored.
	/// </summary>
	public void initCharacterSkinCell(GameData.CHAR_ID char1, int skinIndex1, GameData.CHAR_ID? char2, int skinIndex2, GameData.CHAR_ID? char3, int skinIndex3, GameData.CHAR_ID? char4, int skinIndex4){
		_isCharacterCell =true;

		_setCharacterSkinIcon(0, char1,skinIndex1);
		if (char2 == null) {
			CollectionInfoList[1].iconObject.SetActive(false);
		} else {
			CollectionInfoList[1].iconObject.SetActive(true);
			_setCharacterSkinIcon(1, char2.Value,skinIndex2);
		}

		if (char3 == null) {
			CollectionInfoList[2].iconObject.SetActive(false);
		} else {
			CollectionInfoList[2].iconObject.SetActive(true);
			_setCharacterSkinIcon(2, char3.Value,skinIndex3);
		}

		if (char4 == null) {
			CollectionInfoList[3].iconObject.SetActive(false);
		} else {
			CollectionInfoList[3].iconObject.SetActive(true);
			_setCharacterSkinIcon(3, char4.Value,skinIndex4);
		}
	}
	/// <summary>
	/// The skin shown and stored is each character's selectedSkinIndex from its CharacterPath
	/// entry.
	/// </summary>
	public void initCharacterCell(GameData.CHAR_ID char1, GameData.CHAR_ID? char2, GameData.CHAR_ID? char3, GameData.CHAR_ID? char4){
		_isCharacterCell =true;

		_setCharacterIcon(0, Singleton<GameData>.Instance.CharacterPath[char1]);
		if (char2 == null) {
			CollectionInfoList[1].iconObject.SetActive(false);
		} else {
			CollectionInfoList[1].iconObject.SetActive(true);
			_setCharacterIcon(1, Singleton<GameData>.Instance.CharacterPath[char2.Value]);
		}

		if (char3 == null) {
			CollectionInfoList[2].iconObject.SetActive(false);
		} else {
			CollectionInfoList[2].iconObject.SetActive(true);
			_setCharacterIcon(2, Singleton<GameData>.Instance.CharacterPath[char3.Value]);
		}

		if (char4 == null) {
			CollectionInfoList[3].iconObject.SetActive(false);
		} else {
			CollectionInfoList[3].iconObject.SetActive(true);
			_setCharacterIcon(3, Singleton<GameData>.Instance.CharacterPath[char4.Value]);
		}
	}

	/// <summary>
	/// Clears the sale, medal and grade badges first so a reused slot doesn't keep badges from an
	/// earlier fill.
	/// </summary>
	private void _setPetIcon(int index, GameData.PET_ID petID){
		CollectionInfoList[index].sale.SetActive (false);

		CollectionInfoList[index].collectionID = System.Convert.ToInt32(petID);
		CollectionInfoList[index].iconMedalObject.SetActive (false);
		CollectionInfoList[index].iconGradeObject.SetActive(false);

		List<int> listEvoCount = Singleton<GameData>.Instance.getPetEvolutionCount(petID);
		int petHavingCount = Singleton<UserData>.Instance.getPetInfo(petID).count;
		int petGrade = 1;
		// Evolution thresholds are used up in order: with thresholds [5, 10] and count 12, 12
		// covers 5 (7 left, grade 2) but not 10, so grade 2; with count 15, 15 covers 5 then 10,
		// giving grade 3.
		for(int i=0; i<listEvoCount.Count; i++){
			if(petHavingCount >= listEvoCount[i]){
				petHavingCount-=listEvoCount[i];
				petGrade++;
			}else{
				break;
			}
		}

		//最大Grade
		if(petGrade > listEvoCount.Count){
			CollectionInfoList[index].iconGradeObject.SetActive(true);
		}

		//グレードが上がる種族のものは名前の最後に数字を付けて絵が変わるようにしている
		string tmpSpriteName = 		Singleton<GameData>.Instance.PetPath[petID].iconName;

		// Grade 1 uses the plain icon name; grade 3 uses iconName + "_3".
		if (petGrade > 1) {
			tmpSpriteName = tmpSpriteName + "_" + petGrade.ToString();
		}

		// A locked pet shows its off icon and no grade badge whatever its count.
		if (Singleton<GameData>.Instance.getIsUnlockPet(petID) == false) {
			tmpSpriteName = Singleton<GameData>.Instance.PetPath[petID].iconNameOff;
			CollectionInfoList[index].iconGradeObject.SetActive(false);
		}

		CollectionInfoList[index].iconObject.GetComponent<UISprite>().spriteName = tmpSpriteName;
	}

	private void _setCharacterSkinIcon(int index, GameData.CHAR_ID charID, int skinIndex){
		CollectionInfoList[index].sale.SetActive (false);

		CollectionInfoList[index].collectionID = System.Convert.ToInt32(charID);
		CollectionInfoList[index].iconMedalObject.SetActive (false);
		CollectionInfoList[index].iconGradeObject.SetActive(false);

		CollectionInfoList[index].skinIndex = skinIndex;
		string tmpSpriteName = "";
			
		// The unlock state chooses between the skin's on and off icon names.
		if (Singleton<GameData>.Instance.getIsUnlockSkin(charID, skinIndex)) {
			tmpSpriteName =  Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.iconName;
		} else {
			tmpSpriteName =  Singleton<GameData>.Instance.CharacterPath[charID].skinList[skinIndex].aniName.iconNameOff;
		}

		CollectionInfoList[index].iconObject.GetComponent<UISprite>().spriteName = tmpSpriteName;
	}
	private void _setCharacterIcon(int index, GameData.CharacterAniInfo charInfo){
		CollectionInfoList[index].sale.SetActive (false);

		CollectionInfoList[index].collectionID = System.Convert.ToInt32(charInfo.charID);
		CollectionInfoList[index].iconGradeObject.SetActive(false);
		CollectionInfoList[index].iconMedalObject.SetActive (false);

		CollectionInfoList[index].skinIndex = charInfo.selectedSkinIndex;
		string tmpSpriteName = "";

		if (Singleton<GameData>.Instance.getIsUnlockCharacter(charInfo.charID)) {
			tmpSpriteName = charInfo.aniName.iconName;

			CollectionInfoList[index].iconMedalObject.SetActive (true);
			int bestDistance = Singleton<UserData>.Instance.charBestDictionary[charInfo.charID];

			// A best distance of 0 means no run recorded yet, so no medal is shown.
			if (bestDistance == 0) {
				CollectionInfoList[index].iconMedalObject.SetActive (false);
			} else {
				GameData.MEDAL_TYPE medalType = Singleton<GameData>.Instance.getMedalType(bestDistance);
				string medalName = Singleton<GameData>.Instance.getMedalIconName(medalType);

				CollectionInfoList[index].iconMedalObject.SetActive (true);
				CollectionInfoList[index].iconMedalObject.GetComponent<UISprite>().spriteName = medalName;
			}


		} else {
			tmpSpriteName = charInfo.aniName.iconNameOff;

			// The sale badge appears only on locked characters with a sale value above 0.
			if (charInfo.sale > 0) {
				CollectionInfoList[index].sale.SetActive (true);
			}
		}

			
		CollectionInfoList[index].iconObject.GetComponent<UISprite>().spriteName = tmpSpriteName;
	}

	private void _selectCharacter(int index){
		if (_isCharacterCell) {
			// The cast back is valid only because the matching init method stored this slot's ID
			// with the same enum type.
			GameData.CHAR_ID selectCharId = (GameData.CHAR_ID)CollectionInfoList [index].collectionID;
			int selectSkinIndex = (int)CollectionInfoList [index].skinIndex;

			Singleton<GameData>.Instance.SelectCharacter = selectCharId;
			Singleton<GameData>.Instance.selectedSkinIndex = selectSkinIndex;
			// ChangeUI with UIScene tells the UI manager which screen to switch to; the shop is
			// initialised right after so it reads the selection just written.
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>().initCharacterShop();
		} else {
			GameData.PET_ID selectPetId = (GameData.PET_ID)CollectionInfoList [index].collectionID;

			Singleton<GameData>.Instance.SelectPet = selectPetId;
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().PetShopUI.GetComponent<PetShopManager>().initPetShop();
		}
	}


	#region select
	/// <summary>
	/// Each handler maps a tap on icon n to slot index n - 1.
	/// </summary>
	public void onSelectIcon1(){
		_selectCharacter(0);
	}
	public void onSelectIcon2(){
		_selectCharacter(1);
	}
	public void onSelectIcon3(){
		_selectCharacter(2);
	}
	public void onSelectIcon4(){
		_selectCharacter(3);
	}
	#endregion
}
