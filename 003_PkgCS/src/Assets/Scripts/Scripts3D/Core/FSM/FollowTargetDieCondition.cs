/*
 * Completes when the actor's follow target is no longer active, as reported by IsActive.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 追踪目标死亡
    /// </summary>
    public class FollowTargetDieCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物死亡";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // Without an actor or a follow target it stays false. FollowTargetNullCondition is the
            // one that completes on a null target.
            if (m_Actor3D != null && m_Actor3D.FollowTarget != null)
            {
                // The follow target is not cleared here, so FollowTarget still points at the
                // inactive actor after this completes.
                if (!m_Actor3D.FollowTarget.IsActive())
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
