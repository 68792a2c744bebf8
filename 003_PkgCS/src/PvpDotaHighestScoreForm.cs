/*
 * Shows a popup for a new best rank. SetInfo fills the old rank, new rank, gain and reward labels
 * and stores a callback. OK pops the form, then runs that callback. Instance is non-null only
 * between OnOpen and OnClose.
 */
using UnityEngine;
using System;
using Assets.Scripts.Common;

public class PvpDotaHighestScoreForm : Form {
    public GameObject btn_ok = null;
    public UILabel lbl_currentRank = null;
    public UILabel lbl_oldRank = null;
    public UILabel lbl_reward = null;
    public UILabel lbl_Up = null;

    private Action _callBack = null;

    private static PvpDotaHighestScoreForm mInstance = null;

    public static PvpDotaHighestScoreForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        UIEventListener.Get(btn_ok).onClick = OnClickOk;
    }

    void OnClickOk(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PopForm();

        // The callback runs after PopForm, so whatever it does happens with this popup already
        // popped.
        if (_callBack != null)
            _callBack();
    }

    protected override void OnOpen()
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        base.OnOpen();
        mInstance = this;
    }

    protected override void OnClose()
    {
        mInstance = null;
        base.OnClose();
    }

    public void SetInfo(uint oldRank, uint nowRank, uint reward, Action callBack)
    {
        _callBack = callBack;
        lbl_currentRank.text = nowRank.ToString();
        lbl_oldRank.text = oldRank.ToString();
        // The gain is old rank minus new rank inside NGUI colour tags; for example, old 120 and
        // new 100 shows 20.
        lbl_Up.text = string.Format("[52ff00]{0}[-] )",(oldRank - nowRank));
        lbl_reward.text = reward.ToString();
    }
}
