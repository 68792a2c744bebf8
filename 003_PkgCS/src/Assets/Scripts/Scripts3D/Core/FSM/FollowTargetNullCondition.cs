/*
 * Completes when the actor has no follow target. A null actor yields false instead of completing.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 追踪目标为空
    /// </summary>
    public class FollowTargetNullCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "追踪的怪物为空";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D != null )
            {
                // Together with FollowTargetDieCondition, which checks only a non-null target,
                // this covers both a missing and an inactive follow target.
                if (m_Actor3D.FollowTarget == null)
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
