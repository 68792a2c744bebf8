//!< 伤害类型，作为 9 格攻击/防御/穿透数组的下标（eRandtion 与 eChaosAttack 同格）
public enum EAttackExtType
{
    ePhysicalAttack = 0,
    eMagicalAttack,
    eFlameAttack,
    eIceAttack,
    eStormAttack,
    eFlashAttack,
    ePureAttack,
    ePoisonAttack,
    eChaosAttack,
    /// <summary>
    /// eRandtion shares the value 8 with eChaosAttack, so both names reach the same array slot, and
    /// eHitTypeMax continues from 8 to 9, the array length.
    /// </summary>
    eRandtion = eChaosAttack,
    eHitTypeMax,
    /// <summary>
    /// Null equals eHitTypeMax (9), one past the last valid slot, so it must be ruled out before
    /// indexing a nine-slot array.
    /// </summary>
    Null = eHitTypeMax
}

//!< 异常抵抗类型，作为 5 格抵抗数组的下标
public enum ResistanceType
{
    EStun = 0,
    ESlow,
    ESilence,
    EConfusionDefense,
    EBanishDefense,
    /// <summary>
    /// EMAX is 5, the length of the resistance array, not a resistance of its own.
    /// </summary>
    EMAX
}

public enum EResistanceExtType
{
    /// <summary>
    /// Carries ResistanceType.EMAX (5) under the name that the attack types use.
    /// </summary>
    eHitTypeMax = ResistanceType.EMAX
}

//!< 阵营，作为 ActorMgr.Camps 的下标；AllyTower/eOtherMonsterCamp 是技能选敌时对怪物方与中立方的称呼
public enum EActorCamp
{
    ePlayerCamp = 0,
    eMonsterCamp = 1,
    ePlayerSummonCamp = 2,
    eNpcCamp = 3,
    /// <summary>
    /// eCampTypeMax (4) is the camp count; the two aliases below reuse existing values, so they add
    /// no slots, and a switch cannot list an alias beside the value it shares.
    /// </summary>
    eCampTypeMax = 4,
    AllyTower = eMonsterCamp,
    eOtherMonsterCamp = eNpcCamp
}

//!< 动作，值为 FrameAnimationControl.AnimationName 的下标
public enum EAnimationType
{
    Born = 0,
    Idle = 1,
    /// <summary>
    /// The values are explicit and skip 2, 3, 7 and 8, so they are positions in the animation-name
    /// list, not a dense range.
    /// </summary>
    Run = 4,
    Die = 5,
    Stun = 6,
    Victory = 9,
    Fever = 10
}

//!< 英雄三维属性
public enum EAttributeType
{
    eStrength,
    eAgility,
    eIntelligence,
    eHP
}

//!< 怪物种族；种族掩码的第 i 位对应值 i（ActorInfo.FGetCategorys）
public enum MonsterCategory
{
    MONSTER_CATEGORY_HUMAN = 0,
    MONSTER_CATEGORY_ANGEL,
    MONSTER_CATEGORY_DEMON,
    MONSTER_CATEGORY_ELF,
    MONSTER_CATEGORY_DRAGON,
    MONSTER_CATEGORY_UNDEAD,
    MONSTER_CATEGORY_BIRD,
    MONSTER_CATEGORY_GROUND,
    MONSTER_CATEGORY_ELEMENT,
    /// <summary>
    /// MONSTER_CATEGORY_MAX is 9, so a category mask uses bits 0 to 8.
    /// </summary>
    MONSTER_CATEGORY_MAX
}

//!< 沿路径行走的方向
public enum ACTOR_DIRECTION
{
    DIRECTION_GO_AHEAD,
    DIRECTION_GO_BACK
}

//!< 移动控制器的状态
public enum MoveState
{
    eMove,
    ePause,
    eArrive
}

//!< 攻击目标过滤，值来自塔表 iAtkFilter（0 不过滤）
public enum ATK_TargetFilter
{
    ATK_NULL = 0,
    /// <summary>
    /// ATK_NOBUFF is 1; no other nonzero filter value has a name here.
    /// </summary>
    ATK_NOBUFF
}

//!< 寻路层掩码（BaseActor.SetWalkable 直接作为 walkableMask）
public enum EPathLayer
{
}

//!< 动作表 chIsLoop：0 不循环，1 循环，2 引导循环（在动作长度内重复开始）
public enum loopType
{
    NoLoop = 0,
    Loop = 1,
    GuideLoop = 2
}

//!< 塔的语音槽（塔表 szRoleVoice1..5 的下标）；上阵确认用第 4 条，与其它选塔界面相同
public enum TowerVoiceEnum
{
    PvpCardConfirm = 3
}
