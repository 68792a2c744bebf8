/*
 * Shows the Dota PVP leaderboard with a daily tab and a real-time tab. Opening the form clears the
 * cached list, selects the daily toggle and requests daily data. Every request's response goes
 * through RequestGetRankInfoResponse into SetRankDataOnUI, which builds the grid rows. A list of
 * type 0 is cached, so the real-time tab redraws from that cache until the form reopens. The daily
 * tab requests again on every click.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using UnityEngine;


public class PvpDotaRankForm : Form
{
    /// <summary>
    /// Set in OnOpen and cleared in OnClose, so Instance is null while the form is closed.
    /// </summary>
    private static PvpDotaRankForm mInstance;
    public static PvpDotaRankForm Instance
    {
        get { return mInstance; }
    }
    public GameObject btn_back = null;
    public GameObject btn_daily = null;
    public GameObject btn_realtime = null;
    public UIItemGrid mGrid = null;
    public GameObject obj_temple = null;
    /// <summary>
    /// Cached list of type 0. It is null after each OnOpen until such a response arrives, and
    /// OnClickRealtime requests only while it is null.
    /// </summary>
    public GetRankingListRes rankDataRealTime = null;

    private void Awake()
    {
        UIEventListener.Get(btn_back).onClick = OnClickGoBack;
        UIEventListener.Get(btn_daily).onClick = OnClickDaily;
        UIEventListener.Get(btn_realtime).onClick = OnClickRealtime;
        // 初始化排行榜数据Grid
        mGrid.m_template = obj_temple;
    }

    protected override void OnOpen()
    {
        mInstance = this;
        base.OnOpen();
        rankDataRealTime = null;
        btn_daily.gameObject.GetComponent<UIToggle>().value = true;
        ResDataSingleton<PvpDotaDataMgr>.Instance().GetRankData(eRankType.eRankTypeDaily, RequestGetRankInfoResponse);
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    /// <summary>
    /// 获取排行榜数据回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    void RequestGetRankInfoResponse(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            GetRankingListRes rankData = msg.stBody.stDotaPVPGetRankListRes;
            // Only type-0 lists are kept. Daily lists are drawn and then dropped.
            if (rankData.bListType == 0)
                rankDataRealTime = rankData;
            if (rankData != null)
            {
                SetRankDataOnUI(rankData);
            }
        }
    }

    /// <summary>
    /// For type 0, the player's own entry goes first, with its level refreshed from PlayerGameInfo.
    /// Any server entry with the login open id is then skipped, so the player appears once. For
    /// example, a list of 50 that includes the player gives 1 + 49 rows.
    /// </summary>
    public void SetRankDataOnUI(GetRankingListRes res)
    {
        List<UIItemData> tempRankers = new List<UIItemData>();
        // 添加自己的数据(前1000名名次在前1000名是显示自己的数据 ，1000名后换成自己)
        if (res.bListType == 0)
        {
            PvpDotaRankerData tempSelfData = new PvpDotaRankerData();
            tempSelfData.playerData = ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpDotaPlayerInfo;
            tempSelfData.playerData.stBaseData.bLevel = (byte)Singleton<PlayerGameInfo>.Instance().Level.Value;
            tempRankers.Add(tempSelfData);
        }

        // 添加其它的数据
        for (int i = 0; i < res.dwPlayerCnt; i++)
        {
            if (res.bListType == 0)
            {
                if (MonoSingleton<SSNetwork>.Instance().LoginOpenID.Equals(StringUtility.UTF8BytesToString(res.astPlayerData[i].stBaseData.szOpenid)))
                {
                    // 排除掉自己的数据
                    continue;
                }
            }
            PvpDotaRankerData tempData = new PvpDotaRankerData();
            tempData.playerData = res.astPlayerData[i];
            // Only rows from a type-1 list are flagged daily. PvpDotaRankSlot uses the flag to
            // skip the highlighted own-row layout.
            tempData.isDailyRank = res.bListType == 1;
            tempRankers.Add(tempData);
        }
        mGrid.DataProvider = tempRankers;
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }

    void OnClickGoBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickDaily(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        ResDataSingleton<PvpDotaDataMgr>.Instance().GetRankData(eRankType.eRankTypeDaily, RequestGetRankInfoResponse);
    }

    void OnClickRealtime(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        // Once cached, no request is sent, so this tab shows data from its first fetch since the
        // form opened.
        if (rankDataRealTime != null)
        {
            SetRankDataOnUI(rankDataRealTime);
        }
        else
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().GetRankData(eRankType.eRankTypeRealTime, RequestGetRankInfoResponse);
        }
    }
}
