/*
 * Makes the missile fly to the fixed effectInfo.targetPos point.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

public class MissilePointEffect : MissileEffect
{
    public override Vector3 GetEndPos(EffectInfo effectInfo)
    {
        return effectInfo.targetPos;
    }
}
