/*
 * Creation parameters for a monster: a MonsterParam plus camp, facing and a spawn point given
 * either as a path index or a world position.
 */
using UnityEngine;

public class MonsterCreateInfo : ActorCreateInfo
{
	public readonly MonsterParam monsterParam;

	public MonsterCreateInfo(MonsterParam monster, EActorCamp camp, int pathindex, float faceto = 0f, string desc = "")
		: base(camp, pathindex, faceto, desc)
	{
		monsterParam = monster;
	}

	public MonsterCreateInfo(MonsterParam monster, EActorCamp camp, Vector3 vpos, float faceto, string desc = "")
		: base(camp, vpos, faceto, desc)
	{
		monsterParam = monster;
	}
}
