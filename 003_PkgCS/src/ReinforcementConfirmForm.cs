/*
 * Shows a confirmation dialog with a current/total count on a slider, then reports the player's
 * choice through a callback. SetContainNum should be called through Instance after the form is
 * pushed, because Instance is set only in Awake and cleared in DoDestroy. OK and Cancel both pop
 * the form first, then invoke the stored callback with true or false.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class ReinforcementConfirmForm : Form
{
    UISlider _sldNum;
    UILabel _lblSld;
    UIButton _btnOk;
    UIButton _btnCancel;
    public UISlider sldNum
    {
        get { return _sldNum; }
    }
    public UILabel lblSld
    {
        get { return _lblSld; }
    }
    public UIButton btnOk
    {
        get { return _btnOk; }
    }
    public UIButton btnCancel
    {
        get { return _btnCancel; }
    }

    void DoRegisterItem()
    {
        _sldNum = Util.Get<UISlider>(gameObject, "Sprite/out_sldNum");
        _lblSld = Util.Get<UILabel>(gameObject, "Sprite/out_sldNum/out_lblSld");
        _btnOk = Util.Get<UIButton>(gameObject, "Sprite/out_btnOk");
        UIEventListener.Get(_btnOk.gameObject).onClick = btnOkClick;
        _btnCancel = Util.Get<UIButton>(gameObject, "Sprite/out_btnCancel");
        UIEventListener.Get(_btnCancel.gameObject).onClick = btnCancelClick;
    }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;
    }
    #region singleton
    static ReinforcementConfirmForm _instance;
    public static ReinforcementConfirmForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }
    #endregion

    System.Action<bool> _callBack;
    public void SetContainNum(byte currentNum, byte totalNum,System.Action<bool> callBack)
    {
        _callBack = callBack;
        lblSld.text = currentNum + " / " + totalNum;
        // Multiplying by 1f makes the division floating point, so 3 of 10 gives 0.3 instead of
        // integer 0.
        sldNum.value = currentNum*1f / totalNum;
    }

    void btnOkClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The form is popped before the callback runs, so the callback sees this form already gone
        // from the stack.
        MonoSingleton<FormManager>.Instance().PopForm();
        if (_callBack != null)
            _callBack(true);
    }

    void btnCancelClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
        if (_callBack != null)
            _callBack(false);
    }
}
