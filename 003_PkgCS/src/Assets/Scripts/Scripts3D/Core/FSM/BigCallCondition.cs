/*
 * Sends a summoned unit back to its summon flag. Each check measures the unit's 2D distance from
 * the flag, and the hate target's distance from it. When it completes, it first sets MovePos to
 * the flag.
 */
using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class BigCallCondition : FSMConditionBase
    {
        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "没有仇恨单位或者仇恨单位在范围外() && 怪偏离召唤点";
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            Vector3 safePos = m_Actor3D.summonFlagPos;
            // The sight range is measured from the flag, not from the unit.
            float sightRange = m_Actor3D.actorInfo.GetSightRange();
            if (m_Actor3D.hateActor == null && VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, safePos) > 0.3f)
            {
                m_Actor3D.MovePos = safePos;
                return true;
            }
            // Example: with sight range 5, a hate target 6 from the flag and the unit 1 from it,
            // the condition completes. With the unit 0.2 from the flag, it does not.
            if (m_Actor3D.hateActor != null && VDMath.GetDistanceTo2D(m_Actor3D.hateActor.cashTransform.position, safePos) > sightRange && VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, safePos) > 0.3f)
            {
                m_Actor3D.MovePos = safePos;
                return true;
            }
            return false;
        }
    }
}
