/*
 * Decides whether a summoned unit should drop its current target for a new one. It needs a
 * FollowTarget or hateActor whose FlagOfMark is above 1, then checks each available skill for
 * enemies in sight that the skill can hit. If the nearest enemy is in skill range, the unit
 * selects that skill and goes to FSM_Attack. Otherwise, if that enemy and any current follow
 * target are within sight range of the summon flag, the unit follows the enemy instead. Either way
 * it releases its hold on the old target and marks the new one through FsmConstFunc.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// 这个用来索敌召唤物和士兵兵营 
    /// 条件比如  1.锁定之后的怪物的标记为1 2 2        注意这个要配置标记增加 
    /// 2.搜素到的怪物距离塔的距离大于跟随的怪物的距离
    /// 3.这个必须要有兵营 
    /// 4.  召唤物才会有碰撞设置，距离设置
    /// </summary>
    public class FindEnemyBCondition : FSMConditionBase
    {
        public override void InitCondition(NewFSMState NewState)
        {
            base.InitCondition(NewState);
            Name = "索敌条件b";
        }

        public override bool IsComplete()
        {
            base.IsComplete();

            // Both sanity checks only log, and evaluation continues either way.
            if (m_Actor3D.parent == null)
            {
                Debug.LogError("当前召唤怪父节点没有");
            }
          
            if (m_Actor3D.GetSelfCamp() == EActorCamp.eMonsterCamp || m_Actor3D.GetSelfCamp() == EActorCamp.ePlayerCamp)
            {
                Debug.LogError("索敌条件B 不能使用与怪物和塔");
            }


            bool hasHater = false;
            Actor3D pTarget = null;
            // FollowTarget takes priority. If FollowTarget is set but its mark is 1 or less,
            // hateActor is not consulted and the method returns false. A follow target with mark 2
            // qualifies and becomes pTarget.
            if (m_Actor3D.FollowTarget != null || (m_Actor3D.hateActor != null && m_Actor3D.hateActor.IsActive()))
            {
                if (m_Actor3D.FollowTarget != null)
                {
                    if (m_Actor3D.FollowTarget.FlagOfMark > 1)
                    {
                        hasHater = true;
                        pTarget = m_Actor3D.FollowTarget;
                    }
                }
                else if (m_Actor3D.hateActor != null)
                {
                    if (m_Actor3D.hateActor.FlagOfMark > 1)
                    {
                        hasHater = true;
                        pTarget = m_Actor3D.hateActor;
                    }
                }
            }

            //没有仇恨对象，那么退出发现攻击目标
            if (!hasHater)
            {
                return false;
            }
            //设置技能
            //Note 设置显示技能
            for (int i = 0; i < m_Actor3D.m_AvailablesKills.Length; i++)
            {
                SkillInfo info = m_Actor3D.m_AvailablesKills[i];
                if (info == null)
                    continue;
                // For each skill, the candidates are the units in sight that match the skill's
                // camp and type filter, with -1 meaning no cap on count.
                List<Actor3D> allUnitList = new List<Actor3D>();

                List<int> unitFilterList = FsmConstFunc.SelectCampAndType(
                  new SkillContext()
                  {
                      srcActor = m_Actor3D,
                      skillInfo = info
                  }
                  , -1 //不限制敌人数量
                                          );

                // 找到视野内敌人
                allUnitList = FsmConstFunc.FindActor3DInSight(m_Actor3D, unitFilterList);
                //遍历视野内敌人
                List<Actor3D> enermerNotFull = new List<Actor3D>();//技能存在
                foreach (Actor3D unit in allUnitList)
                {
                    // Keeps only the units this skill can be applied to.
                    if (FsmConstFunc.SkillToUnit(unit, info))
                    {
                        enermerNotFull.Add(unit);
                    }
                }

                // Narrows the candidates in place, since the list is passed by ref, using a mark
                // threshold of 0.
                FsmConstFunc.FindMarkLessThanNum(0, ref enermerNotFull);

                //1.判断集合的数目
                //2.构造ai的技能
                //如果数量大于零或者为2的时候
                if (enermerNotFull.Count > 0)
                {
                    Actor3D nearest = FsmConstFunc.FindNearestActor3D(enermerNotFull, m_Actor3D);
                    //判断技能距离
                    if (FsmConstFunc.SkillDistanceUnit(m_Actor3D, nearest, info))
                    {
                        // Releases the old target before taking the new one. It clears the old
                        // target's hateActor only if it points at this actor, and lowers its
                        // FlagOfMark by one only when the mark is at least 1.
                        if (pTarget != null)
                        {
                            if (pTarget.hateActor != null && pTarget.hateActor == m_Actor3D)
                                pTarget.hateActor = null;
                            if (pTarget.FlagOfMark >= 1)
                                pTarget.FlagOfMark -= 1;
                        }
                        //选技能
                        m_Actor3D.selectedSkill = info;
                        // The attack state reads the target from the selected skill, so it is set
                        // before the state changes.
                        m_Actor3D.selectedSkill.Target = nearest;
                        NextState = NewFSMState.FSM_Attack;
                        FsmConstFunc.CallMonsterMarkMonster(m_Actor3D, nearest);
                        return true;
                    }
                    else
                    {
                        //技能距离不成立判断怪物距离tower距离问题
                        //需要考虑跟随状态的怪物，如果超过距离的话，就需要转化为跟随状态
                        Vector3 SumonPost = m_Actor3D.summonFlagPos;
                        // Out of skill range, so the chase is limited to sight range around the
                        // summon flag. For example, with sight range 5 a candidate 6 away from the
                        // flag is skipped and the next skill is tried.
                        float pTargetDis = m_Actor3D.actorInfo.GetSightRange();
                        if (VDMath.GetDistanceTo2D(SumonPost, nearest.cashTransform.position) > pTargetDis)
                        {
                            continue;
                        }
                        // Already following this enemy, so there is nothing to switch to from this
                        // skill.
                        if (m_Actor3D.FollowTarget != null && m_Actor3D.FollowTarget == nearest)
                        {
                            continue;
                        }
                        // A current follow target already beyond the flag's range is kept rather
                        // than replaced.
                        if (m_Actor3D.FollowTarget != null && VDMath.GetDistanceTo2D(SumonPost, m_Actor3D.FollowTarget.cashTransform.position) > pTargetDis)
                            continue;
                        m_Actor3D.FollowTarget = nearest;
                        NextState = NewFSMState.FSM_Follow;

                        if (pTarget != null)
                        {
                            if (pTarget.hateActor != null && pTarget.hateActor == m_Actor3D)
                                pTarget.hateActor = null;
                            if (pTarget.FlagOfMark >= 1)
                                pTarget.FlagOfMark -= 1;
                        }
                        FsmConstFunc.CallMonsterMarkMonster(m_Actor3D, nearest);
                        return true;
                    }
                }
            }
            // No skill produced an attack or follow target, so the current state stays.
            return false;
        }
    }
}
