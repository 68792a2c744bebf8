/*
 * Damage-over-time state. Each DoWork call asks the hurt calculator for damage from attacker to
 * target and subtracts it from HP. It shows a floating label for positive damage and kills the
 * target once HP reaches zero while it is still active.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
public class StatePoison : StateDataInfo
{
    public StatePoison()
    {
        _stateType = StateDataType.StatePoison;

    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();

    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
    }

    public override void DoWork()
    {
        base.DoWork();
        int iDamage = FRI_HurtCalculate.GetStateDamage(_attacker, _target, stateData, _skillLevel);
        _target.actorInfo.Hp -= iDamage;

        if (iDamage > 0)
        {
            // The label uses style 13 for camp 0 or player summons, and style 1 for every other
            // camp.
            uint type = (uint)((_target.GetSelfCamp() == 0 || _target.GetSelfCamp() == EActorCamp.ePlayerSummonCamp) ? 13 : 1);
            _target.ShowEffectLabel("-" + iDamage, "head_m", type);
        }

        if (_target.actorInfo.Hp <= 0 && _target.IsActive())
            _target.doKill();
    }
}
