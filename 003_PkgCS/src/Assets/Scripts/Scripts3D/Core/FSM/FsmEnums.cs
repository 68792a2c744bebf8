/*
 * Enums that key the actor FSM: the state kinds, the transition conditions, and whether the actor
 * is driven by state conditions or by triggers.
 */
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    //!< 状态机的状态种类（FSMAI.AddState）
    public enum EState
    {
        EIdle,
        ERun,
        EAttack,
        EFollow,
        EMove
    }

    //!< 状态跳转条件（FSMAI.AddCondition）
    public enum EFsmCondition
    {
        /// <summary>
        /// Values run from 0 in declaration order, so inserting one shifts every later value
        /// wherever they are stored or compared as numbers.
        /// </summary>
        EFindEnemy,
        EFindEnemyB,
        ETargetNotDieAndAttack,
        EHateActorOutSight,
        EAcceptMark,
        EMoveStateEnd,
        EFindEnemyConditionOnly,
        EFindEnemyFollowConditionOnly,
        EAttackStateEnd,
        EAttackStateFail,
        EFollowTargetDie,
        EFollowTargetNull,
        EFollowTargetMove,
        EReceiveAttackAndCanAttack,
        EHateTargetNullOrDie,
        EUseTowerSkill,
        EBigCall,
        ETime,
        EHurt,
        ELife,
        ETimeDie,
        EMonsterArrive
    }

    //!< 角色当前由状态条件还是触发器驱动
    public enum EFlagOfTrigger
    {
        EState,
        ETrigger,
        /// <summary>
        /// EMax has the value 2, one past the two modes.
        /// </summary>
        EMax
    }
}
