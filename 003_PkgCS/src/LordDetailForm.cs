/*
 * SetPlayerDetail fills the labels from an OtherPlayerDetailInfo and keeps it, and the chat and
 * mail buttons later act on that stored info. Whether the card is the player's own comes from
 * comparing the info's open ID with the login open ID. Awake wires the three buttons, and Instance
 * is set between OnOpen and OnClose.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

/// <summary>
/// Detail card of a player (another one, or oneself): name, levels, prosperity and fight record,
/// with whisper and mail buttons that stay off for oneself.
/// </summary>
public class LordDetailForm : Form
{
    /// <summary>
    /// Set only while the form is open.
    /// </summary>
    public static LordDetailForm Instance { get; private set; }

    public UILabel lbl_Name = null;
    public UILabel lbl_Level = null;
    public UILabel lbl_VipLevel = null;
    public UILabel lbl_CityLevel = null;
    public UILabel lbl_Prosper = null;
    public UILabel lbl_Record = null;
    public GameObject btn_Chat = null;
    public GameObject btn_Mail = null;
    public GameObject btn_Close = null;

    private OtherPlayerDetailInfo _info;

    private bool IsMe
    {
        // The card is the player's own when the UTF-8 open ID bytes decode to the login open ID;
        // before any info is set it is never the own card.
        get { return _info != null && StringUtility.UTF8BytesToString(_info.szOpenid) == MonoSingleton<SSNetwork>.Instance().LoginOpenID; }
    }

    void Awake()
    {
        UIEventListener.Get(btn_Chat).onClick = OnChatClick;
        UIEventListener.Get(btn_Mail).onClick = OnMailClick;
        UIEventListener.Get(btn_Close).onClick = OnCloseClick;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_LORDDETAIL;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Instance = this;
    }

    protected override void OnClose()
    {
        Instance = null;
        base.OnClose();
    }

    public void SetPlayerDetail(OtherPlayerDetailInfo info)
    {
        _info = info;
        lbl_Name.text = StringUtility.UTF8BytesToString(info.szName);
        lbl_Level.text = info.bLevel.ToString();
        lbl_VipLevel.text = info.bVipLevel.ToString();
        lbl_CityLevel.text = info.bCityLevel.ToString();
        lbl_Prosper.text = info.dwProsper.ToString();
        CombatLogData log = info.stCombatLogData;
        // The record shows attack wins/losses, then defence wins/losses, then the detect and kill
        // counts, for example "12/3 4/5 7 20".
        lbl_Record.text = string.Format("{0}/{1} {2}/{3} {4} {5}", log.dwAttackWinCnt, log.dwAttackLoseCnt, log.dwDefenceWinCnt, log.dwDefenceLoseCnt, log.dwDeteceCnt, log.dwKillCnt);
        Util.SetButtonEnable(btn_Chat, !IsMe);
        Util.SetButtonEnable(btn_Mail, !IsMe);
    }

    /// <summary>
    /// After a rename, the own card shows the new name.
    /// </summary>
    public void RefreshPlayerNewNickname()
    {
        // Only the own card takes the new nickname; on another player's card it would show the
        // wrong name.
        if (IsMe)
            lbl_Name.text = Singleton<PlayerGameInfo>.Instance().Nickname;
    }

    void OnChatClick(GameObject btn)
    {
        // The buttons are disabled for the own card, but the check is repeated so that a click
        // before SetPlayerDetail, or on the own card, does nothing.
        if (_info == null || IsMe)
            return;
        SingleObj<ChatManager>.Inst.ChatToSomeOne(StringUtility.UTF8BytesToString(_info.szOpenid), lbl_Name.text, _info.bLevel, StringUtility.UTF8BytesToString(_info.szIconUrl));
    }

    void OnMailClick(GameObject btn)
    {
        if (_info == null || IsMe)
            return;
        // The receiver's name is left in MailMgr's draft field before the edit form is pushed.
        SingleObj<MailMgr>.Inst.LastEditPlayer = lbl_Name.text;
        MonoSingleton<FormManager>.Instance().PushForm("MailEditForm", true);
    }

    void OnCloseClick(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}
