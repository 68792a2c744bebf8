/*
 * Enums whose values are read from effect and skill table columns and decide how an effect is
 * placed, shown and applied. Members take implicit values counting up from 0, so inserting or
 * reordering a member shifts every table value that follows it.
 */
namespace Assets.Scripts.Framework.ResDataModule
{
    //!< 特效表 iEffectType：特效在哪里、以什么方式播放（Actor3D.DoAnimationEffect）
    public enum EEffectType
    {
        /// <summary>
        /// Names repeat across these enums with different values, e.g. eLink is 8 here but 2 in
        /// EEffectGraphicType, so a value must not be cast from one enum to the other.
        /// </summary>
        eOwner,
        eTarget,
        eSkill,
        eShakeCamera,
        eMissile,
        ePosition,
        eSimMissile,
        eBezierMissile,
        eLink,
        eBezierMissileEx,
        eBullet,
        eChainLink,
        eMissilePoint,
        eDirEffect,
        eAudio,
        eParabolicEffect,
        eBezierExtEffect,
        eMoveToTarget,
        eMoveBackOriGin,
        eCamera,
        eTrigger,
        eLaunch
    }

    //!< 特效表 chGraphicType：帧技能特效的表现（FrameSkillEffectControl）
    public enum EEffectGraphicType
    {
        eNormal,
        eAudio,
        eLink,
        eChainLink,
        eDirEffect,
        eLaunch,
        eMoveToTarget,
        eMoveBackOriGin,
        eCamera,
        eShakeCamera,
        eMoveTrigger,
        eBossGuide
    }

    //!< 特效表 chWorkType：只表现、造成伤害或触发
    public enum EEffectWorkType
    {
        eShowEffect,
        eDamage,
        eTrigger
    }

    //!< 特效表 chETarget：特效作用在施法者/目标，或其位置
    public enum EEffectTarget
    {
        eSelf,
        eSelfPos,
        eTarget,
        eTargetPos
    }

    //!< 技能种类（技能表 iSkillType）：1 被动，2 大招（N 键），与全局的 ESkillType 同值
    public enum ESkillLevelType
    {
        /// <summary>
        /// No member has the value 0, so a default ESkillLevelType holds an unnamed value.
        /// </summary>
        KOK_Passive = 1,
        KOK_NkeyLevel = 2
    }
}
