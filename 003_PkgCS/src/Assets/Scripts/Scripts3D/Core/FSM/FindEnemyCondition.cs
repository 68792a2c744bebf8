/*
 * Target search for an actor. It walks the actor's available skills in order and takes the first
 * usable one that is off cooldown. A summon skill that needs to summon, or a skill whose valid
 * target is 0, goes straight to FSM_Attack. Any other skill gathers the actors in sight that it
 * can hit and takes the nearest. It attacks that target when it is in skill range, and otherwise
 * follows it while it is within sight range of the parent's summon flag. The skill, its target and
 * the follow target are written on the actor before returning true.
 */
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
            for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
            {
                var skillInfoSelf = m_Actor3D.m_AvailablesKills[i];
                var skillInfo = FsmConstFunc.CanUseSkill(skillInfoSelf, m_Actor3D);
                if (skillInfo == null)
                    continue;
                // A skill on cooldown is skipped, so a later skill in the list can still be
                // chosen.
                if (!FsmConstFunc.ChooseCool(m_Actor3D,skillInfo))
                    continue;
                //对召唤技能的特殊处理 只要能够执行 就算了
                if (skillInfo.IsSummonSkill() && skillInfo.NeedSummonMonster(m_Actor3D))
                {
                    m_Actor3D.selectedSkill = skillInfo;
                    NextState = NewFSMState.FSM_Attack;
                    return true;
                }

                // With iValidTarget 0 the skill is aimed at its caster, so Target is the actor
                // itself and no search is made.
                if (skillInfo.skillData.iValidTarget == 0)
                {
                    m_Actor3D.selectedSkill = skillInfo;
                    m_Actor3D.selectedSkill.Target = m_Actor3D;
                    NextState = NewFSMState.FSM_Attack;
                    return true;
                }
                // The camp and type filters come from the skill. An empty set means it can aim at
                // no unit, so the next skill is tried.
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
                // Only the nearest hittable actor is considered for this skill. If it is out of
                // range, farther ones are not tried for the same skill.
                targetActor = FsmConstFunc.FindNearestActor3D(possActor, m_Actor3D);
                if (targetActor ==  null)
                {
                    continue;
                }

                if (FsmConstFunc.SkillDistanceUnit(m_Actor3D, targetActor, skillInfo))
                {   
                    m_Actor3D.selectedSkill = skillInfo;
                    m_Actor3D.selectedSkill.Target = targetActor;
                    NextState = NewFSMState.FSM_Attack;
                    // Both the attack branch and the follow branch pass the chosen target to
                    // CallMonsterMarkMonster.
                    FsmConstFunc.CallMonsterMarkMonster(m_Actor3D, targetActor);
                    return true;
                }
                else
                {
                    if (targetActor != null)
                    {
                        // Range is measured from the parent's summon flag, not from the actor. A
                        // target beyond sight range of the flag is ignored for this skill, and the
                        // next skill is tried.
                        var flagPos = m_Actor3D.parent.summonFlagPos;
                        var sightRange = m_Actor3D.actorInfo.GetSightRange();
                        if (VDMath.GetDistanceTo2D(flagPos, targetActor.cashTransform.position) > sightRange)
                        {
                            continue;
                        }
                        // When the actor already follows this target, no transition is needed.
                        // Returning false also ends the search without trying later skills.
                        if (m_Actor3D.FollowTarget != null && m_Actor3D.FollowTarget == targetActor)
                            return false;
                        // A current follow target that is still within sight of the flag is kept.
                        // The search stops with false instead of switching to the nearer actor.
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
}
