/*
 * Ends the attack state: it completes when the actor's skill use reports Success, or when no skill
 * is selected any more.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 攻击状态完毕退出状态机
    /// </summary>
    public class AttackStateEndCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            // UseSkill runs on every evaluation, before selectedSkill is tested, and a Success
            // result completes at once.
            if (m_Actor3D.UseSkill() == BehaviorLibrary.BehaviorReturnCode.Success)
                return true;
            //判断是否还有目标
            if (m_Actor3D.selectedSkill == null)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
