/*
 * Lets the player write an alliance mail. The send button checks that the title and body are not
 * empty, closes the form and sends both through GangInfo.RequestSendMail. The close button and
 * Escape shut the form without sending.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class GangMailForm : Form
{
    public GameObject btn_confirmSendMail;
    public UIInput input_title;
    public UIInput input_mainbody;

    public GameObject btn_close;


    void Awake()
    {
        UIEventListener.Get(btn_confirmSendMail).onClick = OnClickSendMail;
        UIEventListener.Get(btn_close).onClick = OnClickClose;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGMAIL;
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            this.OnClickClose(null);
        }
    }

    void OnClickSendMail(GameObject button)
    {
        // Each empty field shows its own localized tip and stops the send; the title is checked
        // before the body.
        if (string.IsNullOrEmpty(input_title.value))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("标题不能为空"));
            return;
        }
        if (string.IsNullOrEmpty(input_mainbody.value))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("内容不能为空"));
            return;
        }
        // The form is closed first, and the input values are read for the request afterwards.
        Form.SafeClose(FormType.FORM_TYPE_GANGMAIL);
        GangInfo.RequestSendMail(input_title.value, input_mainbody.value);
    }

    void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_GANGMAIL);
    }
}
