//!< 角色 AI 状态；FSM_Max 表示没有下一个状态
public enum NewFSMState
{
    FSM_IDle,
    FSM_Run,
    FSM_Attack,
    FSM_Follow,
    FSM_Move,
    FSM_Max
}

//!< 角色 AI 类型，数值来自塔表 wFSMAI 与怪物表 iFSMAI
public enum EFSMAI
{
    NULL = 0,
    Tower,
    CallTower,
    Passive,
    Ine,
    Bose,
    CallMonster,
    MonsterCall,
    AllNull
}

/// <summary>
/// 表中的一条触发器：type 1 定时、2 受伤、其它按血量（FsmConstFunc.AnalysisCondition）。
/// 打包时 type 是三位十进制数，argument 与 Prob 是三组三位数，由 FsmConstFunc.AnalysisTrigger 拆开。
/// </summary>
public struct FsmTrigger
{
    public int type;
    public int argument;
    public int Prob;
}
