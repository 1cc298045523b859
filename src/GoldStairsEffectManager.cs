/*
 * Plays a one-shot gold stairs effect on a pooled object: playAnimation marks the pool slot as
 * used, which activates it, and the completion callback frees the slot, which deactivates it.
 */
using UnityEngine;

public class GoldStairsEffectManager : MonoBehaviour {

    tk2dSpriteAnimator          anim;
    GameObject                  _myObject;

    void Awake()
    {
        anim = GetComponent<tk2dSpriteAnimator>();
    }

    public void playAnimation()
    {
        gameObject.GetComponent<MemoryPoolObject>().setUse(true);

        anim.AnimationCompleted = _completeAnimation;

        anim.Play("effect_goldstairs");
    }

    void _completeAnimation(tk2dSpriteAnimator anim, tk2dSpriteAnimationClip clip)
    {
        // 메모리풀로 처리되므로 비활성화
        gameObject.GetComponent<MemoryPoolObject>().setUse(false);
    }
}
