/*
 * Looks, slot by slot, for a skill usable now against a unit in sight. It checks usability and
 * cooldown through FsmConstFunc and keeps only filter types 1 and 4. From each skill it derives
 * camp and unit types, gathers units of those types in sight, and takes the first unit the skill
 * can target and reach. The skill and target are then stored on the actor, and NextState becomes
 * FSM_Attack.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 使用攻城技能
    /// </summary>
    public class UseTowerSkillCondition : FSMConditionBase
    {
        #region IFsmThing 成员

        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "使用对塔技能";
        }

        public override bool IsComplete()
        {
            base.IsComplete();


            for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
            {
                var skillInfSelf = m_Actor3D.m_AvailablesKills[i];
                // Only the object that CanUseSkill returns is used from here on; a null result
                // skips the slot.
                var skillInfo = FsmConstFunc.CanUseSkill(skillInfSelf, m_Actor3D);
                if (skillInfo == null)
                    continue;
                if (!FsmConstFunc.ChooseCool(m_Actor3D,skillInfo))
                    continue;
                // Example: a skill with iFilter 2 is skipped before any unit search.
                if (skillInfo.skillData.iFilter != 1 && skillInfo.skillData.iFilter != 4)
                    continue;

                var iType = FsmConstFunc.SelectCampAndType(new SkillContext {srcActor = m_Actor3D, skillInfo = skillInfo});
                if (iType.Count <= 0)
                {
                    continue;
                }
                var actors = FsmConstFunc.FindActor3DInSight(m_Actor3D, iType);
                if (actors == null || actors.Count <= 0)
                {
                    //寻找范围内了没有目标可以攻击
                    continue;
                }
                foreach (var actor in actors)
                {
                    // A unit must pass both the target check and the distance check; the first one
                    // in list order to do so wins.
                    if (FsmConstFunc.SkillToUnit(actor, skillInfo))
                    {
                        if (FsmConstFunc.SkillDistanceUnit(m_Actor3D, actor, skillInfo))
                        {
                            m_Actor3D.selectedSkill = skillInfo;
                            m_Actor3D.selectedSkill.Target = actor;
                            NextState = NewFSMState.FSM_Attack;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
