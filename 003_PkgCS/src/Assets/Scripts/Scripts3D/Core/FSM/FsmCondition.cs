using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 寻找敌人
    /// </summary>
    public class FindEnemyCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        /// <summary>
        /// Skill-driven target search: the first usable skill that yields either a self-cast, a
        /// summon or an in-range target wins, so the order of m_AvailablesKills sets skill
        /// priority.
        /// </summary>
        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "索敌条件A";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            Actor3D targetActor = null;

            targetActor = null;
            // Each failed check moves on to the next skill, and the method returns false only when
            // every skill has been tried without a decision.
            for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
            {
                var skillInfoSelf = m_Actor3D.m_AvailablesKills[i];
                var skillInfo = FsmConstFunc.CanUseSkill(skillInfoSelf, m_Actor3D);
                if (skillInfo == null)
                    continue;
                if (!FsmConstFunc.ChooseCool(m_Actor3D,skillInfo))
                    continue;
                //对召唤技能的特殊处理 只要能够执行 就算了
                if (skillInfo.IsSummonSkill() && skillInfo.NeedSummonMonster(m_Actor3D))
                {
                    m_Actor3D.selectedSkill = skillInfo;
                    NextState = NewFSMState.FSM_Attack;
                    return true;
                }

                // An iValidTarget of 0 means the skill is cast on the caster itself, so no camp or
                // sight search is done.
                if (skillInfo.skillData.iValidTarget == 0)
                {
                    m_Actor3D.selectedSkill = skillInfo;
                    m_Actor3D.selectedSkill.Target = m_Actor3D;
                    NextState = NewFSMState.FSM_Attack;
                    return true;
                }
                // An empty camp/type selection means this skill has nothing it can be aimed at, so
                // the skill is skipped rather than ending the search.
                var iType = FsmConstFunc.SelectCampAndType(new SkillContext{srcActor=m_Actor3D,skillInfo=skillInfo});
                if (iType.Count <= 0 )
                {
                    continue;
                }
                var actors = FsmConstFunc.FindActor3DInSight(m_Actor3D, iType);
                if (actors.Count <= 0)
                {
                    continue;
                }
                var possActor = new List<Actor3D>();
                foreach (var actor in actors)
                {
                    if(FsmConstFunc.SkillToUnit(actor,skillInfo))
                        possActor.Add(actor);

                }
                if (possActor.Count <= 0)
                {
                    continue;
                }
                // Only units the skill may hit are ranked, so the nearest unit overall can be
                // passed over for a farther valid one.
                targetActor = FsmConstFunc.FindNearestActor3D(possActor, m_Actor3D);
                if (targetActor ==  null)
                {
                    continue;
                }

                // In range: attack now and mark the target for the parent's other monsters; out of
                // range: the follow branch below decides whether to chase.
                if (FsmConstFunc.SkillDistanceUnit(m_Actor3D, targetActor, skillInfo))
                {   
                    m_Actor3D.selectedSkill = skillInfo;
                    m_Actor3D.selectedSkill.Target = targetActor;
                    NextState = NewFSMState.FSM_Attack;
                    FsmConstFunc.CallMonsterMarkMonster(m_Actor3D, targetActor);
                    return true;
                }
                else
                {
                    if (targetActor != null)
                    {
                        // The leash is measured from the parent's summon flag, not from this
                        // actor, so a target beyond sight range of that point is ignored for this
                        // skill even if it is close to the actor.
                        var flagPos = m_Actor3D.parent.summonFlagPos;
                        var sightRange = m_Actor3D.actorInfo.GetSightRange();
                        if (VDMath.GetDistanceTo2D(flagPos, targetActor.cashTransform.position) > sightRange)
                        {
                            continue;
                        }
                        // Already chasing this target: return false so the follow state is not
                        // re-entered every tick.
                        if (m_Actor3D.FollowTarget != null && m_Actor3D.FollowTarget == targetActor)
                            return false;
                        // A current follow target still inside the leash is kept; a new target
                        // only replaces one that has left the flag's sight range.
                        if (m_Actor3D.FollowTarget != null && VDMath.GetDistanceTo2D(flagPos, m_Actor3D.FollowTarget.cashTransform.position) <= sightRange)
                        {
                            return false;
                        }
                        m_Actor3D.FollowTarget = targetActor;
                        NextState = NewFSMState.FSM_Follow;
                        FsmConstFunc.CallMonsterMarkMonster(m_Actor3D, targetActor);
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
    }

    public class TargetNotDieAndAttackCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "仇恨单位没有死亡&&仇恨单位在视野距离内 判断有没有技能可以使用";
        }

        /// <summary>
        /// Returns true with NextState unchanged when no skill applies but the hated unit is still
        /// within sight, so the owning transition can keep chasing instead of dropping aggro.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D.hateActor != null && m_Actor3D.hateActor.IsActive())
            {
                for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
                {
                    if (FsmConstFunc.UnitCanSKillAttack(m_Actor3D.hateActor, m_Actor3D, m_Actor3D.m_AvailablesKills[i]))
                    {
                        m_Actor3D.selectedSkill = m_Actor3D.m_AvailablesKills[i];
                        m_Actor3D.selectedSkill.Target = m_Actor3D.hateActor;
                        NextState = NewFSMState.FSM_Attack;
                        return true;
                    }
                }

                if (m_Actor3D.actorInfo.GetSightRange() > VDMath.GetDistanceTo2D(m_Actor3D.hateActor.cashTransform.position, m_Actor3D.cashTransform.position))
                    return true;

                return false;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    public class AttackStateFailCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "攻击状态失败";
        }

        /// <summary>
        /// Calls UseSkill itself, so evaluating this condition advances the cast; true ends the
        /// attack state both on failure and on success.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D.selectedSkill == null)
            {
                return true;
            }
            // Read before UseSkill, because the cast may change or clear selectedSkill.
            int skillId = m_Actor3D.selectedSkill.skillData.iLinkSkillId;

            BehaviorLibrary.BehaviorReturnCode _retcode = m_Actor3D.UseSkill();
            if (_retcode == BehaviorLibrary.BehaviorReturnCode.Failure)
            {
                return true;
            }
            else if (_retcode == BehaviorLibrary.BehaviorReturnCode.Success)
            {
                // A link id of 0 means no follow-up skill; otherwise attack is re-entered only
                // when the linked skill has a valid enemy, and success without one still ends the
                // state.
                if (skillId != 0)
                {
                    var link = m_Actor3D.GetSkillById(skillId);
                    if (link != null && FsmConstFunc.SkillEnemy(m_Actor3D, link))
                    {
                        NextState = NewFSMState.FSM_Attack;
                        return true;
                    }
                }
                return true;
            }

            return false;
        }

        #endregion
    }

    public class UseLinkSkillCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "攻击状态结束 如果有链接技能者使用链接技能";
        }

        /// <summary>
        /// Always returns false, whether or not a skill is selected, so this transition never
        /// fires.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D.selectedSkill != null)
            {
                return false;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// 仇恨单位脱离视野范围
    /// </summary>
    public class HateActorOutSightCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "仇恨单位脱离视野范围";
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.hateActor != null)
            {
                // Distance is 2D from the actor itself, unlike the follow checks which measure
                // from the parent.
                float disace = VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, m_Actor3D.hateActor.cashTransform.position);
                if (disace > m_Actor3D.actorInfo.GetSightRange())
                {
                    // Clearing hateActor here is a side effect of evaluating the condition, so
                    // later conditions in the same tick see no hate target.
                    m_Actor3D.hateActor = null;
                    return true;
                }
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// 接受标记条件
    /// </summary>
    public class AcceptMarkCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "受到标记";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D.FlagOfMark > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// 移动状态结束
    /// </summary>
    public class MoveStateEndCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "移动状态结束";
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.IsReached())
                return true;

            return false;
        }

        #endregion
    }



    /// <summary>
    /// 怪物ai
    /// </summary>
    public class FindEnemyConditionOnlyCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "索敌条件单";
        }
        public override bool IsComplete()
        {
            base.IsComplete();
            return FsmConstFunc.SkillFindEnemy(m_Actor3D);
        }
        #endregion

    }

    /// <summary>
    /// 追踪一个敌人的时候能攻击迭加
    /// </summary>
    public class FindEnemyFollowConditionOnlyCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "能否攻击追踪的敌人";
        }

        /// <summary>
        /// Only tests whether some skill can reach the follow target; it selects no skill and sets
        /// no NextState.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D != null && m_Actor3D.FollowTarget != null)
            {
                for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
                {
                    var skillInfoself = m_Actor3D.m_AvailablesKills[i];
                    if (FsmConstFunc.SkillEnemyFllow(m_Actor3D, skillInfoself, m_Actor3D.FollowTarget))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// 攻击状态完毕退出状态机
    /// </summary>
    public class AttackStateEndCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
        }

        /// <summary>
        /// Like AttackStateFailCondition this triggers UseSkill on evaluation; a null selectedSkill
        /// after a non-success cast also ends the state.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.UseSkill() == BehaviorLibrary.BehaviorReturnCode.Success)
                return true;
            //判断是否还有目标
            if (m_Actor3D.selectedSkill == null)
            {
                return true;
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// 追踪目标死亡
    /// </summary>
    public class FollowTargetDieCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物死亡";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D != null && m_Actor3D.FollowTarget != null)
            {
                if (!m_Actor3D.FollowTarget.IsActive())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 追踪目标为空
    /// </summary>
    public class FollowTargetNullCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物为空";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D != null )
            {
                if (m_Actor3D.FollowTarget == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 跟踪目标移出活动区域
    /// </summary>
    public class FollowTargetMoveCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物脱离活动范围";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // The leash is the parent's sight range around the parent's current position, so an
            // actor without a parent never leaves follow this way.
            if (m_Actor3D != null && m_Actor3D.FollowTarget != null &&  m_Actor3D.parent != null)
            {
                if (VDMath.GetDistanceTo2D(m_Actor3D.parent.cashTransform.position, m_Actor3D.FollowTarget.cashTransform.position) > m_Actor3D.parent.actorInfo.GetSightRange())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 收到攻击且攻击目标在可攻击范围内
    /// </summary>
    public class ReceiveAttackAndCanAttackCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "受到攻击且攻击目标在可攻击范围内";
        }

        /// <summary>
        /// Same skill scan as TargetNotDieAndAttackCondition, but it returns false instead of
        /// holding the chase when no skill fits.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D != null && m_Actor3D.hateActor != null && m_Actor3D.hateActor.IsActive())
            {
                for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
                {
                    if (FsmConstFunc.UnitCanSKillAttack(m_Actor3D.hateActor, m_Actor3D, m_Actor3D.m_AvailablesKills[i]))
                    {
                        m_Actor3D.selectedSkill = m_Actor3D.m_AvailablesKills[i];
                        m_Actor3D.selectedSkill.Target = m_Actor3D.hateActor;
                        NextState = NewFSMState.FSM_Attack;
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 仇恨单位为空或死亡
    /// </summary>
    public class HateTargetNullOrDieCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "仇恨单位没有或者仇恨单位死亡并且标记为零";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // A pending mark keeps the actor engaged even after its hate target is gone.
            if ((m_Actor3D.hateActor == null || !m_Actor3D.hateActor.IsActive()) && m_Actor3D.FlagOfMark <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// 使用攻城技能
    /// </summary>
    public class UseTowerSkillCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "使用对塔技能";
        }

        public override bool IsComplete()
        {
            base.IsComplete();


            for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
            {
                var skillInfSelf = m_Actor3D.m_AvailablesKills[i];
                var skillInfo = FsmConstFunc.CanUseSkill(skillInfSelf, m_Actor3D);
                if (skillInfo == null)
                    continue;
                if (!FsmConstFunc.ChooseCool(m_Actor3D,skillInfo))
                    continue;
                // Only skills whose iFilter is 1 or 4 are considered; any other filter is skipped.
                if (skillInfo.skillData.iFilter != 1 && skillInfo.skillData.iFilter != 4)
                    continue;

                var iType = FsmConstFunc.SelectCampAndType(new SkillContext {srcActor = m_Actor3D, skillInfo = skillInfo});
                if (iType.Count <= 0)
                {
                    continue;
                }
                var actors = FsmConstFunc.FindActor3DInSight(m_Actor3D, iType);
                if (actors == null || actors.Count <= 0)
                {
                    //寻找范围内了没有目标可以攻击
                    continue;
                }
                // Takes the first valid unit already in skill range in list order, not the
                // nearest, and never switches to follow.
                foreach (var actor in actors)
                {
                    if (FsmConstFunc.SkillToUnit(actor, skillInfo))
                    {
                        if (FsmConstFunc.SkillDistanceUnit(m_Actor3D, actor, skillInfo))
                        {
                            m_Actor3D.selectedSkill = skillInfo;
                            m_Actor3D.selectedSkill.Target = actor;
                            NextState = NewFSMState.FSM_Attack;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
