/*
 * Holds one callback and invokes it from onCompleteAnimation. Setting a new callback replaces the
 * old one, and with none set the call does nothing.
 */
using UnityEngine;

public class RandomRewardManager : MonoBehaviour {

    System.Action _completeAnimation;

	public void setAnimation(System.Action completeAnimation)
    {
        _completeAnimation = completeAnimation;
    }

    public void onCompleteAnimation()
    {
        if(_completeAnimation != null)
        {
            _completeAnimation();
        }
    }
}
