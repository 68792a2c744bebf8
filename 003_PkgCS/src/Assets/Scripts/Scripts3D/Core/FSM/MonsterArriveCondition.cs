/*
 * Fires as soon as the actor holds the configured skill and FsmConstFunc.SkillEnemy accepts it,
 * with no other trigger. InitMonsterArriveCondition must run first to bind the actor and skill id.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class MonsterArriveCondition : FSMConditionBase
    {
        private int m_SkillID = 0;
        public void InitMonsterArriveCondition(Actor3D actor, NewFSMState NewState, int SkillID, int Num)
        {
            base.InitCondition(NewState);
            Name = "MonsterArriveCondition";
            m_Actor3D = actor;
            m_SkillID = SkillID;
        }
        public override bool IsComplete()
        {
            base.IsComplete();
            // Scans from the last slot down and skips empty slots, so a later slot holding the
            // same id is tried first; a match that SkillEnemy rejects does not stop the scan.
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
}
