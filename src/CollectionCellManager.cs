/*
 * Sets the cell's title sprite, adding "_en" to its name unless the language is Japanese, and
 * shows progress as "now/max", e.g. "3/10".
 */
using UnityEngine;

public class CollectionCellManager : MonoBehaviour {
	public UISprite titleSprite;
	public UILabel countLabel;

	void Start () {
	}

	public void initCollectionCell(string spriteName, int nowCount, int maxCount){
		if (Singleton<LanguageMgr>.Instance.LanguageType != LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE) {
			spriteName += "_en";
		}
		titleSprite.spriteName = spriteName;
		countLabel.text = nowCount.ToString() + "/" + maxCount.ToString();
	}
}
