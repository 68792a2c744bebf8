/*
 * Base logic for a timed activity built from an ActivityResInfo. Initialize stores the config and
 * clears the progress masks, and OnUpdateMark fills them from server bitmasks of finished and
 * awarded steps. Properties derive the display tag, the clock-based state and the award flags from
 * those masks and the server time. Trigger routes UI events, and a progress click branches on that
 * step's state to open a jump link, request an award or do nothing. GetEffectTimeCycleIndex finds
 * the current time cycle, which CheckNeedSyncMark compares with the one recorded at the last mark
 * update.
 */
using Assets.Scripts.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Info.Activity
{
    public abstract class ActivityBase : IActivity
    {
        /// <summary>
        /// Bit i-1 set means progress step i is finished; it is filled from iAwardPara1 by
        /// OnUpdateMark.
        /// </summary>
        protected int mFinishProgressInfo = 0;
        /// <summary>
        /// Bit i-1 set means the award for step i has been received; it is filled from iAwardPara2.
        /// </summary>
        protected int mAwardedProgressInfo = 0;
        /// <summary>
        /// Holds the GetEffectTimeCycleIndex result stored at the last mark update, which
        /// CheckNeedSyncMark compares against.
        /// </summary>
        protected int mLastUpdateTime = 0;
        /// <summary>
        /// Makes CheckNeedSyncMark report true (outside pre-notice) until OnUpdateMark clears it.
        /// </summary>
        public bool StateDirty = false;

        #region IActivity

        public ActivityType ActivityType { get; private set; }
        public uint ActivityID { get; private set; }
		public ActivityResInfo Res { get; private set; }

        public PkgCS.ACTIVITYTAG Tag
        {
            get 
            { 
                // Priority order: pre-notice shows coming, then any unclaimed step shows
                // rewarding, then everything claimed shows finish, otherwise the configured tag.
                return (State == ActivityState.PreNotice) ? PkgCS.ACTIVITYTAG.ACTIVITYTAG_COMMING : 
                    ((HasAward) ? PkgCS.ACTIVITYTAG.ACTIVITYTAG_REWAIDING: 
                    ((RecevieAllAward) ? PkgCS.ACTIVITYTAG.ACTIVITYTAG_FINISH
                    : Res.Tag)); 
            }
        }

        public virtual ActivityState State
        {
            get
            {
                // Boundaries: before PreNoticeTime is NotBegin, from PreNoticeTime up to StartTime
                // is PreNotice, StartTime through FinishTime inclusive is Active, and later is
                // Finish.
                DateTime now = HeartBeat.Instance.CurrentServerDateTime;
                if (now < Res.PreNoticeTime)
                {
                    return ActivityState.NotBegin;
                }
                else if (now < Res.StartTime)
                {
                    return ActivityState.PreNotice;
                }
                else if (now <= Res.FinishTime)
                {
                    return ActivityState.Active;
                }
                else
                {
                    return ActivityState.Finish;
                }
            }
        }

        public PkgCS.ACTIVITY_STATUS ServerActivityState
        {
            get;
            private set;
        }

        // 显示与否
        public virtual bool IsDisplay
        {
            get
            {
                return Res.Display;
            }
        }

        public virtual List<RESINFO.ResActivityProgressInfo> ProgressInfoList
        {
            get
            {
                return (Res == null) ? null : Res.ProgressInfos;
            }
        }

        protected static readonly List<RESINFO.ResActivityProgressInfo> EmptyProgressList = new List<RESINFO.ResActivityProgressInfo>();
        public virtual bool HasAward
        {
            get
            {
                // True when the two masks differ at any bit; for example finished 0b0111 and
                // awarded 0b0011 leaves step 3 unclaimed and gives true.
                return mFinishProgressInfo != mAwardedProgressInfo;
            }
        }

        public virtual bool RecevieAllAward
        {
            get
            {
                if (ProgressInfoList != null && ProgressInfoList.Count > 0 && !Res.UseMail)
                {
                    // Builds one bit per progress step, so 3 steps give (1<<3)-1 = 0b111 and all
                    // three must be both finished and awarded; activities that use mail return
                    // false.
                    int count = (1 << ProgressInfoList.Count) - 1;
                    return ((mFinishProgressInfo & count) == count) && ((mAwardedProgressInfo & count) == count);
                }
                else
                {
                    return false;
                }
                
            }
        }

        public virtual int DetailProgress
        {
            get
            {
                // The base returns int.MaxValue, and virtual subclasses can override it with real
                // progress values.
                return int.MaxValue;
            }
        }

        public virtual int TotalProgress
        {
            get
            {
                return int.MaxValue;
            }
        }

        public virtual bool HasDynamicContent
        {
            get { return false; }
        }

        public virtual void Initialize(ActivityResInfo res)
        {
            Res = res;

            ActivityID = res.ID;
            ActivityType = res.Type;

            // Resets so the instance starts with nothing finished or awarded and the server state
            // set to ACCEPT until the first mark arrives.
            mFinishProgressInfo = 0;
            mAwardedProgressInfo = 0;
            mLastUpdateTime = 0;
            ServerActivityState = PkgCS.ACTIVITY_STATUS.ACTIVITY_STATUS_ACCEPT;
        }

        public virtual void Uninitialize()
        {

        }

        public virtual void OnUpdateMark(PkgCS.activitymark actMark)
        {
            mFinishProgressInfo = actMark.iAwardPara1;
            mAwardedProgressInfo = actMark.iAwardPara2;
            ServerActivityState = (PkgCS.ACTIVITY_STATUS)actMark.bActStatus;

            // Stores the current cycle index, or 0 when outside every cycle, so that
            // CheckNeedSyncMark can detect a move into a different cycle.
            mLastUpdateTime = GetEffectTimeCycleIndex(-30, true);
            StateDirty = false;
        }

        public virtual void OnReceiveAward(PkgCS.CSUnionActAwardNtfInfo actAward, int progressindex)
        {
            // Uses the first progress entry whose award index matches: it shows that entry's
            // awards in the rewards form and schedules a summon display for each tower-hero award.
            string title = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("活动奖励");
            foreach (RESINFO.ResActivityProgressInfo info in Res.ProgressInfos)
            {
                if (null != info && info.iAwardIndex == progressindex)
                {
                    MonoSingleton<FormManager>.Instance().PushForm("ShowRewardsForm", true);
                    ShowRewardsForm.Instance.ShowRewards(title, info.astAwards, null);
                    foreach (RESINFO.AwardItem award in info.astAwards)
                    {
                        if ((int)award.bType == (int)ResTableEditor.AWARDTYPE.AWARD_TYPE_TOWER_HERO)
                        {
                            // The coroutine runs on the FormManager because this class is not a
                            // MonoBehaviour and cannot start coroutines itself.
                            MonoSingleton<FormManager>.Instance().StartCoroutine(AsynShowTowerReward((ushort)award.dwId));
                        }
                    }
                    break;
                }
            }
        }

        IEnumerator AsynShowTowerReward(ushort dwid)
        {
            // Waits briefly before pushing the summon form on top of the rewards form that was
            // just shown.
            yield return new WaitForSeconds(0.3f);
            MonoSingleton<FormManager>.Instance().PushForm("SummonTowerForm", true);
            TowerDataManager.TowerInfo rewardInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(dwid);
            SummonTowerForm.Instance.ShowSummonResult(rewardInfo, null);
        }


        public virtual bool Trigger(TriggerPoint pt, int param = 0)
        {
            // Trigger points without a handler return false.
            switch (pt)
            {
                case TriggerPoint.MainTown:
                    return Trigger_EnterMainTown(param);
                case TriggerPoint.ShowActivityDetail:
                    return Trigger_ShowActivityDetail(param);
                case TriggerPoint.HandleProgress:
                    return Trigger_HandleProgress(param);
                default:
                    return false;
            }
        }

        protected virtual bool Trigger_EnterMainTown(int param)
        {
            return false;
        }

        protected virtual bool Trigger_ShowActivityDetail(int param)
        {
            return true;
        }

        protected virtual bool Trigger_HandleProgress(int progressIdx)
        {
            // An index of -1 means no specific step, so the activity's jump link is used. Error
            // and any unmatched state fall through to false.
            if (progressIdx == -1)
            {
                return HandleProgress_Default();
            }
            ActivityProgressState progressState = GetProgressState(progressIdx);
            if (progressState == ActivityProgressState.Ongoing)
            {
                return HandleProgress_Ongoing(progressIdx);
            }
            else if (progressState == ActivityProgressState.Finish)
            {
                return HandleProgress_Finish(progressIdx);
            }
            else if (progressState == ActivityProgressState.Awarded)
            {
                return HandleProgress_Awarded(progressIdx);
            }
            return false;
        }

        protected virtual bool HandleProgress_Default()
        {
            // Handles three jump formats: a weburl_ list of key|url pairs chosen by login
            // platform, a raw http or https URL opened directly, and a ui: prefix that is accepted
            // here without action.
            if (string.IsNullOrEmpty(Res.FuncJumpParam))
            {
                return false;
            }
            else if (Res.FuncJumpParam.StartsWith("weburl_") 
                || Res.FuncJumpParam.StartsWith("http:", System.StringComparison.OrdinalIgnoreCase)
                || Res.FuncJumpParam.StartsWith("https:", System.StringComparison.OrdinalIgnoreCase)
                )
            {
                string url = string.Empty;
                if (Res.FuncJumpParam.StartsWith("weburl_", System.StringComparison.OrdinalIgnoreCase))
                {
                    // For example, "weburl_qq|A,weburl_wx|B" with a Wxplatid login matches
                    // weburl_wx and picks B. When no key matches, url stays empty and the method
                    // returns false.
                    string[] webInfos = Res.FuncJumpParam.Split(new char[] { ',' });
                    string platformKey = WgPlatform.Instance.LastLoginPaPlatform == WgPlatform.Platform.Wxplatid ? "weburl_wx" : "weburl_qq";
                    for (int i=0;i<webInfos.Length;++i)
                    {
                        string[] kvp = webInfos[i].Split(new char[]{'|'});
                        if (kvp.Length==2 && kvp[0].Equals(platformKey))
                        {
                            url = kvp[1];
                            break;
                        }
                    }
                }
                else
                {
                    url = Res.FuncJumpParam;
                }
                if (!string.IsNullOrEmpty(url))
                {
                    WgPlatform.Instance.ShowWebView(Res.Title, url);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (Res.FuncJumpParam.StartsWith("ui:", System.StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        protected virtual bool HandleProgress_Ongoing(int progressIdx)
        {
            return HandleProgress_Default();
        }

        protected virtual bool HandleProgress_Finish(int progressIdx)
        {
            // A step that is finished but not yet claimed sends an award request to ActivityInfo
            // and counts as handled.
            ActivityInfo.RequestReceiveAward(ActivityID, progressIdx);
            return true;
        }

        protected virtual bool HandleProgress_Awarded(int progressIdx)
        {
            // A step that has already been awarded counts as handled only when the activity
            // delivers by mail.
            if (Res.UseMail)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual int GetEffectTimeCycleIndex(int delaySec, bool checkInCycle)
        {
            // For each cycle, it measures how far now is from the cycle start in months, days,
            // weekdays and seconds. A field is 0 when now is inside that field's start-to-finish
            // range or the field is unset (month or day not above 0, weekday below 0). If all
            // fields are 0, now is inside the cycle and its Index is returned at once. Otherwise
            // the method remembers the cycle that starts soonest, but returns 0 when checkInCycle
            // is true.
            List<ActivityCycleInfo> cycleTimes = Res.CycleTimeList;
            DateTime now = HeartBeat.Instance.CurrentServerDateTime;
            int monthDelta = now.Month;
            int dayDelta = now.Day;
            int dofwDelta = (int)now.DayOfWeek;
            int accessedDeltaSecob = (int)now.TimeOfDay.TotalSeconds;
            int earliestCycle = 0;
            // These starting values exceed any real distance (months under 12, days under 31,
            // seconds under 86400), so the first out-of-range cycle always replaces them.
            int earliestTime = 12;
            int earliestDay = 31;
            int earliestSecond = 86400;
            for (int i = 0; i < cycleTimes.Count; ++i)
            {
                ActivityCycleInfo confInfo = cycleTimes[i];
                //0. 现在到开始事件相差的月
                int monthDelta4Start = 0;
                if (confInfo.Start.Month > 0 && (monthDelta < confInfo.Start.Month || monthDelta > confInfo.Finish.Month))
                {
                    // Example: a cycle running from month 3 to month 5 with now in month 11 gives
                    // (3+12-11)%12 = 4 months ahead.
                    monthDelta4Start = (confInfo.Start.Month + 12 - monthDelta) % 12;
                }
                //1. 现在到开始事件相差的天
                int dayDelta4Start = 0;
                if (confInfo.Start.Day > 0 && (dayDelta < confInfo.Start.Day || dayDelta > confInfo.Finish.Day))
                {
                    int dayInMonth = DateTime.DaysInMonth(now.Year, monthDelta);
                    // Uses the length of the current month; for example start day 5, finish day 10
                    // and now day 28 of a 30-day month gives (5+30-28)%30 = 7.
                    dayDelta4Start = (confInfo.Start.Day + dayInMonth - dayDelta) % dayInMonth;
                }
                //2. 现在到开始事件相差的星期几
                int dofwDelta4Start = 0;
                if (confInfo.Start.DayOfWeek >= 0 && (dofwDelta < confInfo.Start.DayOfWeek || dofwDelta > confInfo.Finish.DayOfWeek))
                {
                    // Uses .NET weekday numbering with Sunday as 0; for example start 1, finish 3
                    // and now 5 gives (1+7-5)%7 = 3.
                    dofwDelta4Start = (confInfo.Start.DayOfWeek + 7 - dofwDelta) % 7;
                }

                //3. 取开始事件最晚的离现在相差的天/星期
                int longestDayDelta = Math.Max(dayDelta4Start, dofwDelta4Start);
                //4. 现在到开始事件相差的秒
                int secondDelta = 0;
                if (accessedDeltaSecob < confInfo.Start.SecondOfDay || accessedDeltaSecob > confInfo.Finish.SecondOfDay)
                {
                    // Example: start 28800 (08:00), now 72000 (20:00) and past the finish gives
                    // (28800+86400-72000)%86400 = 43200, so the start is twelve hours ahead.
                    secondDelta = (confInfo.Start.SecondOfDay + 86400 - accessedDeltaSecob) % 86400;
                }

                //5. 是否在时间内
                if (monthDelta4Start == 0 && dayDelta4Start == 0 && dofwDelta4Start == 0 && secondDelta == 0)
                {
                    return confInfo.Index;
                }

                //6. 判断是否刚刚过去
                int diff = (monthDelta4Start != earliestTime) ? (monthDelta4Start - earliestTime)
                    : ((longestDayDelta != earliestDay) ? (longestDayDelta - earliestDay) : (secondDelta - earliestSecond));
                if (diff < 0)
                {
                    earliestCycle = confInfo.Index;
                    earliestTime = monthDelta4Start;
                    earliestDay = longestDayDelta;
                    earliestSecond = secondDelta;
                }
            }
            // With checkInCycle set, 0 signals that no cycle is active right now.
            return checkInCycle ? 0: earliestCycle;
        }

        public virtual ActivityProgressState GetProgressState(int idx)
        {
            // Steps are numbered from 1 and map to bits 0 through 31 of the masks.
            if (idx < 1 || idx > 32)
            {
                return ActivityProgressState.Error;
            }
            int checkIdx = 1 << (idx - 1);
            // An unfinished bit gives 0, finished but not awarded gives 1, and both bits set gives
            // 2, cast to ActivityProgressState; for example idx 3 tests bit 0b100.
            return (ActivityProgressState)(((mFinishProgressInfo & checkIdx) == 0) ? 0 : ((mAwardedProgressInfo & checkIdx) == 0) ? 1 : 2);
        }

        public virtual bool CheckNeedSyncMark()
        {
            // Pre-notice activities never sync. A dirty flag or an empty cycle list always syncs.
            // Otherwise a sync is needed only when the current cycle index differs from the one
            // stored at the last mark update.
            if (State == ActivityState.PreNotice)
            {
                return false;
            }
            if (StateDirty)
            {
                return true;
            }
            if (Res.CycleTimeList.Count == 0)
                return true;
            return !(mLastUpdateTime == GetEffectTimeCycleIndex(-30, true));
        }

        public virtual ActivityShowType ShowType
        {
            get { return ActivityShowType.Grid; }
        }

        public virtual string GetProcessTitle(int idx)
        {
            // Looks up the localized template first and then formats idx into it.
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}天"), idx);
        }

        public virtual string GetProcessRewardTitle(int idx)
        {
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("连续签到{0}天获得奖励"), idx);
        }

        public virtual string GetNowProcessDec(int idx)
        {
            // The coloured index is concatenated into the string passed to GetLangString instead
            // of being formatted in afterwards.
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您已连续签到第[00FF00]" + idx + "[-]天");
        }

        #endregion
    }

}
