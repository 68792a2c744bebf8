//!< 技能表 iSkillType：1 被动，4 被动衍生（SkillInfo.IsPassive/IsPassiveDerive）
public enum ESkillType
{
    EST_Initiative = 0,
    EST_Ferver = 2
}

public enum SkillType
{
    SST_Derive = 4
}

//!< 技能表 iSkillFunc：选取目标的方式
public enum ESkillFunc
{
    EST_Round = 1,
    EST_Rectangle,
    EST_Count,
    EST_ResurgenceCopy,
    EST_ResurgenceAll
}

//!< 技能在角色技能表中的位置：大招由 FRI_Skill.MakeFerverSkillFirst 换到 0 号
public enum ESkillExecOrder
{
    ESO_CoerceSkill = 0
}

//!< 技能表 iCategoryFilter 为 0 时不按种族过滤
public enum EFilterType
{
    EFT_All = 0
}

//!< 技能表 iAttackPointType
public enum EAttackPointType
{
    EAPT_Range = 1
}

//!< 技能表 iWorkTarget：0 己方，1 敌方，2 全体，3 只作用于自己（SkillTargetChose）
public enum EWorkObject
{
    EWT_SELF = 3
}

//!< 技能表 iValidTarget（SkillPointChose）
public enum EValidTarget
{
    EVT_SELF = 0,
    EVT_Enemy = 1,
    EVT_Friend = 2
}

//!< 技能表 iValidTarget 中不需要目标角色的两种（SkillInfo）
public enum VaildTarget
{
    VaildTarget_Self = EValidTarget.EVT_SELF,
    VaildTarget_Ground = 3
}

//!< 召唤表 nCallMonsterType，值见 SkillInfo 的注释
public enum CallMonsterType
{
    CallMonsterType_Normal = 1,
    CallMonsterType_Big = 2,
    CallMonsterType_MonsterCall = 3,
    CallMonsterType_CallTower = 4,
    CallMonster_SummonChlidNum = 5,
    CallMonsterType_CallTow = 6,
    CallBossType_CallTow = 7
}

//!< 召唤表 nCallMonsterBorn：召唤物的排布
public enum CallMonsterBornType
{
    BornType_Square = 1,
    BornType_Trigon = 2,
    BornType_Target = 3,
    BornType_BigTrigon = 4,
    BornType_TowerSide = 5
}

//!< FrameAnimationControl.AnimationName 的下标
public enum AnimationEnum
{
    ANU_born = EAnimationType.Born,
    ANU_blew = EAnimationType.Fever
}
