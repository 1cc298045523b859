/*
 * Animates and places the selected pet beside the player, and does nothing when no pet is chosen.
 * Start plays the idle clip. petAnimation switches between the right and left walk clips, or, for
 * the chameleon, cycles through numbered clips whose count grows with pet level. setPosition moves
 * the pet and mirrors it on a turn.
 */
using UnityEngine;

public class PetMove : MonoBehaviour {

    public tk2dSpriteAnimator        anim;

    Transform        _petTransform;

    int             _aniIndex;

	// Use this for initialization
	void Start () {

        anim = GetComponent<tk2dSpriteAnimator>();

        _petTransform = transform;

        // This is the 1-based suffix of the next chameleon clip name.
        _aniIndex = 1;

        if (Singleton<UserData>.Instance.selectedPetID != GameData.PET_ID.PET_EMPTY)
        {
            string aniname = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle;
            anim.Play(aniname);
        }
    }

    public void petAnimation(bool isWalking)
    {
        if (Singleton<GameData>.Instance.Failed == true || Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY)
        {
            return;
        }
        if (Singleton<GameData>.Instance.SelectPet == GameData.PET_ID.PET_CHAMELEON)
        {
            // Pet level sets the clip count: level 1 gives 1, level 2 gives 3, level 3 gives 5,
            // and any other level, including 0, gives 7.
            int maxIndex = 1;
            switch (Singleton<UserData>.Instance.getPetLevel(GameData.PET_ID.PET_CHAMELEON))
            {
                case 1:
                    maxIndex = 1;
                    break;
                case 2:
                    maxIndex = 3;
                    break;
                case 3:
                    maxIndex = 5;
                    break;
                default:
                    maxIndex = 7;
                    break;

            }

            string aniName = "Pet_chameleon_left";
            aniName += _aniIndex;

            // The name is built before the index moves on. At level 2 (maxIndex 3), successive
            // calls play left1, left2, left3, then left1 again.
            if (_aniIndex < maxIndex)
                _aniIndex += 1;
            else
                _aniIndex = 1;

            anim.Play(aniName);
        }
        else if (isWalking)
            anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniRight);
        else
            anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniLeft);
    }

    public void setPosition(Vector3 pos, bool isTurn)
    {
        if (Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY)
        {
            return;
        }

        _petTransform.localPosition = pos;

        if (isTurn)
        {
            // Negating x mirrors the sprite. y and z are set to 1, so any other scale on those
            // axes is reset.
            _petTransform.localScale = new Vector3(_petTransform.localScale.x * -1, 1, 1);
        }
    }
}
