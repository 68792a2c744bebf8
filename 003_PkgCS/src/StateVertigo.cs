/*
 * Stun state. On awake it stops navigation, sets bVertigo and plays the stun animation. Each tick
 * it plays stun again if the animation has changed and the target still has HP. On end it clears
 * bVertigo before the base end handling runs.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
public class StateVertigo : StateDataInfo
{

    public StateVertigo()
    {
        _stateType = StateDataType.StateVertigo;
    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);

        // Keeps the stun pose from being replaced by other animation changes while the state
        // lasts.
        if (_target.animationControl.nowState != EAnimationType.Stun && _target.Hp > 0)
            _target.animationControl.SetActorState(EAnimationType.Stun);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();

        _target.StopNavAgent();
        _target.bVertigo = true;
        _target.animationControl.SetActorState(EAnimationType.Stun);

    }

    public override void DoStateEnd()
    {
		_target.bVertigo = false;
        base.DoStateEnd();
    }

    public override void DoWork()
    {
        base.DoWork();

    }
}
