/*
 * Drops the hate target once it is farther from the actor than the actor's sight range, in 2D
 * distance, and completes in that case.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 仇恨单位脱离视野范围
    /// </summary>
    public class HateActorOutSightCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "仇恨单位脱离视野范围";
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.hateActor != null)
            {
                float disace = VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, m_Actor3D.hateActor.cashTransform.position);
                if (disace > m_Actor3D.actorInfo.GetSightRange())
                {
                    // Evaluating this condition clears hateActor, so conditions checked afterwards
                    // see no hate target. HateTargetNullOrDieCondition can then complete if
                    // FlagOfMark is 0 or less.
                    m_Actor3D.hateActor = null;
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
