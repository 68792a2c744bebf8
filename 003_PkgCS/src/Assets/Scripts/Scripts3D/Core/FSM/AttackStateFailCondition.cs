/*
 * Decides when an attack fails or finishes. It uses the selected skill, and after a successful use
 * it can send the actor into another attack with the linked skill.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class AttackStateFailCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "攻击状态失败";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // With no selected skill the condition completes at once, and skillId below could not
            // be read otherwise.
            if (m_Actor3D.selectedSkill == null)
            {
                return true;
            }
            // The linked skill id is read before UseSkill runs, and 0 skips the chain check below.
            int skillId = m_Actor3D.selectedSkill.skillData.iLinkSkillId;

            BehaviorLibrary.BehaviorReturnCode _retcode = m_Actor3D.UseSkill();
            if (_retcode == BehaviorLibrary.BehaviorReturnCode.Failure)
            {
                return true;
            }
            else if (_retcode == BehaviorLibrary.BehaviorReturnCode.Success)
            {
                // A linked skill that exists and that SkillEnemy accepts overrides NextState to
                // FSM_Attack. Without one, the condition still completes with NextState unchanged.
                if (skillId != 0)
                {
                    var link = m_Actor3D.GetSkillById(skillId);
                    if (link != null && FsmConstFunc.SkillEnemy(m_Actor3D, link))
                    {
                        NextState = NewFSMState.FSM_Attack;
                        return true;
                    }
                }
                return true;
            }

            // Any return code other than Failure or Success keeps the condition open.
            return false;
        }

        #endregion
    }
}
