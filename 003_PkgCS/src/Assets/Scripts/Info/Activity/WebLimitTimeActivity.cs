/*
 * Works out the activity state from server time and configured times rather than a stored state.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{
    public class WebLimitTimeActivity : ActivityBase
    {
        public override List<RESINFO.ResActivityProgressInfo> ProgressInfoList
        {
            get { return EmptyProgressList; }
        }

        public override ActivityState State
        {
            get
            {
                DateTime curServerTime = HeartBeat.Instance.CurrentServerDateTime;
                // Before the pre-notice time the state is NotBegin; from then up to and including
                // FinishTime it is Active only while no cycle list exists or a cycle is in effect,
                // and NotBegin otherwise; after FinishTime it is Finish.
                if (curServerTime < Res.PreNoticeTime)
                {
                    return ActivityState.NotBegin;
                }
                if (curServerTime < Res.StartTime || curServerTime <= Res.FinishTime)
                {
                    if (Res.CycleTimeList.Count == 0 || GetEffectTimeCycleIndex(0, true) > 0) // 涉及客户端时间，少量概率误差先放着
                    {
                        return ActivityState.Active;
                    }
                    return ActivityState.NotBegin;
                }
                return ActivityState.Finish;
            }
        }
    }
}
