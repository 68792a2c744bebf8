/*
 * Defines the event objects passed through GameEventManager. Each subclass fixes its GameEventType
 * in its constructor and carries public fields for listeners to read. Only subclasses can set
 * m_eventType, so a listener cannot change an event's type. Dispatch stamps Time, while
 * DispatchImmediate leaves Time as it was. An event built from the base class alone reports
 * Invalid.
 */
using UnityEngine;
using System;

/// <summary>
/// 游戏事件基类。
/// 处理触发时间
/// </summary>
public class GameEventBase
{
    /// <summary>
    /// 事件类型
    /// </summary>
    public GameEventType eventType
    {
        // The manager uses this value as the index into its listener table, so it decides which
        // callbacks receive the event.
        get { return m_eventType; }
    }

    /// <summary>
    /// Dispatch sets this to Time.time, the seconds since the game started. It stays 0 unless the
    /// sender sets it or the event goes through Dispatch.
    /// </summary>
    protected float m_time;

    //获取事件触发时间
    public float Time
    {
        // Inside this class and its subclasses, the name Time refers to this property, so the
        // Unity clock has to be written as UnityEngine.Time.
        get { return m_time; }
        set { m_time = value; }
    }

    //事件类型
    protected GameEventType m_eventType = GameEventType.Invalid;
}

/// 金币事件
public class CoinChangeEvent : GameEventBase
{
    public CoinChangeEvent()
    {
        // COMMON is the default source, and senders reporting another source overwrite SourceType
        // after construction.
        m_eventType = GameEventType.CoinChange;
        SourceType = CoinSourceType.COMMON;
    }

    public int CurrentCoin;
    public int ChangeCoin;
    public uint EntityId;
    public int Group;
    public CoinSourceType SourceType;
}

//罗伯伤害事件
public class LuoboHurtEvent : GameEventBase
{
    public int damage;
    public LuoboHurtEvent()
    {
        m_eventType = GameEventType.LuoboHurt;
    }
}

/// <summary>
/// Has the same shape as LuoboHurtEvent but its own type, so listeners of one never receive the
/// other.
/// </summary>
public class PvpLuoboHurtEvent : GameEventBase
{
    public int damage;
    public PvpLuoboHurtEvent()
    {
        m_eventType = GameEventType.PvpLuoboHurt;
    }
}

public class ChangeBatchEvent : GameEventBase
{
    public int nowIndex;
    public int maxBatchCount;
    public ChangeBatchEvent()
    {
        m_eventType = GameEventType.ChangeBatchIndex;
    }
}

public class InitFightFormEvent : GameEventBase
{
    public int luoboHp;
    public int maxBatchCount;
    public InitFightFormEvent()
    {
        m_eventType = GameEventType.InitFightForm;
    }
}

public class MonsterDieNeedBackEvent : GameEventBase
{
    /// <summary>
    /// Holds a reference to the actor itself, so listeners see that actor's live state.
    /// </summary>
    public Actor3D actor;
    public MonsterDieNeedBackEvent()
    {
        m_eventType = GameEventType.MonsterDieNeedBack;
    }
}

/// <summary>
/// 显示塔的创建面板
/// </summary>
public class ShowBuildHudEvent : GameEventBase
{
    /// <summary>
    /// The event stores the sender's list reference rather than a copy, so later changes to that
    /// list show through.
    /// </summary>
    public System.Collections.Generic.List<uint> BuildTypeList;
    public Vector3 BuildTilePosition;
    public Quaternion BuildRoation;
    public Vector2 ClickPosition;
    public int TowerGridIndex;

    /// <summary>
    /// The event only carries the sender's data; building it does not open any panel.
    /// </summary>
    public ShowBuildHudEvent()
    {
        m_eventType = GameEventType.ShowBuildHud;
    }
}

/// <summary>
/// 显示塔升级面板
/// </summary>
public class ShowUpgradeHudEvent : GameEventBase
{
    /// <summary>
    /// 塔的攻击范围
    /// </summary>
    public int Range;
    /// <summary>
    /// 塔的不可攻击范围
    /// </summary>
    public int UnatkableRange;
    /// <summary>
    /// 升下一级的消耗金钱
    /// </summary>
    public int UpgradeCost;
    /// <summary>
    /// 卖出去获得的金钱数目
    /// </summary>
    public int SellWorth;
    /// <summary>
    /// 当前等级
    /// </summary>
    public int CurrentLevel;
    /// <summary>
    /// 最大等级
    /// </summary>
    public int MaxLevel;
    /// <summary>
    /// 所选塔的位置
    /// </summary>
    public Vector3 UpgradeTilePosition;
    /// <summary>
    /// 显示的界面是否是恢复界面
    /// </summary>
    public bool IsRecover;
    /// <summary>
    /// 具体哪个actor3D
    /// </summary>
    public Actor3D actor3d;
    /// <summary>
    /// 塔的格子index
    /// </summary>
    public int towerIndex;

