/*
 * Fires a skill trigger when the actor's HP falls to or below a set percentage of max HP. It does
 * not fire while the actor is attacking, and only fires if the configured skill has a valid enemy.
 * InitLifeCondition must run before IsComplete, since it binds the actor, next state, threshold
 * and skill id.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    //HP血量百分比
    public class LifeCondition : FSMConditionBase
    {
        private int m_HP;
        private int m_SkillID;
        public void InitLifeCondition(Actor3D acr, NewFSMState NewState, int HP, int SkillID)
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "LifeTrigger";
            m_SkillID = SkillID;
            m_HP = HP;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
			// m_HP is a percentage of max HP; for example, m_HP 25 with Hp 200 of 1000 gives 0.25
			// >= 0.2, so it fires. Nothing resets after firing, so it stays eligible while HP is
			// at or below the line.
			if ((m_HP/100f) >= ((float)m_Actor3D.actorInfo.Hp) / ((float)m_Actor3D.actorInfo.GetMaxHp()))
            {
                // Deferred while attacking so a running cast is not cut off; the check repeats on
                // later ticks.
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else
                {
                    // Scanned from the end, so for a duplicate skill id the last entry decides.
                    for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
                    {
                        var actorSkill = m_Actor3D.m_AvailablesKills[i];
                        if (actorSkill == null)
                            continue;
                        if (actorSkill.skillData.dwSkillId == m_SkillID)
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
                                // The inherited Number drops by one on each firing.
                                --Number;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }
    }
}
