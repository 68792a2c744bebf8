/*
 * Checks whether an actor that is following a target can now hit it. It completes as soon as any
 * available skill passes FsmConstFunc.SkillEnemyFllow against the follow target.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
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

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D != null && m_Actor3D.FollowTarget != null)
            {
                // The loop stops at the first skill that qualifies. No skill is selected or stored
                // here.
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
            // With no actor or no follow target, the condition never completes.
            return false;
        }
        #endregion
    }
}
