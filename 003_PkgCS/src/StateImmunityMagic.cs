/*
 * Buff that makes its target immune to magic while it is active. It sets ImmuneMagic on awake and
 * clears it on end, and it passes level stacking to the base as zero.
 */
using UnityEngine;

public class StateImmunityMagic : StateDataInfo
{
    public StateImmunityMagic()
    {
        _stateType = StateDataType.ImmunityMagic;
    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
        _target.ImmuneMagic = true;
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        _target.ImmuneMagic = false;
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(0);
    }
}
