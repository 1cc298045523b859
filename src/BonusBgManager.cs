/*
 * Hides its own GameObject about two seconds after showBonusBg resets the timer, counting frame
 * time in Update.
 */
using UnityEngine;

public class BonusBgManager : MonoBehaviour {

    private float _nowTime;

	// Update is called once per frame
	void Update () {
	    if (_nowTime >= 2f) {
            _hideBonusBg();
        }

        _nowTime += Time.deltaTime;
	}

    public void showBonusBg() {
        _nowTime = 0f;
    }

    public void _hideBonusBg() {
        _nowTime = 0f;
        this.gameObject.SetActive(false);
    }
}