    public ShowUpgradeHudEvent()
    {
        // All fields are left at their defaults until the sender fills them.
        m_eventType = GameEventType.ShowUpgradeHud;
    }
}

public class ShowLuoboUpgradeHudEvent : GameEventBase
{
    /// <summary>
    /// 所选塔的位置
    /// </summary>
    public Vector3 UpgradeTilePosition;
    /// <summary>
    /// 具体哪个actor3D
    /// </summary>
    public Actor3D actor3d;

    public ShowLuoboUpgradeHudEvent()
    {
        m_eventType = GameEventType.ShowLuoboUpgradeHud;
    }
}

public class TowerCastSkillEvent : GameEventBase
{
    /// <summary>
    /// Kept separate from Time, which Dispatch overwrites with the dispatch moment.
    /// </summary>
    public float begintime;
    public SkillButtonItemSlot buttonItem;
    public UnityEngine.Vector3 postion;
    public bool isFree;
    public int towerId;

    public TowerCastSkillEvent()
    {
        m_eventType = GameEventType.TowerCastSkill;
    }
}

//塔的操作
public class TowerBuildOrSellEvent : GameEventBase
{
    /// <summary>
    /// Carries no data, so only the event type tells listeners what happened.
    /// </summary>
    public TowerBuildOrSellEvent()
    {
        m_eventType = GameEventType.TowerBuildOrSell;
    }
}

//塔的卖出
public class TowerSellEvent : GameEventBase
{
    public uint TowerId;

    public TowerSellEvent()
    {
        m_eventType = GameEventType.TowerSell;
    }
}

//召唤物回旗
public class SetSummonFlagEvent : GameEventBase
{
    public Vector3 position;

    /// <summary>
    /// Unlike SetSummonFlagServerEvent, this event also holds the tower actor.
    /// </summary>
    public Actor3D tower;
    /// <summary>
    /// 塔格子的index
    /// </summary>
    public int towerIndex;

    public SetSummonFlagEvent()
    {
        m_eventType = GameEventType.SetSummonFlagPos;
    }
}

public class CallMonsterClick : GameEventBase
{
    public uint towerId;
    public int monsterId;

    public CallMonsterClick()
    {
        // The type value is PvpCallMonsterClick, although the class name has no Pvp prefix.
        m_eventType = GameEventType.PvpCallMonsterClick;
    }
}

//技能释放
public class OnCaskSkillEvent : GameEventBase
{
    public Actor3D actor;
    public ResSkillCryptoInfo SkillInfo;

    public OnCaskSkillEvent()
    {
        // The class name and the OnCastSkillEvent type are spelled differently, so listeners
        // register under OnCastSkillEvent.
        m_eventType = GameEventType.OnCastSkillEvent;
    }
}

//召唤物回旗
public class SetSummonFlagServerEvent : GameEventBase
{
    public UnityEngine.Vector3 postion;
    /// <summary>
    /// 塔格子的index
    /// </summary>
    public int towerIndex;

    public SetSummonFlagServerEvent()
    {
        m_eventType = GameEventType.SetSummonFlagPosServer;
    }
}

public class SetBigSkillServerEvent : GameEventBase
{
    public UnityEngine.Vector3 postion;
    /// <summary>
    /// 塔格子的index
    /// </summary>
    public int towerIndex;
    /// <summary>
    /// A ushort index, with a range of 0 to 65535.
    /// </summary>
    public ushort btnIndex;
    public SetBigSkillServerEvent()
    {
        m_eventType = GameEventType.SetBigSkillServer;
    }
}

public class SetCallMonsterServerEvent : GameEventBase
{
    /// <summary>
    /// The request object is passed through whole, and listeners read everything from it.
    /// </summary>
    public PkgCS.CSRTPvpCallMonsterReq param;

    public SetCallMonsterServerEvent()
    {
        m_eventType = GameEventType.SetCallMonsterServer;
    }
}

public class NormalLevelEndEvent : GameEventBase
{
    public FightResult Result;
    public int nowBatchIndex;
    public int maxBatchCount;
    public NormalLevelEndEvent()
    {
        m_eventType = GameEventType.NormalLevelEnd;
    }
}

/// <summary>
/// Inherits Result and the batch fields. The base constructor first sets NormalLevelEnd and this
/// one then overwrites it, so only PvpLevelEnd listeners receive it.
/// </summary>
public class PvpLevelEndEvent : NormalLevelEndEvent
{
    public bool isPvpModel;//是pvp还是联盟
    public int changeScore;
    public PvpLevelEndEvent()
    {
        m_eventType = GameEventType.PvpLevelEnd;
    }
}

