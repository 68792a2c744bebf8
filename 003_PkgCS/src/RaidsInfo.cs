/*
 * Tracks a single ongoing raid for the player: its level, difficulty and finish time in
 * Time.realtimeSinceStartup seconds. While a raid is active, a repeating one-second Scheduler
 * timer checks whether the finish time has passed and then sends the raid-end request. A failed
 * end result makes it ask the server for the raid status, which restarts tracking if a raid is
 * still running.
 */
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// 自动挂机状态类;
/// </summary>
public class RaidsInfo
{

    bool m_isHaveRaids = false;
    int m_levelIndex = 0;
    int m_levelDifficulty = 0;
    ulong m_finishTime = 0;
    private int m_LevelHeartCost = 0;

    public PkgCS.RaidsByDiamondData RaidsByDiamondInfo { get {return mRaidsByDiamondInfo;} set {mRaidsByDiamondInfo = value;} }
	/// <summary>
	/// PlayerVipInfo.GetQuickRaidsTips reads its dwUseCount to decide whether a VIP0 player may
	/// still buy raids.
	/// </summary>
	private PkgCS.RaidsByDiamondData mRaidsByDiamondInfo = new PkgCS.RaidsByDiamondData();

    public void Init()
    {
        IsHaveRaids = false;
    }

    /// <summary>
    /// The flag is cleared before the request is sent, which removes the timer, so the end request
    /// goes out only once.
    /// </summary>
    public void RefreshRaids()
    {
        if (IsHaveRaids && RaidsDone)
        {
            IsHaveRaids = false;
            RequestRaidsEnd();
        }
    }


    public bool IsHaveRaids
    {
        get { return m_isHaveRaids; }
        set 
        {
            // Removing any existing timer first means that setting true twice still leaves a
            // single repeating timer.
            if (m_isHaveRaids)
            {
                MonoSingleton<Scheduler>.Instance().RemoveTimer(RefreshRaids);
            }
            m_isHaveRaids = value;
            if (m_isHaveRaids)
            {
                MonoSingleton<Scheduler>.Instance().AddTimer(1f, true, RefreshRaids);
            }
            else
            {
                MonoSingleton<Scheduler>.Instance().RemoveTimer(RefreshRaids);
            }
        }
    }

    public bool RaidsDone
    {
        // With m_finishTime still 0, this is true from the start.
        get { return Time.realtimeSinceStartup >= m_finishTime;}
    }

    public int LevelIndex
    {
        get { return m_levelIndex; }
        set { m_levelIndex = value; }
    }

    public int LevelHeartCost
    {
        get { return m_LevelHeartCost; }
        set { m_LevelHeartCost = value; }
    }

    public int LevelDifficulty
    {
        get { return m_levelDifficulty; }
        set { m_levelDifficulty = value; }
    }

    public ulong FinishTime
    {
        get
        {
            return m_finishTime;
        }
        set { m_finishTime = value; }
    }

    public void RequestRaidsEnd()
    {
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RAIDSEND_REQ);
        PkgCS.CSRaidsEndReq req = msg.stBody.stCSRaidsEndReq;

        req.dwLevelID = (uint)this.m_levelIndex;
        req.bDifficulty = (byte)this.m_levelDifficulty;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, OnRaidsEndResponse);
    }

    /// <summary>
    /// Transport failures go to the default error handler and leave the raid flag as it is.
    /// </summary>
    private void OnRaidsEndResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
        {
            MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler(true);
            return;
        }

        PkgCS.CSRaidsEndRes rsp = msg.stBody.stCSRaidsEndRes;
        if (rsp.iRet == 0)
        {
            IsHaveRaids = false;            
        }
        else
        {
            //扫荡返回失败直接请求服务器扫荡状态;
            RequestUpdateRaidsState();
        }

    }

    /// <summary>
    /// Tracking is turned off before the request. A status with iRet 0 turns it back on with the
    /// server's level, difficulty and remaining time; any other outcome leaves it off.
    /// </summary>
    public void RequestUpdateRaidsState()
    {
        IsHaveRaids = false;
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RAIDSSTATUS_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate(CSMsgResult result, PkgCS.CSPKG rspMsg)
        {
            if (result == CSMsgResult.Success && rspMsg != null)
            {
                PkgCS.CSRaidsStatusRes rsp = rspMsg.stBody.stCSRaidsStatusRes;
                if (rsp.iRet == 0)
                {
                    PkgCS.RaidsStatus info = rsp.stRaidsStatus;

                    IsHaveRaids = true;
                    m_levelIndex = (int)info.dwLevelID;
                    m_levelDifficulty = info.bDifficulty;
                    // The remaining seconds are added to local time since startup and then
                    // truncated. A remaining time of 120 at 30.5 gives 150.
                    m_finishTime = (ulong)(info.iRemainTime + Time.realtimeSinceStartup);
                }
            }
        });
    }
}
