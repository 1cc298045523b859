/*
 * Rebuilds the collection screen's scroll grid for either characters or pets. Each rebuild
 * destroys the cells of the previous one. It then adds a title cell with owned and total counts,
 * followed by rows of up to four icons cloned from the two cell prefabs. Once all cells are added,
 * the grid is repositioned and the scroll view reset.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 컬렉션 화면: 제목 셀(보유/전체)과 4칸짜리 아이콘 셀을 그리드에 채웁니다.
/// 캐릭터는 캐릭터와 스킨, 펫은 펫 목록을 보여줍니다.
/// </summary>
public class CollectionManager : MonoBehaviour {

	public enum COLLECTION_TYPE {
		CHARACTER,
		PET,
	}

	public GameObject collectionCellPrefab;
	public GameObject collectionCharacterCellPrefab;
	public GameObject grid;
	public GameObject scrollView;

	/// <summary>
	/// Every cell made by _addCell is kept here so that the next update can destroy it.
	/// </summary>
	private List<GameObject> _cellList = new List<GameObject>();

	public void updateCollectionPopup(COLLECTION_TYPE type) {
		for(int i = 0; i < _cellList.Count; i++) {
			Destroy(_cellList[i]);
		}
		_cellList.Clear();

		if(type == COLLECTION_TYPE.CHARACTER) {
			List<GameData.CHAR_ID> charList = new List<GameData.CHAR_ID>();
			List<GameData.CHAR_ID> skinCharList = new List<GameData.CHAR_ID>();
			List<int> skinIndexList = new List<int>();
			int unlockCount = 0;
			int unlockSkinCount = 0;
			CharacterShopManager shop = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().ShopUI.GetComponent<CharacterShopManager>();

			// 상점 순서(1~175)대로, 보이는 활성 캐릭터만 모읍니다.
			for(int sequence = 1; sequence < 176; sequence++) {
				// Sequences 1 to 175 set the display order. The Contains check keeps a character
				// from showing twice if more than one sequence maps to it.
				GameData.CHAR_ID charID = shop.getCharacterID(sequence);
				if(Singleton<GameData>.Instance.getIsInvisibleCharacter(charID) || !Singleton<GameData>.Instance.CharacterPath[charID].isActive || charList.Contains(charID)) {
					continue;
				}
				charList.Add(charID);
				if(Singleton<GameData>.Instance.getIsUnlockCharacter(charID)) unlockCount++;

				// 기본 스킨(0)을 뺀 활성 스킨들
				List<GameData.CharacterSkinInfo> skinList = Singleton<GameData>.Instance.CharacterPath[charID].skinList;
				for(int skinIndex = 1; skinIndex < skinList.Count; skinIndex++) {
					if(!skinList[skinIndex].isActive) continue;
					// skinCharList and skinIndexList are filled together, so the same position in
					// both lists names one skin.
					skinCharList.Add(charID);
					skinIndexList.Add(skinIndex);
					if(Singleton<GameData>.Instance.getIsUnlockSkin(charID, skinIndex)) unlockSkinCount++;
				}
			}

			_addTitleCell("ui_collection_character", unlockCount, charList.Count);
			// Steps by four and pads the last row with null. With 10 characters the rows start at
			// 0, 4 and 8, and the last row gets characters 8 and 9 plus two nulls.
			for(int i = 0; i < charList.Count; i += 4) {
				_addIconCell().initCharacterCell(charList[i], _getCharID(charList, i + 1), _getCharID(charList, i + 2), _getCharID(charList, i + 3));
			}

			_addTitleCell("ui_collection_skin", unlockSkinCount, skinCharList.Count);
			for(int i = 0; i < skinCharList.Count; i += 4) {
				_addIconCell().initCharacterSkinCell(skinCharList[i], skinIndexList[i],
					_getCharID(skinCharList, i + 1), _getSkinIndex(skinIndexList, i + 1),
					_getCharID(skinCharList, i + 2), _getSkinIndex(skinIndexList, i + 2),
					_getCharID(skinCharList, i + 3), _getSkinIndex(skinIndexList, i + 3));
			}
		}
		else {
			List<GameData.PET_ID> petList = new List<GameData.PET_ID>();
			int unlockCount = 0;
			// PET_EMPTY, PET_NON 은 펫이 아니고, 라이키는 한국어에서만 보입니다.
			for(int index = 1; index < (int)GameData.PET_ID.PET_NON; index++) {
				GameData.PET_ID petID = (GameData.PET_ID)index;
				if(petID == GameData.PET_ID.PET_RAIKY && Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
					continue;
				}
				petList.Add(petID);
				if(Singleton<GameData>.Instance.getIsUnlockPet(petID)) unlockCount++;
			}

			_addTitleCell("ui_collection_pet", unlockCount, petList.Count);
			for(int i = 0; i < petList.Count; i += 4) {
				// Slots missing from the last row are passed as null, the same as for characters.
				_addIconCell().initPetCell(petList[i],
					i + 1 < petList.Count ? petList[i + 1] : (GameData.PET_ID?)null,
					i + 2 < petList.Count ? petList[i + 2] : (GameData.PET_ID?)null,
					i + 3 < petList.Count ? petList[i + 3] : (GameData.PET_ID?)null);
			}
		}

		grid.GetComponent<UIGrid>().Reposition();
		scrollView.GetComponent<UIScrollView>().ResetPosition();
	}

	private GameData.CHAR_ID? _getCharID(List<GameData.CHAR_ID> list, int index) {
		if(index < list.Count) return list[index];
		return null;
	}

	private int _getSkinIndex(List<int> list, int index) {
		if(index < list.Count) return list[index];
		// A missing skin slot gets index 0, which goes along with the null character from
		// _getCharID.
		return 0;
	}

	private GameObject _addCell(GameObject prefab) {
		// The prefabs are kept inactive, so each copy is switched on, and its scale is set to one
		// after it joins the grid.
		GameObject cell = Instantiate(prefab) as GameObject;
		cell.SetActive(true);
		grid.GetComponent<UIGrid>().AddChild(cell.transform);
		cell.transform.localScale = new Vector3(1, 1, 1);
		_cellList.Add(cell);
		return cell;
	}

	private void _addTitleCell(string spriteName, int nowCount, int maxCount) {
		_addCell(collectionCellPrefab).GetComponent<CollectionCellManager>().initCollectionCell(spriteName, nowCount, maxCount);
	}

	private CollectionCharacterCellManager _addIconCell() {
		return _addCell(collectionCharacterCellPrefab).GetComponent<CollectionCharacterCellManager>();
	}
}
