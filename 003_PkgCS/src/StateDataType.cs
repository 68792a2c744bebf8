/// <summary>
/// 状态种类。状态表的 BuffType 是这些位的掩码，FRI_StateMgr.CreateStateInfo 对每个置位建一个状态。
/// </summary>
public enum StateDataType
{
    /// <summary>
    /// Each kind is one bit, so one table mask can hold several, e.g. StateSlowDown plus
    /// StateVertigo is 6.
    /// </summary>
    StateNull = 0,
    StatePoison = 1 << 0,
    StateSlowDown = 1 << 1,
    StateVertigo = 1 << 2,
    StateSilence = 1 << 3,
    StateBanish = 1 << 4,
    StateProtect = 1 << 5,
    StateRecover = 1 << 6,
    StateGain = 1 << 7,
    StateFly = 1 << 8,
    StateFlyBack = 1 << 9,
    StateStealth = 1 << 10,
    ImmunityMagic = 1 << 11,
    ImmunityPhysics = 1 << 12
}

//!< 状态表 BuffType 掩码中按命中抵抗计算的位，与 StateDataType 同位
public enum StateType
{
    /// <summary>
    /// Same values as the matching StateDataType bits, so either enum tests the same mask.
    /// </summary>
    SlowDownState = StateDataType.StateSlowDown,
    VertigoState = StateDataType.StateVertigo
}

//!< 状态是否有施加者（攻击带来的，或地图/关卡直接加的）
public enum BuffType
{
    HaveAttack,
    NoAttack
}

//!< 金币变化的来源
public enum CoinSourceType
{
    COMMON
}
