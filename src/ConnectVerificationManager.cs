/*
 * Builds four versions of a "please wait" message, with zero to three trailing dots, in the
 * current language at Start. Update then shows them in turn on descLabel, one step every 0.2
 * seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConnectVerificationManager : MonoBehaviour {

    public UILabel descLabel;

    private List<string> _descList = new List<string>();

    void Start() {
        string desc = string.Empty;
        if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN) {
            desc = "결제 완료중 입니다.\n잠시만 기다려 주세요";
        }
        else {
            desc = "Please wait";
        }
     
        _descList.Add(desc);
        _descList.Add(desc + ".");
        _descList.Add(desc + "..");
        _descList.Add(desc + "...");
    }

    private float _nowTime;
    private int _nowIndex;
    void Update() {
        // The strict comparison means a step fires on the first frame after more than 0.2 seconds
        // has built up.
        if (this._nowTime > 0.2f) {
            this._updateDescription();
            this._nowTime = 0f;
        }
        this._nowTime += Time.deltaTime;
    }

    /// <summary>
    /// The current entry is shown before the index advances, and the index wraps at the list count.
    /// The cycle is 0,1,2,3,0 for the four entries.
    /// </summary>
    private void _updateDescription() {
        this.descLabel.text = this._descList[this._nowIndex];
        this._nowIndex ++;
        if (this._nowIndex >= this._descList.Count) {
            this._nowIndex = 0;
        }
    }
}
