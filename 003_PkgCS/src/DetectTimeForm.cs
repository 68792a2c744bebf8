/*
 * Shows a confirmation dialog with a formatted duration and a localized prompt that names a
 * target, then reports the player's choice through a callback. Awake binds the labels and buttons
 * and publishes the static Instance, so SetInfo must be called after the form exists. OK, Cancel
 * and a background click each play the button sound, pop the form, and then call the stored
 * callback with true for OK or false otherwise.
 */
using UnityEngine;
using System;
using Assets.Scripts.Common;

public class DetectTimeForm : Form
{
    private UILabel _lblTime;
    public UILabel lblTime { get { return _lblTime; } }

    private UILabel _lblContent;
    public UILabel lblContent { get { return _lblContent; } }

    private UIButton _btnOk;
    public UIButton btnOk { get { return _btnOk; } }

    private UIButton _btnCancel;
    public UIButton btnCancel { get { return _btnCancel; } }

    private void DoRegisterItem()
    {
        _lblTime = Util.Get<UILabel>(this.gameObject, "Sprite/out_lblTime");
        _lblContent = Util.Get<UILabel>(this.gameObject, "Sprite/out_lblContent");
        _btnOk = Util.Get<UIButton>(this.gameObject, "Sprite/out_btnOk");
        UIEventListener.Get(_btnOk.gameObject).onClick = btnOkClick;
        _btnCancel = Util.Get<UIButton>(this.gameObject, "Sprite/out_btnCancel");
        UIEventListener.Get(_btnCancel.gameObject).onClick = btnCancelClick;
    }

    private static DetectTimeForm instance;
    public static DetectTimeForm Instance { get { return instance; } private set { instance = value; } }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        // A click on the background is handled exactly like Cancel, so dismissing the dialog this
        // way reports false to the caller.
        UIEventListener.Get(Util.Get<Transform>(this.gameObject, "Bg").gameObject).onClick = btnCancelClick;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    public void SetInfo(int time, string targetName, Action<bool> callBack)
    {
        // Only the latest callback is kept; calling SetInfo again before a button is clicked
        // replaces the earlier callback, which then never fires.
        _callBack = callBack;
        lblTime.text = Util.GetTime(time);
        lblContent.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("侦查将消耗一支部队，是否确认侦查[fbd068]{0}[-]?"), targetName);
    }

    private Action<bool> _callBack;
    void btnOkClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PopForm();
        if (_callBack != null) _callBack(true);
    }

    void btnCancelClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PopForm();
        if(_callBack!=null) _callBack(false);
    }
}
