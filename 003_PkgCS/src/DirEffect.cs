using UnityEngine;

/// <summary>
/// Stands at the caster's bone and faces the target level with the ground, for the length of the
/// effect.
/// </summary>
public class DirEffect : BaseEffect
{
    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype = 0)
    {
        cashTransform.position = info.startPos;
        Vector3 dir = info.targetPos - info.startPos;
        dir.y = 0;
        if (!float.IsNaN(dir.x) && dir.sqrMagnitude > 0)
            cashTransform.rotation = Quaternion.LookRotation(dir);
    }
}
