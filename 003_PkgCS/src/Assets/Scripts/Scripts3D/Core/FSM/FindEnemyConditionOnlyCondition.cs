/*
 * Target search condition that completes exactly when FsmConstFunc.SkillFindEnemy returns true for
 * the actor.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 怪物ai
    /// </summary>
    public class FindEnemyConditionOnlyCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "索敌条件单";
        }
        public override bool IsComplete()
        {
            base.IsComplete();
            // This class itself writes no NextState, skill or target.
            return FsmConstFunc.SkillFindEnemy(m_Actor3D);
        }
        #endregion

    }
}