public class NormalTowerBuildEvent : GameEventBase
{
    public int costCoin;
    public uint buttonType;//表格配置好的
    public int towerGridIndex;

    public NormalTowerBuildEvent()
    {
      m_eventType = GameEventType.NormalTowerBuild;
    }
}

public class NewGuideTowerBuildEvent : GameEventBase
{
    public int costCoin;
    public uint towerId;//读实体对应的配置 DataCenter.GetData("" + towerId).GetUInt("ButtonType");
    public int towerGridIndex;
    //新手指导特殊处理
    public bool useMySelfTower;
    public uint starLevel;
    public uint enhancelLevel;
    /// <summary>
    /// starLevel, enhancelLevel and level default to 0 unless the sender sets them.
    /// </summary>
    public uint level;

    public NewGuideTowerBuildEvent()
    {
        m_eventType = GameEventType.NewGuideTowerBuild;
    }
}

/// <summary>
/// Has the same fields as NormalTowerBuildEvent under its own type, so listeners can tell the two
/// apart.
/// </summary>
public class NormalTowerBuildServerEvent : GameEventBase
{
    public int costCoin;
    public uint buttonType;//表格配置好的
    public int towerGridIndex;

    public NormalTowerBuildServerEvent()
    {
        m_eventType = GameEventType.NormalTowerBuildServer;
    }
}

public class NormalTowerSellEvent : GameEventBase
{
    public int towerIndex;
    public int coinNum;

    public NormalTowerSellEvent()
    {
        m_eventType = GameEventType.NormalTowerSell;
    }
}

public class NormalLearnSkillEvent : GameEventBase
{
    public int skillIndex;
    public int TowerIndex;


    public NormalLearnSkillEvent()
    {
        m_eventType = GameEventType.NormalLearnSkill;
    }
}

/// <summary>
/// Mirrors NormalLearnSkillEvent under a separate type.
/// </summary>
public class NormalLearnSkillServerEvent : GameEventBase
{
    public int skillIndex;
    public int TowerIndex;

    public NormalLearnSkillServerEvent()
    {
        m_eventType = GameEventType.NormalLearnSkillServer;
    }
}

public class NormalRefreshBigSkillUIEvent : GameEventBase
{
    public SkillButtonItemSlot slot;
    public int towerId;

    public NormalRefreshBigSkillUIEvent()
    {
        m_eventType = GameEventType.NormalRefreshBigSkillUi;
    }
}

public class NormalRefreshMonsterBtnUIEvent : GameEventBase
{
    public PvpCallMonsterSlot slot;
    public int towerId;

    public NormalRefreshMonsterBtnUIEvent()
    {
        m_eventType = GameEventType.NormalRefreshMonsterBtnUiEvent;
    }
}

public class NormalTowerDieEvent : GameEventBase
{
    /// <summary>
    /// A ulong identifier, wider than the uint tower ids used by other events.
    /// </summary>
    public ulong TowerUID;

    public NormalTowerDieEvent()
    {
        m_eventType = GameEventType.NormalTowerDie;
    }
}

/// <summary>
/// Has the same fields as NormalLevelEndEvent but does not derive from it, so it is not handled as
/// a level-end event.
/// </summary>
public class GangLevelTimeoutEvent : GameEventBase
{
    public FightResult Result;
    public int nowBatchIndex;
    public int maxBatchCount;
    public GangLevelTimeoutEvent()
    {
        m_eventType = GameEventType.GangLevelTimeOut;
    }
}

public class GangLevelCleanEvent : GameEventBase
{
    public FightResult Result;
    public int nowBatchIndex;
    public int maxBatchCount;
    public GangLevelCleanEvent()
    {
        m_eventType = GameEventType.GangLevelClean;
    }
}

public class EnableSkillBtnEvent : GameEventBase
{
    public uint TowerID;
    public Boolean Forcibly; // 强制执行命令
    public Boolean enable;
    public EnableSkillBtnEvent()
    {
        m_eventType = GameEventType.EnableSkillBtn;
    }
}


public class NormalCallMonster : GameEventBase
{
    public Actor3D clmonster;
    public NormalCallMonster()
    {
        m_eventType = GameEventType.NormalCallMonster;
    }
}

/// <summary>
/// 是否可以继续创建塔
/// </summary>
public class BuildTowerStateEvent : GameEventBase
{
    public BuildTowerStateEvent()
    {
        m_eventType = GameEventType.BuildTowerState;
    }

    /// <summary>
    /// Defaults to false when the sender does not set it.
    /// </summary>
    public bool canBuildMoreTower;
}
