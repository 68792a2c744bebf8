/*
 * Shows the player's recent PvP fight records and lets one be shared to world or guild chat.
 * Opening sends a request for 30 combat entries and binds the reply to the grid as FightLogData
 * items. Each row's share button calls ShareLog through the static Instance, which is set only
 * between OnOpen and OnClose. The share buttons turn the stored entry into a FightLogShareData
 * holding attacker and defender names, serialize it to JSON and send it as a chat message.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using DG.Tweening;
using LitJson;
using PkgCS;
using UnityEngine;

public class PvpDotaFightLogForm : Form
{
    private static PvpDotaFightLogForm mInstance = null;

    public static PvpDotaFightLogForm Instance
    {
        get { return mInstance; }
    }

    public UIItemGrid mGrid = null;
    public GameObject m_temple = null;
    public GameObject btn_back = null;

    public GameObject obj_sharePanel = null;
    public GameObject btn_shareWorld = null;
    public GameObject btn_shareGang = null;
    public GameObject btn_closePanel = null;

    private void Awake()
    {
        mGrid.m_template = m_temple;
        UIEventListener.Get(btn_back).onClick = OnClickBack;

        UIEventListener.Get(btn_shareWorld).onClick = OnClickShareToWorld;
        UIEventListener.Get(btn_shareGang).onClick = OnClickShareToGang;
        UIEventListener.Get(btn_closePanel).onClick = OnClickClosePanel;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;
        obj_sharePanel.SetActive(false);

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetCombatVedioReq);
        // Asks for 30 records, filling szCombatidx with indices 0 through 29.
        msg.stBody.stDotaPVPGetCombatVedioReq.bCombatcnt = 30;
        for (byte i = 0; i < msg.stBody.stDotaPVPGetCombatVedioReq.bCombatcnt; ++i)
        {
            msg.stBody.stDotaPVPGetCombatVedioReq.szCombatidx[i] = i;
        }
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, RequestGetFightLogResponse);
    }

    protected override void Update()
    {
        base.Update();
        // Escape acts like the back button whenever the form manager lets this form respond.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }

    void RequestGetFightLogResponse(CSMsgResult result, CSPKG msg)
    {
        // On failure or a null message, the grid keeps its current data.
        if (result == CSMsgResult.Success && msg != null)
        {
            GetCombatVedioRes GetCombatVedioRes = msg.stBody.stDotaPVPGetCombatVedioRes;
            List<UIItemData> LogData = new List<UIItemData>();
            // Entries are read from last to first, so the grid lists them in reverse of the
            // reply's order.
            for (int i = GetCombatVedioRes.bCombatcnt - 1; i >= 0; --i)
            {
                FightLogData data = new FightLogData();
                data.info = GetCombatVedioRes.astCombatBaseData[i];
                LogData.Add(data);
            }
            mGrid.DataProvider = LogData;
        }
    }

    protected override void OnClose()
    {
        // Instance is null after closing, so row share clicks only work while the form is open.
        mInstance = null;
        base.OnClose();
    }

    void OnClickBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    FightLogData _ShareData = null;
    /// <summary>
    /// Stores the row's entry for the share buttons; a null entry leaves the panel hidden.
    /// </summary>
    public void ShareLog(FightLogData data)
    {
        _ShareData = data;
        if (_ShareData == null)
            return;
        obj_sharePanel.SetActive(true);
    }

    void OnClickShareToWorld(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        FightLogShareData data = GetShareData(_ShareData);
        if (data != null)
        {
            string cnt = JsonMapper.ToJson(data);
            SingleObj<ChatManager>.Inst.RequestSendChatInfo(cnt, CHAT_TYPE.CHAT_TYPE_WORLD);
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("分享成功"));
            obj_sharePanel.SetActive(false);
        }
    }

    void OnClickShareToGang(GameObject btn)
    {
        // A GangId of 0 means the player is in no guild, so guild sharing is refused with a tip.
        if (GangInfo.GangId == 0)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请先加入公会"));
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
            FightLogShareData data = GetShareData(_ShareData);
            if (data != null)
            {
                string cnt = JsonMapper.ToJson(data);
                SingleObj<ChatManager>.Inst.RequestSendChatInfo(cnt, CHAT_TYPE.CHAT_TYPE_GUILD);
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("分享成功"));
                obj_sharePanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Works out the player's side from bCombatType and iRanking. Type 1 with a positive ranking,
    /// or type 2 with zero, makes the player the attacker and the ranker the defender. Type 1 with
    /// zero, or type 2 with a negative ranking, swaps the roles. Any other combination leaves both
    /// names null, while FindUID is always filled. Without a login open id, the player is named
    /// Offline.
    /// </summary>
    FightLogShareData GetShareData(FightLogData logData)
    {
        if (logData == null)
            return null;
        FightLogShareData data = new FightLogShareData();
        if ((logData.info.bCombatType == 1 && logData.info.iRanking > 0)
            || (logData.info.bCombatType == 2 && logData.info.iRanking == 0))
        {
            data.NameOfDef = StringUtility.UTF8BytesToString(logData.info.szRankerName);
            string name = Singleton<PlayerGameInfo>.Instance().Nickname;
            if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                name = "Offline";
            }
            data.NameOfAtk = name;
        }
        else if ((logData.info.bCombatType == 1 && logData.info.iRanking == 0)
            || (logData.info.bCombatType == 2 && logData.info.iRanking < 0))
        {
            data.NameOfAtk = StringUtility.UTF8BytesToString(logData.info.szRankerName);
            string name = Singleton<PlayerGameInfo>.Instance().Nickname;
            if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                name = "Offline";
            }
            data.NameOfDef = name;
        }
        data.FindUID = StringUtility.UTF8BytesToString(logData.info.szFindUID);

        return data;
    }

    void OnClickClosePanel(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        obj_sharePanel.SetActive(false);
    }
}

/// <summary>
/// Grid item wrapping one fight log entry from the server reply.
/// </summary>
public class FightLogData : UIItemData
{
    public PvpFightLogBaseInfo info;
}
