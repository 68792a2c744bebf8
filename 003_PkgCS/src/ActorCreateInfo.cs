/*
 * Holds read-only spawn data for one actor. One constructor takes a path index and leaves
 * bornPoint at zero. The other takes a position and sets pathIndex to -1, which is how the two
 * forms are told apart.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using UnityEngine.UI;

public class ActorCreateInfo
{
	public ActorCreateInfo(EActorCamp camp, int pathindex, float faceto, string description)
	{
		campType = camp;
		pathIndex = pathindex;
		bornPoint = Vector3.zero;
		faceTo = faceto;
		desc = description;
	}

	public ActorCreateInfo(EActorCamp camp, Vector3 vpos, float faceto, string description)
	{
		campType = camp;
		pathIndex = -1;
		bornPoint = vpos;
		faceTo = faceto;
		desc = description;
	}

	public readonly EActorCamp campType;
	public readonly int pathIndex;
	public readonly Vector3 bornPoint;
	public readonly float faceTo;
	public readonly string desc;

	public virtual ATK_TargetFilter GetAtkType()
	{
		return ATK_TargetFilter.ATK_NULL;
	}
}
