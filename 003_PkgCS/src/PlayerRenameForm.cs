/*
 * Rename dialog that shows the diamond cost of the player's next name change, keeps the input free
 * of whitespace and within a byte limit, and sends a change-name request. The cost depends on
 * ChangedNameCount. The chosen name is held in _nicknameToChange from the moment the request is
 * sent until the response arrives. On success, the player's nickname and change count are updated
 * and the main and lord detail forms are refreshed if they are open.
 */
using System;
using System.Text.RegularExpressions;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;
public class PlayerRenameForm : Form 
{
    /// <summary>
    /// Result codes from the change-name response; any other code reaches no case and shows
    /// nothing.
    /// </summary>
    private const int ChangeNameSuccess = 0;
    private const int ChangeNameGoldNotEnough = -197;
    private const int ChangeNameUsed = -198;

    /// <summary>
    /// Name sent with the last request; it is applied to the player only when the response reports
    /// success.
    /// </summary>
    private string _nicknameToChange;

    public UIInput input_changename;
    public GameObject btn_confirmRename;
    public GameObject btn_ignoreRename;
    public UILabel lbl_costValue;

    void Awake()
    {
        UIEventListener.Get(btn_confirmRename).onClick = this.OnClickConfirmRename;
        UIEventListener.Get(btn_ignoreRename).onClick = this.OnClickIgnoreRename;

        EventDelegate.Add(input_changename.onChange, OnInputChange);
    }

    protected override void OnOpen()
    {
        var curCostValue = ResDataSingleton<PlayerIndividuationDataManager>.Instance().GetChangeNameCostValue(Singleton<PlayerGameInfo>.Instance().ChangedNameCount);
        lbl_costValue.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[AFAFAF]本次改名需要花费[-] [66AEFF]{0}[-] [AFAFAF]钻石[-]"), curCostValue);
    }
    void OnInputChange()
    {
        string inputText = input_changename.value;
        // \s removes spaces, tabs and newlines anywhere in the text, not just at the ends.
        inputText = Regex.Replace(inputText, @"\s", "");
        // A characterLimit of 0 or less turns off the byte check.
        if (input_changename.characterLimit > 0)
        {
            if (StringUtility.GetStringByteLength(inputText) > input_changename.characterLimit)
            {
                // Drops one character from the end at a time until the length fits; how bytes are
                // counted is decided by GetStringByteLength.
                while (StringUtility.GetStringByteLength(inputText) > input_changename.characterLimit)
                {
                    inputText = inputText.Substring(0, inputText.Length - 1);
                }
            }
        }
        input_changename.value = inputText;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_RENAME;
    }

    private void OnClickConfirmRename(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        string str = Regex.Replace(input_changename.value, @"\s", "");

        // A name made only of whitespace becomes empty after stripping and is rejected here.
        if (string.IsNullOrEmpty(str))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("名字不能为空"));
            return;
        }
        uint costDiamond = ResDataSingleton<PlayerIndividuationDataManager>.Instance().GetChangeNameCostValue(Singleton<PlayerGameInfo>.Instance().ChangedNameCount);
        // This local diamond check uses the same count-based cost shown in OnOpen; the server
        // still has its own not-enough result code.
        if (Singleton<PlayerGameInfo>.Instance().Diamond.Value < costDiamond)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
            return;
        }
        _nicknameToChange = str;
        CSPKG pkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CHANGE_NAME_REQ);
        CSChangeNameReq csChangeNameReq = pkg.stBody.stCSChangeNameReq;
        csChangeNameReq.szNickname = StringUtility.StringToUTF8Bytes(str);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref pkg, new CSMsgDelegate(RequestChangeNicknameResponse), false);
    }
    private void RequestChangeNicknameResponse(CSMsgResult result, CSPKG msg)
    {
        // Failed or empty responses are dropped without a message, so the dialog stays open for
        // another try.
        if (result != CSMsgResult.NoError || msg == null)
        {
            return;
        }

        CSChangeNameRes stRes = msg.stBody.stCSChangeNameRes;
        if (stRes == null)
        {
            return;
        }

        switch (stRes.iResulst)
        {
            case ChangeNameSuccess:
                {
                    // 关闭当前界面
                    Form.SafeClose(FormType.FORM_TYPE_RENAME);

                    // 记录昵称
                    Singleton<PlayerGameInfo>.Instance().Nickname = _nicknameToChange;
                    // Raising the count makes the next rename use the next cost step.
                    Singleton<PlayerGameInfo>.Instance().ChangedNameCount++;
                    // Forms whose Instance is null are skipped.
                    if (MainForm.Instance != null)
                    {
                        MainForm.Instance.RefreshPlayerNickname();
                    }
                    if (LordDetailForm.Instance != null)
                    {
                        LordDetailForm.Instance.RefreshPlayerNewNickname();
                    }
                    break;
                }
            case ChangeNameGoldNotEnough:
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金钱不足"));
                    break;
                }
            case ChangeNameUsed:
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该名字已被占用，请重新输入！"));
                    break;
                }
        }
    }
    private void OnClickIgnoreRename(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_RENAME);
    }
}
