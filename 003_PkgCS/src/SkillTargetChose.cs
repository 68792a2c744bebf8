/*
 * Selects the actors a skill acts on and picks launch targets. GetTargets builds candidates per
 * camp from FsmConstFunc.SelectCampAndType by sector, rectangle or radius shape, then drops actors
 * SkillToUnit rejects, removes CallTower AI actors and caps the count. LaunchFindTarget searches
 * around the attacker and excludes the attacker. It favors actors not yet in the caller's list lt
 * and appends its pick to that list.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

public class SkillTargetChose
{
    public static List<Actor3D> GetTargets(SkillContext context)
    {
        List<Actor3D> targets = new List<Actor3D>();

        //只要有工作对象的标记，不判断场景直接选取
        if (context.skillInfo.skillData.iSkillFunc == (int)ESkillFunc.EST_Count ||
            context.skillInfo.skillData.iWorkTarget == (int)EWorkObject.EWT_SELF)
        {
            // Count-type skills and self-work skills skip every shape and filter and return only
            // the caster.
            targets.Add(context.srcActor);
            return targets;
        }

        var attacker = context.srcActor;

        var camplist = FsmConstFunc.SelectCampAndType( context ,-1);

        foreach (var camp in camplist )
        {
            // A camp of -1 is skipped, so it adds no candidates.
            if( camp == -1)
				continue;
			
            //先取出范围
            //1.扇形技能
            if (context.skillInfo.skillData.iSkillFunc == (int)ESkillFunc.EST_Round)
            {
                // A zero or negative sector angle falls back to the single targetActor and logs a
                // configuration warning.
                if(context.skillInfo.skillData.iSectorAngle <= 0)
                {
                    targets.Add(context.targetActor);
                    Util.LogError("技能配置警告：配置的扇形技能的角度为零 技能ID：" + context.skillInfo.skillData.dwSkillId);
                }
                else
                {
                    // The direction points from the target toward the attacker and is passed with
                    // the attacker's position, skill distance plus attack distance, and the angle.
                    var dir = (attacker.cashTransform.position - context.targetActor.cashTransform.position).normalized;
                    attacker.actorMgr.FindActorsBySectorRadius((EActorCamp) camp, context.srcActor.cashTransform.position,
                                                               context.skillInfo.skillData.fAttackDistance +
                                                               attacker.actorInfo.GetAttackDistance(),
                                                               targets, dir, context.skillInfo.skillData.iSectorAngle);
                }
            }
            //2.矩形技能
            else if (context.skillInfo.skillData.iSkillFunc == (int)ESkillFunc.EST_Rectangle)
            {
                // The rectangle runs from the caster's position toward SkillFirstPos, with skill
                // distance plus attack distance as its length and fAoeDistance as the other size
                // argument.
                attacker.actorMgr.FindActorsByRectangle((EActorCamp)camp, context.srcActor.cashTransform.position,
                                                               context.srcActor.SkillFirstPos,
                                                               context.skillInfo.skillData.fAttackDistance +
                                                               attacker.actorInfo.GetAttackDistance(),
                                                               context.skillInfo.skillData.fAoeDistance,
                                                               targets);
            }
            else
            {
                //3.一般技能
                if (!float.IsNaN(context.location.x))
                    attacker.actorMgr.FindActorsByRadius((EActorCamp) camp, context.location, context.skillInfo.skillData.fAoeDistance,
                                                     targets, true, (ESkillType)context.skillInfo.skillData.iSkillType);
                else if (context.targetActor != null)
                {
                    //单体技能
                    if (context.skillInfo.skillData.fAoeDistance >= -float.Epsilon && context.skillInfo.skillData.fAoeDistance <= float.Epsilon)
                        targets.Add(context.targetActor);
                    //AOE技能
                    else
                        attacker.actorMgr.FindActorsByRadius((EActorCamp)camp, context.targetActor.cashTransform.position,
                                                         context.skillInfo.skillData.fAoeDistance, targets);
                }
                    
            }
           
        }

        //然后剔除技能不能作用的对象
        for (int i = targets.Count - 1; i >= 0; --i )
        {
            // Each pass removes at most one rejected actor, the first that SkillToUnit refuses,
            // and Count passes let every rejected actor go. When none is rejected, removeTarget
            // stays null and Remove(null) is called.
            Actor3D removeTarget = null;
            foreach (var target in targets)
            {
                bool isNotDefaultAtk = FsmConstFunc.SkillToUnit(target, context.skillInfo);
                if( !isNotDefaultAtk ){
                    removeTarget = target;
                    break;
                }
            }
            targets.Remove(removeTarget);
        }

		//再限制塔的AI
		LimitTowerAI(targets);
        //然后限数量
		return LimitActorNum(targets, context.skillInfo.skillData.iAoeMaxNum, context.skillInfo.skillData.chNumLimitType == 1);
    }

    public static Actor3D LaunchFindTarget(SkillContext context, ref List<Actor3D> lt, int m_Camp)
    {
        var attacker = context.srcActor;
        List<Actor3D> targets = new List<Actor3D>();

        // m_Camp is passed on to SelectCampAndType, where GetTargets passes -1.
        var camplist = FsmConstFunc.SelectCampAndType(context, m_Camp);

        foreach (var camp in camplist)
        {
            if (camp == -1)
                continue;

            // All camps append into one list, searched within fAoeDistance of the attacker.
            attacker.actorMgr.FindActorsByRadius((EActorCamp)camp, attacker.cashTransform.position,
                                                 context.skillInfo.skillData.fAoeDistance, targets);

        }

        if(targets.Count == 0)
            return null;

        //剔除自已
        for (int i = 0; i < targets.Count; ++i)
        {
            if (targets[i] == attacker)
                targets.Remove(attacker);
        }

        if (targets.Count == 1)
        {
            lt.Add(targets[0]);
            return targets[0];
        }

        // MonsterSelectEnemy receives the list before the reordering below, which only moves
        // actors already in lt.
        FsmConstFunc.MonsterSelectEnemy(attacker, targets);

        for (int i = 0; i < lt.Count; ++i)
        {
            for (int j = 0; j < targets.Count; ++j)
            {
                // Each match with an actor already recorded in lt is swapped with the last
                // element, moving earlier picks away from index 0, where the result is taken.
                if (lt[i] == targets[j])
                {
                    var btemp = targets[j];
                    targets[j] = targets[targets.Count - 1];
                    targets[targets.Count - 1] = btemp;
                }
            }
        }

        // Covers the case where removing the attacker emptied the list, so index 0 is never read
        // from an empty list.
        if (targets.Count <= 0)
            return null;

        lt.Add(targets[0]);

        return (targets[0]);

    }

	
	/// <summary>
	/// Walks backward so that removing an element does not shift the ones still to check.
	/// </summary>
	static List<Actor3D>  LimitTowerAI(List<Actor3D> actors)
	{
		//过滤召唤出来的高级塔AI
		for(int i = actors.Count-1; i >= 0; i--)
		{
			if(actors[i].actorInfo.GetFsmAI() == EFSMAI.CallTower ){
				actors.Remove( actors[i] );
			}
		}
		return actors;
	}

    static List<Actor3D> LimitActorNum(List<Actor3D> actors,int max,bool rad)
    {
        List<Actor3D> liveActors;
        // Capping happens only for a positive max below the count, and otherwise the list comes
        // back unchanged, inactive actors included.
        if (0 < max && max < actors.Count)
        {
            liveActors = new List<Actor3D>();
            if (rad == true)
            {
                for (int i = 0; i < max; ++i)
                {
                    while (true)
                   {
                        if (actors.Count == 0)
                        {
                            break;
                        }
                        // Random mode draws indexes and removes each drawn actor, keeping it only
                        // if active, until max are kept or the pool is empty.
                        var index = VDMath.Random(0, actors.Count - 1);
                        if (actors[index].IsActive())
                        {
                            liveActors.Add(actors[index]);
                            actors.RemoveAt(index);
                            break;
                        }
                        actors.RemoveAt(index);
                    }
                }
            }
            else
            {
                // Ordered mode keeps the first active actors in list order. With 6 actors, max 3
                // and the second inactive, it keeps the first, third and fourth.
                for (int i = 0; i < actors.Count; i++)
                {
                    if (actors[i].IsActive())
                        liveActors.Add(actors[i]);
                    if (liveActors.Count >= max)
                    {
                        break;
                    }
                }

            }
          
        }
        else
            liveActors = actors;

        return liveActors;
    }


}
