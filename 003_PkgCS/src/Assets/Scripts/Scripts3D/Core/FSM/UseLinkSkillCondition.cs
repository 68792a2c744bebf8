/*
 * Condition whose IsComplete returns false on every path after calling the base check.
 * InitCondition passes the next state to the base class and sets the display name.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class UseLinkSkillCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "攻击状态结束 如果有链接技能者使用链接技能";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            if (m_Actor3D.selectedSkill != null)
            {
                return false;
            }
            return false;
        }

        #endregion
    }
}
