/*
 * Builds the sprite name for a pet's evolution icon from the pet, an evolution level and an on/off
 * state. The result is a base name for the pet, then the level, then "_on" or "_off".
 */
using UnityEngine;
using LitJson;

public partial class GameData : Singleton<GameData>{
	//Evo icon 반환 함수
	public string getPetEvolutionIconName(PET_ID petID, int level, bool isOn){
		// Starts empty, so a pet not matched below gets only the suffix. For example, level 3 and
		// off gives "3_off".
		string tempString 	= string.Empty;
		// Each listed pet maps to its own "ui_evo_" base name; the level is not range-checked
		// anywhere here.
		switch(petID){
		case PET_ID.PET_DOG:		tempString = "ui_evo_dog";			break;
		case PET_ID.PET_CAT:		tempString = "ui_evo_cat";			break;
		case PET_ID.PET_FLOWER:		tempString = "ui_evo_flower";		break;
		case PET_ID.PET_GORILLA:	tempString = "ui_evo_gorilla";		break;
		case PET_ID.PET_PENGUIN:	tempString = "ui_evo_penguin";		break;
		case PET_ID.PET_PIG:		tempString = "ui_evo_pig";			break;
		case PET_ID.PET_SNAIL:		tempString = "ui_evo_snail";		break;
		case PET_ID.PET_PARROT:		tempString = "ui_evo_parrot";		break;
		case PET_ID.PET_TUNA:		tempString = "ui_evo_tuna";			break;
		case PET_ID.PET_RABBIT:		tempString = "ui_evo_rabbit";		break;
		case PET_ID.PET_DINOSAUR:	tempString = "ui_evo_dinosaur";		break;
		case PET_ID.PET_ROBOT:		tempString = "ui_evo_robot";		break;
		case PET_ID.PET_CHAMELEON:	tempString = "ui_evo_chameleon";	break;
		case PET_ID.PET_TREE:		tempString = "ui_evo_tree";			break;
		case PET_ID.PET_KANGAROO:	tempString = "ui_evo_kangaroo";		break;
		case PET_ID.PET_SCARECROW:	tempString = "ui_evo_scarecrow";	break;
		case PET_ID.PET_FROG:       tempString = "ui_evo_frog";			break;
		case PET_ID.PET_MOLE:       tempString = "ui_evo_mole";			break;
		case PET_ID.PET_SEAL:       tempString = "ui_evo_seal";			break;
		case PET_ID.PET_CROCODILE:  tempString = "ui_evo_crocodile";	break;
		case PET_ID.PET_FLYINGSQUIRREL:	tempString = "ui_evo_flyingsquirrel";	break;
		case PET_ID.PET_BLOWFISH:       tempString = "ui_evo_blowfish";			break;
		case PET_ID.PET_GENIE:  tempString = "ui_evo_genie";	break;
		case PET_ID.PET_RAIKY:  tempString = "ui_evo_raiky";	break;
		case PET_ID.PET_FOX:  tempString = "ui_evo_fox";	break;
		case PET_ID.PET_RUDOLPH:  tempString = "ui_evo_rudolph";	break;
		case PET_ID.PET_WOLF:  tempString = "ui_evo_wolf";	break;
		case PET_ID.PET_DONKEY:  tempString = "ui_evo_donkey";	break;
		case PET_ID.PET_SKUNK:  tempString = "ui_evo_skunk";	break;
		case PET_ID.PET_MEERKAT:  tempString = "ui_evo_meerkat";	break;
		case PET_ID.PET_GARGOYLE:  tempString = "ui_evo_gargoyle";	break;
		default:break;
		}
		// Off is the default; only isOn being true switches it.
		string onString 	= "off";
		if(isOn) { onString = "on"; }
		// The int level is appended directly with no separator before it. PET_CAT, level 2, on
		// yields "ui_evo_cat2_on".
		tempString 			+= level + "_" + onString;

		// The name is returned as built; no sprite lookup or existence check happens here.
		return tempString;
	}
}
