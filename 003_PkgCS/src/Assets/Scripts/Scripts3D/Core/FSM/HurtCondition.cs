/*
 * Fires a configured skill when the actor's health has fallen below a stored baseline.
 * InitHurtCondition binds the actor, chance and skill id, and a caller sets the baseline through
 * HP. IsComplete then skips while the actor is attacking, rolls the chance, and looks the skill up
 * among the actor's available skills.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class HurtCondition : FSMConditionBase
    {
        /// <summary>
        /// Health baseline; it starts at 0, so until HP is set the drop test fails for any Hp of 0
        /// or more.
        /// </summary>
        private int m_HP;
        private int m_Prob;
        private int m_SkillID;
        public void InitHurtCondition(Actor3D acr, NewFSMState NewState, int Prob, int SkillID )
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "HurtTrigger";
            m_Prob = Prob;
            m_SkillID = SkillID;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
			if (m_HP > m_Actor3D.actorInfo.Hp) {
				
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else if (VDMath.Random(0, 100) > m_Prob)
                {
                    return false;
                }
                else
                {
                    for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
                    {
                        var actorSkill = m_Actor3D.m_AvailablesKills[i];
                        if (actorSkill == null)
                            continue;
                        if (actorSkill.skillData.dwSkillId == m_SkillID )
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
                                --Number;
                                // The baseline moves only when the trigger fires, so a later drop
                                // below this value re-arms it.
                                m_HP = (int)m_Actor3D.actorInfo.Hp;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }
        public int HP { get { return m_HP; } set { m_HP = value; } }
    }
}
