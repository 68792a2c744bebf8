/*
 * Completes when the actor has no live hate target and carries no mark.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 仇恨单位为空或死亡
    /// </summary>
    public class HateTargetNullOrDieCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "仇恨单位没有或者仇恨单位死亡并且标记为零";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // Both parts must hold. A missing or inactive hate target with FlagOfMark above zero
            // keeps the state, the case in which AcceptMarkCondition completes.
            if ((m_Actor3D.hateActor == null || !m_Actor3D.hateActor.IsActive()) && m_Actor3D.FlagOfMark <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
