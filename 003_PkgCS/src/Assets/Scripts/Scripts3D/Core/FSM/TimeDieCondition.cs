/*
 * Removes the actor after it has existed a set number of seconds. Once m_actorExistFrame reaches
 * Const.secondToFrame(m_Time) and the actor is not attacking, IsComplete calls Kill with a
 * fade-out, decrements Number and returns true.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class TimeDieCondition : FSMConditionBase
    {
        private int m_Time;
        public void InitTimeDieCondition(Actor3D acr, NewFSMState NewState, int Time )
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "TimeDieTrigger";
            m_Time = Time;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.m_actorExistFrame >= Const.secondToFrame(m_Time))
            {
                // An attack in progress postpones the removal; the check repeats on later calls
                // until the actor leaves FSM_Attack.
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else
                {
                    
                    m_Actor3D.Kill(EdieWay.FadeOut);
                    --Number;
                    return true;
                }
            }
            return false;
        }
        public int Time { get { return m_Time; } set { m_Time = value; } }
    }
}
