/*
 * Keeps the client's list of live activities and answers queries over it. Refresh builds the list
 * from the activity config table. It keeps instances whose config object is still listed, creates
 * new ones through CreateActivity, and uninitializes the rest, then asks the server for marks.
 * Marks arrive either in a sync response or through the push handler ActivityMarkNtf, and both
 * paths feed each activity via UpdateMark and then ActivityUpdateDelg. The mIsSync and mWantSync
 * flags make SyncActivityMarkIfNeed hold back while a request is outstanding and rerun afterwards.
 * Award claims go through RequestReceiveAward.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using Assets.Scripts.Logical.Online;
using PkgCS;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class ActivityInfo
{
    /// <summary>
    /// Raised by UpdateMark after marks are applied, with every mark id in the message, including
    /// ids that have no local activity.
    /// </summary>
    public static Action<List<uint>> ActivityUpdateDelg; // (actmarkid)

    //======================================================================//
    private static readonly List<Assets.Scripts.Info.Activity.IActivity> ActivityList = new List<Assets.Scripts.Info.Activity.IActivity>();

    //======================================================================//
    public static bool HasVisableActivityItem
    {
        // True when any displayed activity has the PreNotice or Active bit set in its state flags.
        get
        {
            for (int i = 0; i < ActivityList.Count; i++)
            {
                Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
                if (act.IsDisplay)
                {
                    ActivityState state = act.State;
                    if ((state & (ActivityState.PreNotice | ActivityState.Active)) != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    
    public static bool HasAward
    {
        get
        {
            for (int i = 0; i < ActivityList.Count; i++)
            {
                Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
                if (act.HasAward)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Counts displayed activities that have a claimable award; UndisplayedActivityAwardCnt counts
    /// the hidden ones, so the two together equal the number of activities with HasAward.
    /// </summary>
    public static int DisplayedActivityAwardCnt
    {
        get
        {
            int ret = 0;
            for (int i = 0; i < ActivityList.Count; i++)
            {
                Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
                if (act.IsDisplay && act.HasAward)
                {
                    ret++;
                }
            }
            return ret;
        }
    }

    public static int UndisplayedActivityAwardCnt
    {
        get
        {
            int ret = 0;
            for (int i = 0; i < ActivityList.Count; i++)
            {
                Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
                if (!act.IsDisplay && act.HasAward)
                {
                    ret++;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Runs on first use of the class and registers a repeating scheduler timer, with interval
    /// argument 40, bound to SyncActivityMarkTimer.
    /// </summary>
    static ActivityInfo()
    {
        MonoSingleton<Scheduler>.Instance().AddTimer(40, true, SyncActivityMarkTimer);
    }

    /// <summary>
    /// Uninitializes every activity before clearing, so each instance gets its teardown call; no
    /// refresh follows.
    /// </summary>
    public static void Reset()
    {
        for (int i = 0; i < ActivityList.Count; i++)
        {
            ActivityList[i].Uninitialize();
        }
        ActivityList.Clear();
    }

    /// <summary>
    /// Same teardown as Reset, then Refresh rebuilds from config; because the list is emptied
    /// first, Refresh finds nothing to reuse and creates every activity anew.
    /// </summary>
    public static void Initialize()
    {
        for (int i = 0; i < ActivityList.Count; i++)
        {
            ActivityList[i].Uninitialize();
        }
        ActivityList.Clear();

        Refresh();
    }


    public static void Refresh()
    {
        OnlineModule onlinemodule = Singleton<OnlineModule>.Instance();
        // Guest mode, the apple-check mode or being offline leaves the list unchanged and sends no
        // mark sync.
        if ((!onlinemodule.isGuestMode) && (!onlinemodule.IsAppleCheck) && onlinemodule.IsOnline)
        {
            // Every current activity first moves to a removal candidate list. Each one whose
            // config still qualifies moves back, and whatever remains is uninitialized at the end.
            List<Assets.Scripts.Info.Activity.IActivity> toBeRemoved = new List<Assets.Scripts.Info.Activity.IActivity>();
            ActivityList.ForEach(toBeRemoved.Add);
            ActivityList.Clear();

            List<ActivityResInfo> configs = ResDataSingleton<ActivityDataManager>.Instance().ActivityResList;

            // The area id is narrowed to 16 bits before range matching.
            UInt16 svrId = (UInt16)ssProtocolUtility.SvrAreaId;
            DateTime curTime = HeartBeat.Instance.CurrentServerDateTime;
            foreach (ActivityResInfo res in configs)
            {
                // Skips configs whose pre-notice time is still ahead or that do not target this
                // server; an existing activity for such a config stays in toBeRemoved and is torn
                // down.
                if (res.PreNoticeTime > curTime || !res.MatchServerID(svrId)) continue;
                // Matches by config object reference, so a config replaced by a different object
                // counts as new and gets a fresh activity.
                int idx = toBeRemoved.FindIndex(a => a.Res == res);
                if (idx != -1)
                {
                    Assets.Scripts.Info.Activity.IActivity act = toBeRemoved[idx];
                    toBeRemoved.Remove(act);
                    ActivityList.Add(act);
                }
                else
                {
                    Assets.Scripts.Info.Activity.IActivity act = CreateActivity(res.Type);
                    if (act != null)
                    {
                        act.Initialize(res);
                        ActivityList.Add(act);
                    }
                }
            }

            // Teardown runs after the new list is built, for activities whose config vanished or
            // no longer qualifies.
            for (int i = 0; i < toBeRemoved.Count; i++)
            {
                Assets.Scripts.Info.Activity.IActivity act = toBeRemoved[i];
                act.Uninitialize();
            }

            SyncActivityMarkIfNeed();
        }
     
    }

    /// <summary>
    /// 触发类型行为
    /// </summary>
    public static void Trigger(TriggerPoint pt, bool successStop, int param = 0)
    {
        // Only Active activities are visited, in list order; with successStop, the first one
        // returning true ends the loop, for example a LevelOutputActivity at WorldMap.
        List<Assets.Scripts.Info.Activity.IActivity> acts = QueryActivities<Assets.Scripts.Info.Activity.IActivity>(false, ActivityState.Active);
        for (int i = 0; i < acts.Count; i++)
        {
            if (acts[i].Trigger(pt, param) && successStop)
            {
                break;
            }
        }
    }

    private static Assets.Scripts.Info.Activity.IActivity CreateActivity(ActivityType type)
    {
        // Types not listed get an EmptyActivity, and IntegralExchange and RechargeIntegralExchange
        // share one class.
        switch (type)
        {
            case ActivityType.DailyLogin:
                return new DailyLoginAwardActivity();
            case ActivityType.SumLogin:
                return new SumLoginActivity();
            case ActivityType.TaskChain:
                return new TaskActivity();
            case ActivityType.TimingAward:
                return new TimingAwardActivity();
            case ActivityType.DiamondSumSonsume:
                return new DiamondSumConsumeActivity();
            case ActivityType.DiamondOnceCharge:
                return new DiamondOnceChargeActivity();
            case ActivityType.DiamondSumCharge:
                return new DiamondSumChargeActivity();
            case ActivityType.LevelOutput:
                return new LevelOutputActivity();
            case ActivityType.EndlessOutput:
                return new EndlessOutputActivity();
            case ActivityType.TreasureOutput:
                return new TreasureOutputActivity();
            case ActivityType.WebLimitTime:
                return new WebLimitTimeActivity();
            case ActivityType.InviteFriend:
                return new InviteFriendActivity();
            case ActivityType.IntegralExchange:
            case ActivityType.RechargeIntegralExchange:
                return new IntegralExchActivity();
            case ActivityType.OpenSoulBox:
                return new OpenSoulBoxActivity();
            case ActivityType.ACT_TARGET_CONTINUITY_LOGIN:
                return new ContinuityLoginActivity();
            case ActivityType.ACT_TARGET_NEW_PLAYER_LOGIN:
                return new NewPlayerDailyLoginActivity();
            case ActivityType.ACT_TARGET_EVERYDAY_REMIND:
                return new ShowPictureActivity();
            default:
                return new EmptyActivity();
        }
    }

    public static Assets.Scripts.Info.Activity.IActivity GetActivity(ActivityType type, ActivityState mask = ActivityState.Active)
    {
        for (int i = 0; i < ActivityList.Count; i++)
        {
            Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
            // The mask is a flag set, so an activity matches if any of its state bits overlaps it;
            // the first match in list order wins.
            if (act.ActivityType == type && (act.State & mask) != 0)
            {
                return act;
            }
        }
        return null;
    }

    /// <summary>
    /// Looks up by id with no state filter, so pre-notice or finished activities are found too.
    /// </summary>
    public static Assets.Scripts.Info.Activity.IActivity GetActivity(UInt32 id)
    {
        for (int i = 0; i < ActivityList.Count; i++)
        {
            Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
            if (act.ActivityID == id)
            {
                return act;
            }
        }
        return null;
    }

    public static T GetActivity<T>(ActivityState mask = ActivityState.Active) where T : class, Assets.Scripts.Info.Activity.IActivity
    {
        for (int i = 0; i < ActivityList.Count; i++)
        {
            T act = ActivityList[i] as T;
            if (act != null && (act.State & mask) != 0)
            {
                return act;
            }
        }
        return null;
    }

    /// <summary>
    /// Filters by runtime type, state mask and the optional predicate, in list order.
    /// </summary>
    public static List<T> QueryActivities<T>(bool sort = false, ActivityState mask = ActivityState.Active, Predicate<T> filter = null) where T : class, Assets.Scripts.Info.Activity.IActivity
    {
        List<T> ret = new List<T>();
        for (int i = 0; i < ActivityList.Count; i++)
        {
            T act = ActivityList[i] as T;
            if (act != null && (act.State & mask) != 0 && (filter == null || filter(act)))
            {
                ret.Add(act);
            }
        }                      
        if (sort)
        {
            // Orders by Tag, then by config SortID, both ascending; for example Tag 1/SortID 5
            // against Tag 1/SortID 3 gives 5-3=2, so the SortID 3 entry comes first.
            ret.Sort((a1, a2) => a1.Tag != a2.Tag ? (int)a1.Tag - (int)a2.Tag : (int)a1.Res.SortID - (int)a2.Res.SortID);
        }
        return ret;
    }

    public static List<Assets.Scripts.Info.Activity.IActivity> QueryActivities(ActivityType type, bool sort = false, ActivityState mask = ActivityState.Active)
    {
        List<Assets.Scripts.Info.Activity.IActivity> ret = new List<Assets.Scripts.Info.Activity.IActivity>();
        for (int i = 0; i < ActivityList.Count; i++)
        {
            Assets.Scripts.Info.Activity.IActivity act = ActivityList[i];
            if (act.ActivityType == type && (act.State & mask) != 0)
            {
                ret.Add(act);
            }
        }
        if (sort)
        {
            ret.Sort((a1, a2) => a1.Tag != a2.Tag ? (int)a1.Tag - (int)a2.Tag : (int)a1.Res.SortID - (int)a2.Res.SortID);
        }
        return ret;
    }

    #region NetMsg
    private static void SyncActivityMarkTimer()
    {
    }
    
    public static void SyncActivityMarkIfNeed()
    {
        // While a request is outstanding, this only records that another pass is wanted; the
        // response callback calls this method again.
        if (mIsSync)
        {
            mWantSync = true;
        }
        else
        {
            mWantSync = false;
            // Collects the ids of activities whose CheckNeedSyncMark is true; nothing is sent if
            // there are none.
            List<UInt32> lActId = new List<UInt32>();
            for (int i = 0; i < ActivityList.Count; i++)
            {
                if (ActivityList[i].CheckNeedSyncMark())
                {
                    lActId.Add(ActivityList[i].ActivityID);
                }
            }
            if (lActId.Count > 0)
            {
                SyncActivityMark(lActId);
            }
        }
    }

    public static void UpdateMark(CSActivityMarkNtf ntf)
    {
        // Marks whose id has no local activity are skipped.
        for (int i = 0; i < ntf.iCount; ++i)
        {
            activitymark mark = ntf.astActivitymark[i];
            Assets.Scripts.Info.Activity.IActivity act = GetActivity(mark.dwId);
            if (act != null)
            {
                act.OnUpdateMark(mark);
            }
        }

        if (ActivityUpdateDelg != null)
        {
            List<uint> ids = new List<uint>();
            for (int i = 0; i < ntf.iCount; ++i)
            {
                ids.Add(ntf.astActivitymark[i].dwId);
            }
            ActivityUpdateDelg(ids);
        }
    }

    /// <summary>
    /// mIsSync is true while a mark request is outstanding; mWantSync records that another pass
    /// should run once it completes.
    /// </summary>
    private static bool mWantSync;
    private static bool mIsSync;

    public static void SyncActivityMark(List<uint> ids)
    {
        mIsSync = true;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACTIVITYMARK_REQ);
        CSActivityMarkReq req = msg.stBody.stCSActivityMarkReq;
        // The request holds a fixed-size id array, and any extra ids are left out. For example,
        // with capacity 10 and 13 ids, 10 are sent and mWantSync is set so a later pass can pick
        // up the rest.
        int cnt = Mathf.Min(req.ActID.Length, ids.Count);
        for (req.iCount = 0; req.iCount < cnt; ++req.iCount)
        {
            req.ActID[req.iCount] = ids[req.iCount];
        }
        if (req.ActID.Length < ids.Count) mWantSync = true;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rspMsg) =>
        {
            // Cleared whatever the result, so the next sync is not blocked; a null response skips
            // the mark update but the queued pass still runs.
            mIsSync = false;
            if (rspMsg != null)
            {
                UpdateMark(rspMsg.stBody.stCSActivityMarkRes.stCSActivityMarkInfo);
            }
            if (mWantSync) SyncActivityMarkIfNeed();
        }, false);
    }

    /// <summary>
    /// Handler for marks pushed by the server; applies them through the same UpdateMark path as
    /// sync responses.
    /// </summary>
    public static void ActivityMarkNtf(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            UpdateMark(msg.stBody.stCSActivityMarkNtf);
        }
    }
    #endregion

    public static void RequestReceiveAward(UInt32 actvtID, int awardIdx)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACTIVITYGETAWARD_REQ);
        CSActivityGetAwardReq request = msg.stBody.stCSActivityGetAwardReq;
        request.dwActID = actvtID;
        request.iAwardIndex = awardIdx;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rspMsg) =>
        {
            // Three outcomes: on success the form and the activity are updated; on a server-side
            // rejection the activity's state is marked dirty and marks are resynced; a transport
            // failure goes to the default network error handler.
            if (result == CSMsgResult.S_OK && rspMsg != null)
            {
                CSActivityGetAwardRes rsp = rspMsg.stBody.stCSActivityGetAwardRes;
                if (rsp.iResult == 0x0)
                {
                    // The campaign form refreshes before the activity receives the award data.
                    if(null != CampaignForm.Instance) CampaignForm.Instance.Refresh();
                    // Award data is applied only when the response names the requested activity.
                    if (actvtID == rsp.dwActID)
                    {
                        IActivity act = ActivityInfo.GetActivity(actvtID);
                        if (act != null)
                        {
                            act.OnReceiveAward(rsp.stActivityNtfData, awardIdx);
                        }
                    }
                }
                else
                {
                    // Only activities derived from ActivityBase can be flagged dirty; others are
                    // skipped.
                    ActivityBase act = GetActivity(rsp.dwActID) as ActivityBase;
                    if (act != null)
                    {
                        act.StateDirty = true;
                    }
                    ActivityInfo.SyncActivityMarkIfNeed();
                }
            }
            else
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler(true);
            }
        }, false);
    }
}
