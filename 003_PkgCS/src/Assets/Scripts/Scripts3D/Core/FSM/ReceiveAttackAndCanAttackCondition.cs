/*
 * Switches the actor to attack when the unit it hates is active and some available skill can hit
 * that unit. IsComplete picks the first such skill in slot order and stores it on the actor with
 * that unit as target. It then sets NextState to FSM_Attack, whatever state InitCondition was
 * given.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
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

        public override bool IsComplete()
        {
            base.IsComplete();

            // If the actor or hate target is missing, or the target is inactive, the result is
            // false and selectedSkill is left untouched.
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
}
