/*
 * A mail compose form collects an address, title and body, and sends them as one CS_SEND_MAIL_REQ.
 * Its static Instance is set in Awake and cleared in DoDestroy. The contacts form uses it to fill
 * the address. OnOpen restores the draft kept in MailMgr, and OnClose saves the current inputs
 * back there. Sending first checks that each field is non-empty. The reply handler shows a tip
 * and, on success, clears the fields and pops the form.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using PkgCS;
using UnityEngine;

public class MailEditForm : Form
{
    private UIButton _btnSend;

    private UIInput _inputContent;

    private UIInput _inputTitle;

    private UIButton _btnAdd;

    private UIInput _inputAddress;

    private UIButton _btnClose;

    private static MailEditForm _instance;

    public UIButton btnSend
    {
        get
        {
            return _btnSend;
        }
    }

    public UIInput inputContent
    {
        get
        {
            return _inputContent;
        }
    }

    public UIInput inputTitle
    {
        get
        {
            return _inputTitle;
        }
    }

    public UIButton btnAdd
    {
        get
        {
            return _btnAdd;
        }
    }

    public UIInput inputAddress
    {
        get
        {
            return _inputAddress;
        }
    }

    public UIButton btnClose
    {
        get
        {
            return _btnClose;
        }
    }

    private void DoRegisterItem()
    {
        _btnSend = Util.Get<UIButton>(base.gameObject, "Sprite/out_btnSend");
        UIEventListener.Get(_btnSend.gameObject).onClick = btnSendClick;
        _inputContent = Util.Get<UIInput>(base.gameObject, "Sprite/out_inputContent");
        _inputTitle = Util.Get<UIInput>(base.gameObject, "Sprite/out_inputTitle");
        _btnAdd = Util.Get<UIButton>(base.gameObject, "Sprite/out_btnAdd");
        UIEventListener.Get(_btnAdd.gameObject).onClick = btnAddClick;
        _inputAddress = Util.Get<UIInput>(base.gameObject, "Sprite/out_inputAddress");
        _btnClose = Util.Get<UIButton>(base.gameObject, "Sprite/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    public static MailEditForm Instance
    {
        get => _instance;
        private set => _instance = value;
    }

    private void Awake()
    {
        DoRegisterItem();
        // Publishing the instance here lets MailContactsSlot set the address while the contacts
        // form is open over this one.
        Instance = this;
    }

    public void SetAddressInfo(string value)
    {
        inputAddress.value = value;
    }

    protected override void OnClose()
    {
        // The draft survives closing: address, content and title go to MailMgr, and OnOpen copies
        // them back.
        SingleObj<MailMgr>.Inst.LastEditPlayer = inputAddress.value;
        SingleObj<MailMgr>.Inst.LastEditContent = inputContent.value;
        SingleObj<MailMgr>.Inst.LastEditTitle = inputTitle.value;
        base.OnClose();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        inputAddress.value = SingleObj<MailMgr>.Inst.LastEditPlayer;
        inputTitle.value = SingleObj<MailMgr>.Inst.LastEditTitle;
        inputContent.value = SingleObj<MailMgr>.Inst.LastEditContent;
        // The contacts button is shown only when GangInfo.GangId is nonzero, because its list
        // comes from the gang's members.
        NGUITools.SetActive(btnAdd.gameObject, GangInfo.GangId != 0);
    }

    public void SetAddress(string openId)
    {
        // Unlike SetAddressInfo, this turns a null open id into an empty field.
        inputAddress.value = openId ?? "";
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            btnCloseClick(null);
        }
    }

    public void RequestSendMailResponse(CSMsgResult result, CSPKG msg)
    {
        // A nonzero result, a null package or a missing body ends silently. Only a decoded
        // CSSendMailRes reaches the iRet check.
        if (result != 0 || msg == null)
        {
            return;
        }

        CSSendMailRes stCSSendMailRes = msg.stBody.stCSSendMailRes;
        if (stCSSendMailRes == null)
        {
            return;
        }

        int iRet = stCSSendMailRes.iRet;
        if (iRet == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送成功"), null);
            // The inputs are emptied before PopForm. If popping runs OnClose, it then stores an
            // empty draft, so the next open starts blank.
            inputAddress.value = "";
            inputTitle.value = "";
            inputContent.value = "";
            MonoSingleton<FormManager>.Instance().PopForm();
        }
        else
        {
            // On failure the inputs stay, and the tip shows the server's iRet in the localized
            // error pattern.
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送失败,错误代码{0}"), stCSSendMailRes.iRet), null);
        }
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    private void btnAddClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        MonoSingleton<FormManager>.Instance().PushForm("MailContactsForm", true);
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void btnSendClick(GameObject button)
    {
        // The checks run in order: address, title, content. The first empty field plays the fail
        // sound, shows its tip, and no request is built.
        if (string.IsNullOrEmpty(inputAddress.value))
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请输入收件人信息"), null);
        }
        else if (string.IsNullOrEmpty(inputTitle.value))
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请输入标题"), null);
        }
        else if (string.IsNullOrEmpty(inputContent.value))
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请输入内容"), null);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_SEND_MAIL_REQ);
            CSSendMailReq stCSSendMailReq = msg.stBody.stCSSendMailReq;
            // bType and both construct calls use 4. The personal members of the destination and
            // content are filled right after their construct calls.
            stCSSendMailReq.bType = 4;
            stCSSendMailReq.szTheme = StringUtility.StringToUTF8Bytes(inputTitle.value);
            stCSSendMailReq.stDestId.construct(4L);
            stCSSendMailReq.stDestId.stPersonal.szOpenId = StringUtility.StringToUTF8Bytes(inputAddress.value);
            stCSSendMailReq.stContent.construct(4L);
            stCSSendMailReq.stContent.stPersonnal.szContent = StringUtility.StringToUTF8Bytes(inputContent.value);
            // RequestSendMailResponse handles the reply. The form stays open until a reply with
            // iRet 0.
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, RequestSendMailResponse, true);
        }
    }
}
