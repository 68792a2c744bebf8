/*
 * Declares what an activity object exposes: its kind, id, config and tag, its client and server
 * time states, whether it is shown or has awards, its progress counts and step texts, and its
 * lifecycle calls (Initialize with a res info, Uninitialize) plus handlers for server marks and
 * award notices.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{
    /// <summary>
    /// One running activity as the activity list and forms see it; ActivityBase implements it.
    /// </summary>
    public interface IActivity
    {
        ActivityType ActivityType { get; }
        uint ActivityID { get; }
        ActivityResInfo Res { get; }
        PkgCS.ACTIVITYTAG Tag { get; }
        /// <summary>
        /// ActivityState is a flags enum, so this value can be tested against a mask that combines
        /// several states at once.
        /// </summary>
        ActivityState State { get; }
        PkgCS.ACTIVITY_STATUS ServerActivityState { get; }
        bool IsDisplay { get; }
        List<RESINFO.ResActivityProgressInfo> ProgressInfoList { get; }
        bool HasAward { get; }
        bool RecevieAllAward { get; }
        int DetailProgress { get; }
        int TotalProgress { get; }
        bool HasDynamicContent { get; }
        ActivityShowType ShowType { get; }
        void Initialize(ActivityResInfo res);
        void Uninitialize();
        void OnUpdateMark(PkgCS.activitymark actMark);
        void OnReceiveAward(PkgCS.CSUnionActAwardNtfInfo actAward, int progressindex);
        /// <summary>
        /// pt names the place in the game that is asking, and param defaults to 0.
        /// </summary>
        bool Trigger(TriggerPoint pt, int param = 0);
        int GetEffectTimeCycleIndex(int delaySec, bool checkInCycle);
        ActivityProgressState GetProgressState(int idx);
        bool CheckNeedSyncMark();
        string GetProcessTitle(int idx);
        string GetProcessRewardTitle(int idx);
        string GetNowProcessDec(int idx);
    }
}
