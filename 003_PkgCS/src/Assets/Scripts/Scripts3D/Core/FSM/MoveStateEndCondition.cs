/*
 * True once the actor's IsReached reports arrival. m_Actor3D must be set before IsComplete runs,
 * because IsComplete reads it without a null check.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 移动状态结束
    /// </summary>
    public class MoveStateEndCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "移动状态结束";
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.IsReached())
                return true;

            return false;
        }

        #endregion
    }
}
