/*
 * Completes when the follow target has moved farther from the actor's parent than the parent's
 * sight range, in 2D distance.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 跟踪目标移出活动区域
    /// </summary>
    public class FollowTargetMoveCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物脱离活动范围";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // All three of actor, follow target and parent are needed. If any is missing, the
            // condition stays false.
            if (m_Actor3D != null && m_Actor3D.FollowTarget != null &&  m_Actor3D.parent != null)
            {
                // Both the distance and the range come from the parent. Example: with parent sight
                // range 8, a target 9 from the parent completes the condition even if it stands
                // next to the actor.
                if (VDMath.GetDistanceTo2D(m_Actor3D.parent.cashTransform.position, m_Actor3D.FollowTarget.cashTransform.position) > m_Actor3D.parent.actorInfo.GetSightRange())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
