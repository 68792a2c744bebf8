/// <summary>
/// 防御塔Info，信息配置
/// </summary>
using System;
using UnityEngine;

/// <summary>
/// Creation parameters for a tower actor: its TowerCard, plus the camp, placement, facing and
/// description that ActorCreateInfo holds.
/// </summary>
public class TowerCreateInfo : ActorCreateInfo
{
    public readonly TowerCard towerData;
    
    /// <summary>
    /// Places the tower by path index; the other constructor takes a world position.
    /// </summary>
    public TowerCreateInfo(TowerCard  tower, EActorCamp camp, int pathindex, float faceto, String desc):base(camp, pathindex, faceto, desc)
    {
        towerData = tower;
    }
    public TowerCreateInfo(TowerCard tower, EActorCamp camp, Vector3 vpos, float faceto, String desc) : base(camp, vpos, faceto, desc)
    {
        towerData = tower;
    }

    public override ATK_TargetFilter GetAtkType()
    {
        // Target filtering comes from the tower card.
        return towerData.GetAtkFilter();
    }
}
