/*
 * FSM transition condition that completes once the actor has been marked, that is, while its
 * FlagOfMark is above zero.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 接受标记条件
    /// </summary>
    public class AcceptMarkCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "受到标记";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // Any positive mark count completes the condition, and zero or a negative count keeps
            // the current state.
            if (m_Actor3D.FlagOfMark > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
