/*
 * Refreshes the shop's dragon-mode banner. When dragon mode is all cleared, it hides the egg,
 * gauge and help button and shows a coming-soon background. Otherwise it shows the given dragon's
 * egg and an egg-count gauge. The help button spawns the help popup as a child at local origin and
 * unit scale.
 */
using UnityEngine;

public class DragonModeUIManager : MonoBehaviour
{
	public GameObject bg;
	public GameObject egg;
	
	public GameObject eggBg;
	
	public GameObject help;
	public UISprite gauge;
	public UILabel gaugeLabel;

	public GameObject helpPrefab;
	
	public void updateDragonModeUI(int dragonCharID){
		if(Singleton<UserData>.Instance.getIsAllClearDragonMode()){
			egg.SetActive(false);
			eggBg.SetActive(false);
			help.SetActive(false);
			
			gauge.enabled = false;
			gaugeLabel.enabled = false;
			
			bg.GetComponent<UISprite>().spriteName = "ui_shop_top_commingsoon";
			
			
		}else{
			string spriteName = "ui_shop_top_dragonmode_egg_";
			
			// A dragonCharID of -1 hides the egg; any other value is cast to CHAR_ID and looked up
			// in CharacterPath.
			if(dragonCharID != -1){
				egg.SetActive(true);
				
				spriteName += Singleton<GameData>.Instance.CharacterPath[(GameData.CHAR_ID)dragonCharID].name;
				
				egg.GetComponent<UISprite>().spriteName = spriteName;
				
			}else{
				egg.SetActive(false);
			}
			
			int dragonEgg = Singleton<UserData>.Instance.dragonEgg;
			int eggCount = Singleton<GameData>.Instance.DRAGON_UNLOCK_COUNT;

			// Clamped so the gauge never overfills; for example, 12 eggs against 10 shows 10/10
			// with a full gauge.
			if(dragonEgg > eggCount){
				dragonEgg = eggCount;
			}
			
			string currentEggStr = dragonEgg.ToString() + "/" + eggCount.ToString();
			
			gaugeLabel.text = currentEggStr;
			gauge.fillAmount = (float)dragonEgg / (float)eggCount;
		}
	}
	
	public void onSelectHelpButton(){
		
		GameObject helpObj = Instantiate(helpPrefab) as GameObject;
		
		helpObj.transform.parent = this.transform;
		helpObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		helpObj.transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
