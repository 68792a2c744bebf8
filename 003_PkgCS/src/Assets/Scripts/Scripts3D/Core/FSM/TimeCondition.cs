/*
 * Fires a configured skill once the actor has existed long enough. InitTimeCondition binds the
 * actor, time and skill id. IsComplete waits until the actor's frame count reaches that time in
 * frames and holds off while the actor attacks. It then returns true for the first matching skill
 * that FsmConstFunc.SkillEnemy accepts.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    //Time 时间触发
    public class TimeCondition : FSMConditionBase
    {
        
        /// <summary>
        /// Threshold in seconds; Const.secondToFrame converts it before it is compared with
        /// m_actorExistFrame.
        /// </summary>
        private int m_Time;
        private int m_SkillID;
        public void InitTimeCondition(Actor3D act,NewFSMState NewState, int Time, int SkillID)
        {
            base.InitCondition(NewState);
            m_Actor3D = act;
            Name = "Time Trigger";
            m_Time = Time;
            m_SkillID = SkillID;
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // The test is >=, so once the threshold is passed it stays true on every later call;
            // only the attack state and the skill lookup keep the trigger from firing again.
            if (m_Actor3D.m_actorExistFrame >= Const.secondToFrame(m_Time))
            {
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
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
                        if (actorSkill.skillData.dwSkillId == m_SkillID)
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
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
        public int Time { get { return m_Time; } set { m_Time = value; } }
    }
}
