/*
 * Shared enums and delegates for levels, game modes, fight results, input dispatch, PVP tower
 * defence and the big map. Many of the enums take their values from PkgCS protocol enums, so a
 * cast between the two keeps the number the server uses.
 */
using UnityEngine;

//!< 关卡种类（BaseLevel.lvTp）；LevelType_PVP 是关卡表中 PVP 关卡的编号
public enum LevelType
{
    NormalLevel = 0,
    PVPlevel = 1,
    Espedlevel = 2,
    LevelType_PVP = 3
}

//!< 关卡表 wGameMode 的玩法：Level 为普通关卡，TowerBattle 为远征
public enum LevelGameMode
{
    None = PkgCS.GAME_MODE.GAME_MODE_MAINCITY,
    Level = PkgCS.GAME_MODE.GAME_MODE_PVE,
    TowerBattle = PkgCS.GAME_MODE.GAME_MODE_EXPEDITION
}

//!< 客户端对 PkgCS.GAME_MODE 的称呼（CurrentLevelInfo.GameMode 与关卡表 wGameMode 的取值）
public enum GameMode
{
    GAME_MODE_LOOTMAP = PkgCS.GAME_MODE.GAME_MODE_MAINCITY3D,
    GAME_MODE_PVE = PkgCS.GAME_MODE.GAME_MODE_PVE,
    /// <summary>
    /// Normal has the same value as GAME_MODE_PVE, just as PVP and Anabasis share values with
    /// GAME_MODE_PVP and GAME_MODE_ESPEDITION. A switch can list only one name per value, and
    /// ToString on such a value may return either name.
    /// </summary>
    Normal = PkgCS.GAME_MODE.GAME_MODE_PVE,
    GAME_MODE_PVP = PkgCS.GAME_MODE.GAME_MODE_PVP,
    PVP = PkgCS.GAME_MODE.GAME_MODE_PVP,
    GAME_MODE_GATHER = PkgCS.GAME_MODE.GAME_MODE_BIGMAP,
    GAME_MODE_WILD = PkgCS.GAME_MODE.GAME_MODE_LOADING,
    GAME_MODE_CITY = PkgCS.GAME_MODE.GAME_MODE_MAINCITY,
    GAME_MODE_PVPDOTA = PkgCS.GAME_MODE.GAME_MODE_PVPDOTA,
    GAME_MODE_CITY_GUIDE = PkgCS.GAME_MODE.GAME_MODE_LOGIN,
    GAME_MODE_ESPEDITION = PkgCS.GAME_MODE.GAME_MODE_EXPEDITION,
    Anabasis = PkgCS.GAME_MODE.GAME_MODE_EXPEDITION,
    GAME_MODE_GANG_DUNGEON = PkgCS.GAME_MODE.GAME_MODE_GANG,
    GAME_MODE_PVP_LO = PkgCS.GAME_MODE.GAME_MODE_GANGMAP,
    GAME_MODE_PVP_LO_HANDLR = PkgCS.GAME_MODE.GAME_MODE_GANGPVPMAP,
    GAME_MODE_MATCH_PVP = PkgCS.GAME_MODE.PVP_EQUAL
}

//!< 战斗结果；失败与成功即 PkgCS.FIGHT_RESULT 的两个值
public enum FightResult
{
    Result_Failure = PkgCS.FIGHT_RESULT.FIGHT_LOSE,
    Result_Success = PkgCS.FIGHT_RESULT.FIGHT_SUCCESS,
    /// <summary>
    /// These three have no protocol value: Result_Draw is Result_Success plus one, Result_Timeout
    /// plus two and Result_FinalKill plus three.
    /// </summary>
    Result_Draw,
    Result_Timeout,
    Result_FinalKill
}

//!< 输入事件的处理层，按 EPreAll、EFirst、ESecond、EThrid 的顺序分发
public enum InputLayerJ2
{
    EPreAll,
    EFirst,
    ESecond,
    EThrid
}

//!< 输入事件种类
public enum InputTypeJ2
{
    EMouseDown,
    EMouseUp,
    EMouseMove,
    EMouseNomoveUp,
    EMouseScroll,
    EMouseScrollEnd
}

//!< 输入回调，返回 true 表示事件已被处理
public delegate bool InputCallback(Vector2 pos);

//!< 动作（镜头移动、界面操作）完成的回调
public delegate void DoneCallBack();

//!< LevelMgr 每帧调用的关卡更新
public delegate void LevelBaseUpdate();

//!< LevelMgr.LoadLevelPlus 加载完成的回调，传入加载的场景资源，失败时传 null
public delegate void LoadResObjCallBack(ResObj obj);

//!< PVP 塔防的地图用途：进攻或防守
public enum PvpDotaMapType
{
    /// <summary>
    /// The members start at 1, so a default (zero) PvpDotaMapType matches neither of them.
    /// </summary>
    map_combat = 1,
    map_defend = 2
}

//!< PVP 塔防中的一方；Camp_Max 表示双方共用
public enum PvpDotaCamp
{
    /// <summary>
    /// Camp_Myself is 0, which is the value a new field of this type holds.
    /// </summary>
    Camp_Myself,
    Camp_Rival,
    Camp_Max,
    Camp_Unkown
}

//!< 大地图物件占的格子：1 格、4 格、9 格（Const.One/Quad/jiugong）
public enum EGridsType
{
    /// <summary>
    /// eOne is 0, eQuad 1 and ejiugong 2, so the value is one less than the side of the square of
    /// cells (1, 2 or 3).
    /// </summary>
    eOne,
    eQuad,
    ejiugong
}

//!< 格子包围盒的八个角：EB 为底面，EU 为顶面
public enum EBoxPoint
{
    EBLeftBottom,
    EBLeftTop,
    EBRightBottom,
    EBRightTop,
    EULeftBottom,
    EULeftTop,
    EURightBottom,
    EURightTop
}

//!< 部队状态（byTroopState），即 PkgCS.TROOP_STATE 中大地图表现所关心的几种
public enum ETROOPSTATE
{
    ETS_OCCUPY = PkgCS.TROOP_STATE.TROOP_STATE_COMBAT,
    ETS_EXPLORE = PkgCS.TROOP_STATE.TROOP_STATE_DETECT,
    ETS_ATTACKMONSTER = PkgCS.TROOP_STATE.TROOP_STATE_MONSTER_ATTACK,
    ETS_ATTACK = PkgCS.TROOP_STATE.TROOP_STATE_ATK
}

//!< 部队进度（byTroopProgress）：前往目标与返回
public enum ETRP_ATTACK
{
    ETRPA_ONADVANCE = PkgCS.TROOP_PROGRESS.TP_GOTO_TARGET,
    ETRPA_BACK = PkgCS.TROOP_PROGRESS.TP_BACK
}

//!< 怪物表 wMoveType
public enum EMonsterMoveType
{
}

//!< 两条路径拼接的方式（BaseLine.CombinLine）：本线的头/尾接另一条线的头/尾
public enum CombinType
{
    TailToHead,
    HeadToHead,
    TailToTail,
    HeadToTail
}
