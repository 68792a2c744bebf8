using System;
using Debugger;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;
using BehaviorLibrary;
using FSM;
namespace Assets.Scripts.Scripts3D.Core.FSM
{
    public class BigCallCondition : FSMConditionBase
    {
        public override void InitCondition(NewFSMState NextState)
        {
            base.InitCondition(NextState);
            Name = "没有仇恨单位或者仇恨单位在范围外() && 怪偏离召唤点";
        }

        /// <summary>
        /// Return-home check: true sets MovePos to the summon flag when the actor is more than 0.3
        /// units from it and either has no hate target or its hate target is beyond sight range of
        /// the flag.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();
            Vector3 safePos = m_Actor3D.summonFlagPos;
            float sightRange = m_Actor3D.actorInfo.GetSightRange();
            if (m_Actor3D.hateActor == null && VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, safePos) > 0.3f)
            {
                m_Actor3D.MovePos = safePos;
                return true;
            }
            if (m_Actor3D.hateActor != null && VDMath.GetDistanceTo2D(m_Actor3D.hateActor.cashTransform.position, safePos) > sightRange && VDMath.GetDistanceTo2D(m_Actor3D.cashTransform.position, safePos) > 0.3f)
            {
                m_Actor3D.MovePos = safePos;
                return true;
            }
            return false;
        }
    }
    //Time 时间触发
    public class TimeCondition : FSMConditionBase
    {
        
        private int m_Time;
        private int m_SkillID;
        public void InitTimeCondition(Actor3D act,NewFSMState NewState, int Time, int SkillID)
        {
            base.InitCondition(NewState);
            m_Actor3D = act;
            Name = "Time Trigger";
            m_Time = Time;
            m_SkillID = SkillID;
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // Fires once the actor's lifetime in frames reaches m_Time seconds converted to
            // frames; it is deferred while attacking so a cast is not cut off.
            if (m_Actor3D.m_actorExistFrame >= Const.secondToFrame(m_Time))
            {
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else
                {
                    // Scans from the end of the skill list, so for a duplicate skill id the last
                    // entry is the one tested.
                    for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
                    {
                        var actorSkill = m_Actor3D.m_AvailablesKills[i];
                        if (actorSkill == null)
                            continue;
                        if (actorSkill.skillData.dwSkillId == m_SkillID)
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
                                // Number is decremented on each firing, which the base presumably
                                // uses to count remaining uses.
                                --Number;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }
        public int Time { get { return m_Time; } set { m_Time = value; } }
    }

    public class HurtCondition : FSMConditionBase
    {
        private int m_HP;
        private int m_Prob;
        private int m_SkillID;
        public void InitHurtCondition(Actor3D acr, NewFSMState NewState, int Prob, int SkillID )
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "HurtTrigger";
            m_Prob = Prob;
            m_SkillID = SkillID;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
			// m_HP holds the HP seen at the last firing; the trigger needs HP below it, so one
			// firing needs fresh damage before the next. It starts from whatever HP the property
			// was set to.
			if (m_HP > m_Actor3D.actorInfo.Hp) {
				
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else if (VDMath.Random(0, 100) > m_Prob)
                {
                    return false;
                }
                else
                {
                    for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
                    {
                        var actorSkill = m_Actor3D.m_AvailablesKills[i];
                        if (actorSkill == null)
                            continue;
                        if (actorSkill.skillData.dwSkillId == m_SkillID )
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
                                --Number;
                                // Records current HP so only further damage can fire it again.
                                m_HP = (int)m_Actor3D.actorInfo.Hp;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }
        public int HP { get { return m_HP; } set { m_HP = value; } }
    }
    //HP血量百分比
    public class LifeCondition : FSMConditionBase
    {
        private int m_HP;
        private int m_SkillID;
        public void InitLifeCondition(Actor3D acr, NewFSMState NewState, int HP, int SkillID)
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "LifeTrigger";
            m_SkillID = SkillID;
            m_HP = HP;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
			// m_HP is a percentage of max HP; for example, m_HP 25 with Hp 200 of 1000 gives 0.25
			// >= 0.2, so it fires. Nothing resets after firing, so it stays eligible while HP is
			// at or below the line.
			if ((m_HP/100f) >= ((float)m_Actor3D.actorInfo.Hp) / ((float)m_Actor3D.actorInfo.GetMaxHp()))
            {
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else
                {
                    for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
                    {
                        var actorSkill = m_Actor3D.m_AvailablesKills[i];
                        if (actorSkill == null)
                            continue;
                        if (actorSkill.skillData.dwSkillId == m_SkillID)
                        {
                            if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                            {
                                --Number;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }
    }
    public class TimeDieCondition : FSMConditionBase
    {
        private int m_Time;
        public void InitTimeDieCondition(Actor3D acr, NewFSMState NewState, int Time )
        {
            base.InitCondition(NewState);
            m_Actor3D = acr;
            Name = "TimeDieTrigger";
            m_Time = Time;
        }

        public override bool IsComplete()
        {
            base.IsComplete();
            if (m_Actor3D.m_actorExistFrame >= Const.secondToFrame(m_Time))
            {
                if (m_Actor3D.FSMState.NowState == NewFSMState.FSM_Attack)
                {
                    return false;
                }
                else
                {
                    
                    // Removes the actor with a fade-out once its time is up, deferred while it is
                    // attacking.
                    m_Actor3D.Kill(EdieWay.FadeOut);
                    --Number;
                    return true;
                }
            }
            return false;
        }
        public int Time { get { return m_Time; } set { m_Time = value; } }
    }
    public class MonsterArriveCondition : FSMConditionBase
    {
        private int m_SkillID = 0;
        /// <summary>
        /// Num is accepted but not stored.
        /// </summary>
        public void InitMonsterArriveCondition(Actor3D actor, NewFSMState NewState, int SkillID, int Num)
        {
            base.InitCondition(NewState);
            Name = "MonsterArriveCondition";
            m_Actor3D = actor;
            m_SkillID = SkillID;
        }
        /// <summary>
        /// Has no distance or time check; it fires whenever the configured skill has a valid enemy.
        /// </summary>
        public override bool IsComplete()
        {
            base.IsComplete();
            for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
            {
                var actorSkill = m_Actor3D.m_AvailablesKills[i];
                if (actorSkill == null)
                    continue;
                if (actorSkill.skillData.dwSkillId == m_SkillID)
                {
                    if (FsmConstFunc.SkillEnemy(m_Actor3D, actorSkill))
                    {
                        --Number;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
