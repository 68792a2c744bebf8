/*
 * Buff that makes its target immune to physical attacks while it is active. It sets ImmunePhysics
 * on awake and clears it on end, and it passes level stacking to the base as zero.
 */
using UnityEngine;

public class StateImmunityPhysics : StateDataInfo
{
    public StateImmunityPhysics()
    {
        _stateType = StateDataType.ImmunityPhysics;

    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
        _target.ImmunePhysics = true;
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        _target.ImmunePhysics = false;
     }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(0);

    }
}
