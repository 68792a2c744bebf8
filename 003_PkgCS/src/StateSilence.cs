/*
 * Silence state. On awake, if the target is in its attack FSM state, its animation is switched to
 * idle. Level stacking passes zero to the base.
 */
using UnityEngine;

public class StateSilence : StateDataInfo
{
    public StateSilence()
    {
        _stateType = StateDataType.StateSilence;
    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
		if (_target.FSMState.NowState == NewFSMState.FSM_Attack)
		{
			_target.animationControl.SetActorState(EAnimationType.Idle);

		}
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(0);

    }
}
