using System;

namespace Assets.Scripts.Info.Activity
{
    /// <summary>
    /// State of one progress step: the values are those GetProgressState computes (0 running,
    /// 1 reached, 2 reward taken).
    /// </summary>
    public enum ActivityProgressState
    {
        Error = -1,
        Ongoing = 0,
        Finish = 1,
        Awarded = 2,
    }

    /// <summary>
    /// Time state of an activity; flags, so a query can ask for several.
    /// </summary>
    [Flags]
    public enum ActivityState
    {
        NotBegin = 1,
        PreNotice = 2,
        Active = 4,
        Finish = 8,
    }

    /// <summary>
    /// Kind of activity, as bType of the activity config.
    /// </summary>
    public enum ActivityType
    {
        DailyLogin = 1,
        SumLogin,
        LevelOutput,
        EndlessOutput,
        TreasureOutput,
        DiamondOnceCharge,
        DiamondSumCharge,
        DiamondSumSonsume,
        IntegralExchange,
        RechargeIntegralExchange,
        InviteFriend,
        OpenSoulBox,
        TaskChain,
        TimingAward,
        WebLimitTime,
        ACT_TARGET_CONTINUITY_LOGIN,
        ACT_TARGET_EVERYDAY_REMIND,
        ACT_TARGET_NEW_PLAYER_LOGIN,
    }

    /// <summary>
    /// Layout of an activity's page.
    /// </summary>
    public enum ActivityShowType
    {
        Unknown,
        Grid,
        List,
        Pic,
    }

    /// <summary>
    /// Places of the game where activities are asked whether they react.
    /// </summary>
    public enum TriggerPoint
    {
        MainTown,
        WorldMap,
        ShowActivityDetail,
        HandleProgress,
    }
}
