/*
 * Animates a promotional train banner and then destroys itself. Start picks Korean or English
 * sprite prefixes and begins with the bottom train. Every 0.35 seconds, Update moves the active
 * train 5 units. When the bottom train passes its left limit, it switches to the top train, which
 * runs right until its limit, and then hidePromotion destroys the object. Selecting the promoted
 * character also destroys it and asks UISpriteMgr to open the promotion popup.
 */
using UnityEngine;

public class CrossPromotionManager : MonoBehaviour {

    public GameObject trainTop;
    public GameObject trainBottom;

    private float _nowTime;
    private float _maxTime;

    private float _animationTime;
    private bool _isShowPromotion;
    private bool _isNextFloor;

    private float _nowBottomPositionX;
    private float _nowTopPositionX;

    void Start () {
        this._nowTime = 0f;
        this._maxTime = 120f;

        //PromotionCross 시안은 다음 층으로 이동하는 시안 밖에 없음, startUI는 원 버전 유지 (양방향)
        if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
            trainTop.GetComponent<AnimationManager>().setAnimation(
                AnimationManager.SPRITE_TYPE.NGUI,
                "title_train_right_cross_",
                4,
                0.2f,
                false);

            trainBottom.GetComponent<AnimationManager>().setAnimation(
                AnimationManager.SPRITE_TYPE.NGUI,
                "title_train_left_cross_",
                4,
                0.2f,
                false);
        }
        else {
            trainTop.GetComponent<AnimationManager>().setAnimation(
                AnimationManager.SPRITE_TYPE.NGUI,
                "title_train_right_cross_en_",
                4,
                0.2f,
                false);

            trainBottom.GetComponent<AnimationManager>().setAnimation(
                AnimationManager.SPRITE_TYPE.NGUI,
                "title_train_left_cross_en_",
                4,
                0.2f,
                false);
        }

        // Start begins the run at once, so the banner animates as soon as it is created.
        showPromotion();
    }

	void Update () {

        if (this._isShowPromotion) {
            // Movement is stepped rather than smooth: 5 units per 0.35 seconds. The bottom run
            // from 150 to -150 takes 60 steps, about 21 seconds. The top run from -120 to 120
            // takes 48 steps, about 16.8 seconds.
            if (this._animationTime >= 0.35f) {
                if (this._isNextFloor) {
                    this._nowTopPositionX += 5f;
                    this._updateTrainTopPosition();
                    if (this._nowTopPositionX >= 120f) {
                        // hidePromotion destroys this object, so no further Update steps run after
                        // the top train reaches 120.
                        this.hidePromotion();
                    }
                }
                else {
                    this._nowBottomPositionX -= 5f;
                    this._updateTrainBottomPosition();
                    
                    if (this._nowBottomPositionX <= -150f) {
                        //다음 층에 다시 같은 층이 나오지 않도록 방향 바꿈
                        this.trainTop.SetActive(true);
                        this.trainBottom.SetActive(false);
                        this.trainTop.GetComponent<AnimationManager>().playAnimationLoop("title_train_right_cross_");
                        this._nowTopPositionX = -120f;
                        this._updateTrainTopPosition();
                        this._isNextFloor = true;
                    }
                }

                this._animationTime = 0f;
            }
            this._animationTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// The bottom train's x is set to 150 here but is only applied to the transform on the first
    /// 0.35-second step, which moves it to 145.
    /// </summary>
    public void showPromotion() {
        this._isShowPromotion = true;
        this.trainBottom.GetComponent<AnimationManager>().playAnimationLoop("title_train_left_cross_");
        this._isNextFloor = false;

        this._nowBottomPositionX = 150f;
        this.trainTop.SetActive(false);
        this.trainBottom.SetActive(true);
    }

    public void hidePromotion() {
        this.trainTop.SetActive(false);
        this.trainBottom.SetActive(false);
        this._isShowPromotion = false;

        // Hiding is final: the object is destroyed, so showPromotion cannot be called on it again
        // afterwards.
        Destroy(this.gameObject);
    }

    public void onSelectPromotionCharacter() {
        Destroy(this.gameObject);
        // The popup is opened through UISpriteMgr rather than by this banner, which is already
        // scheduled for destruction.
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().showPromotionPopup();
    }

    //Position Setting
    private void _updateTrainBottomPosition() {
        // The trains use fixed heights: 35 for the bottom train and 135 for the top train. Only x
        // changes.
        this.trainBottom.transform.localPosition = new Vector3(this._nowBottomPositionX, 35f, 0f);
    }

    private void _updateTrainTopPosition() {
        this.trainTop.transform.localPosition = new Vector3(this._nowTopPositionX, 135f, 0f);
    }
}
