/*
 * Static helpers that turn a skill's targeting data into one actor, a list of actors or a list of
 * points. Single-target selection branches on the skill's valid-target type. The list helpers
 * search a radius through the attacker's actorMgr, then drop random entries until no more than max
 * remain. When the skill is not range-typed and max is 1 or less, they fall back to a single
 * target or point instead. A NaN x coordinate marks a position that is not searched.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillPointChose
{
    public static Actor3D GetPointActor(Actor3D attacker, SkillInfo skill)
    {
        Actor3D realTarget = null;
        if(skill != null && null != attacker)
        {
            ResSkillCryptoInfo skillData = skill.skillData;
            if(skillData.iValidTarget == (int)EValidTarget.EVT_SELF) //技能指定自己
	        {
                realTarget = attacker;
	        }
            else if( skillData.iValidTarget == (int)EValidTarget.EVT_Enemy)  //指定敌方
	        {
                // A chasing attacker searches its whole sight range, and otherwise only skill
                // distance plus its own attack distance is searched.
                if (attacker.CanChase() == BehaviorLibrary.BehaviorReturnCode.Success)
                {
                    realTarget = attacker.actorMgr.FindTargetInRange(attacker, attacker.GetOppositeCamp(), attacker.actorInfo.GetSightRange());
                }
                else
                {
                    realTarget = attacker.actorMgr.FindTargetInRange(attacker, attacker.GetOppositeCamp(), skillData.fAttackDistance + attacker.actorInfo.GetAttackDistance());
                }
            }
            else if( skillData.iValidTarget == (int)EValidTarget.EVT_Friend)	//指定友方
	        {
                if ((int)ESkillFunc.EST_ResurgenceCopy == skillData.iSkillFunc)
                {
                    realTarget = attacker.actorMgr.FindTargetInRange(attacker, attacker.GetSelfCamp(), skillData.fAttackDistance + attacker.actorInfo.GetAttackDistance());
                }
                else if ((int)ESkillFunc.EST_ResurgenceAll == skillData.iSkillFunc)
                {
                    // Revive-all picks a weak ally through RandomFindWeakTarget. Any other
                    // friendly skill function leaves the result null, as does an unmatched
                    // iValidTarget.
                    realTarget = attacker.actorMgr.RandomFindWeakTarget(attacker.GetSelfCamp(),60, (EFilterType)skillData.iCategoryFilter);
                }
            }
        }
        return realTarget;
    }
    //找一个靶子
    public static Actor3D GetPointActorByCenter(Actor3D attacker, Vector3 center, SkillInfo skill)
    {
        Actor3D realTarget = null;
        if (skill != null && null != attacker)
        {
            ResSkillCryptoInfo skillData = skill.skillData;
            if (skillData.iValidTarget == (int)EValidTarget.EVT_Enemy)  //指定敌方
            {
                // Searches around center rather than the attacker and uses only the skill's
                // distance, without the attacker's attack distance, while non-enemy skills return
                // null.
                realTarget = attacker.actorMgr.FindTargetInRange(attacker, attacker.GetOppositeCamp(), skillData.fAttackDistance, center);
            }
           
        }
        return realTarget;
    }
    public static List<Actor3D> GetRandomTarget(SkillInfo skill,Actor3D attacker, Actor3D target, int max)
    {
        if (target != null && (skill.skillData.iAttackPointType == (int)EAttackPointType.EAPT_Range|| max > 1))
        {
            var actors = GetRangeActors(skill, attacker, attacker.cashTransform.position, target.GetSelfCamp());
            // Trims at random: with 5 actors found and max 2, three random removals leave 2, and a
            // max of 0 or less empties the list.
            while (max < actors.Count)
            {
                var index = VDMath.Random(0, actors.Count);
                actors.RemoveAt(index);
            }
            return actors;
        }
        else
        {
			// The single-target case returns a one-element list, which holds null if target is
			// null.
			return new List<Actor3D>(){target};
        }
    }
     public static List<Actor3D> GetRandomTargetByPos(SkillInfo skill, Actor3D attacker, Vector3 pos, int max)
     {
         if (Util.IsValidVector3(pos) && (skill.skillData.iAttackPointType == (int)EAttackPointType.EAPT_Range || max > 1))
         {
             var actors = GetAoeRangeActors(skill, attacker, pos);
             while (max < actors.Count)
             {
                 var index = VDMath.Random(0, actors.Count);
                 actors.RemoveAt(index);
             }
             return actors;
         }
         else
         {
             List<Actor3D> targetList = new List<Actor3D>();
             // Non-range skills with max 1 or less pick one random actor inside the AoE radius, or
             // return an empty list if none is found.
             var actors = GetAoeRangeActors(skill, attacker, pos);
             if (actors.Count > 0)
             {
                 var index = VDMath.Random(0, actors.Count);
                 targetList.Add(actors[index]);
             }

             return targetList;
         }
     }

    public static List<Vector3> GetRandomPostion(SkillInfo skill, Actor3D attacker, Vector3 pos, int max)
    {
        List<Vector3> posList = new List<Vector3>();
        if (!float.IsNaN(pos.x) && (skill.skillData.iAttackPointType == (int)EAttackPointType.EAPT_Range|| max > 1))
        {
            float range = skill.skillData.fAttackDistance;
            if (null != attacker)
                range += attacker.actorInfo.GetAttackDistance();

            // The corners span range on x and z and zero on y, and each point adds to pos a
            // VDMath.Random offset between them. For range 3, the corners are (-3,0,-3) and
            // (3,0,3).
            var randbegin = new Vector3(-range, 0, -range);
            var randend = new Vector3(range, 0, range);
            for (int i = 0; i < max; ++i)
            {
                posList.Add(pos + VDMath.Random(randbegin, randend));
            }
        }
        else
        {
            posList.Add(pos);
        }
        return posList;
    }

    private static List<Actor3D> GetRangeActors(SkillInfo skill, Actor3D attacker, Vector3 pos, EActorCamp targetcamp)
    {
        List<Actor3D> actors = new List<Actor3D>();
        Vector3 temppos = pos;
        EActorCamp camp = attacker.GetSelfCamp();
        // Enemy-targeting skills search the camp passed in, which GetRandomTarget gives as the
        // target's own camp, while other skills search the attacker's camp.
        if (skill.skillData.iValidTarget == (int)EValidTarget.EVT_Enemy)
            camp = targetcamp;

        float range=skill.skillData.fAttackDistance;
        if (null != attacker)
            range += attacker.actorInfo.GetAttackDistance();

        if (!float.IsNaN(temppos.x))
            attacker.actorMgr.FindActorsByRadius(camp, temppos, range, actors);

        return actors;
    }

    private static List<Actor3D> GetAoeRangeActors(SkillInfo skill, Actor3D attacker, Vector3 pos)
    {
        List<Actor3D> actors = new List<Actor3D>();
        Vector3 temppos = pos;
        EActorCamp camp = attacker.GetSelfCamp();
        if (skill.skillData.iValidTarget == (int)EValidTarget.EVT_Enemy)
            camp = attacker.GetOppositeCamp();

        // Unlike GetRangeActors, the radius is fAoeDistance alone, and enemies come from the
        // attacker's opposite camp.
        float range = skill.skillData.fAoeDistance;

        if (!float.IsNaN(temppos.x))
            attacker.actorMgr.FindActorsByRadius(camp, temppos, range, actors);

        return actors;
    }
}
