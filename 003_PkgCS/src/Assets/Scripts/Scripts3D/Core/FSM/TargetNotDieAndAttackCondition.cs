/*
 * Picks the first available skill that can hit the active hate target, stores it with that target
 * on the actor and sets NextState to FSM_Attack. If no skill fits, it still returns true while the
 * target is within sight range. NextState is never reset, so once a skill has matched, later
 * sight-only successes also report FSM_Attack.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class TargetNotDieAndAttackCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "仇恨单位没有死亡&&仇恨单位在视野距离内 判断有没有技能可以使用";
        }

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

                // Uses 2D distance between the two transforms. With sight range 10 and distance
                // 9.5 it returns true with no skill selected; a distance of exactly 10 fails,
                // because the comparison is strict.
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
}
