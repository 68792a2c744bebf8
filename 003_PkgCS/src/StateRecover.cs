/*
 * Heal-over-time state. Each DoWork call computes an HP change, applies it and shows it as a
 * label. It then kills the target if HP is zero or below, and caps HP at maxHp.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.GameSystem;

public class StateRecover : StateDataInfo
{

    public StateRecover()
    {
        _stateType = StateDataType.StateRecover;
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

        int damageAdd = 0;
        // For NoAttack the amount is EffectValue2 ten-thousandths of maxHp, negated. maxHp 1000
        // with 500 gives -50.
        if (_ty == BuffType.NoAttack) damageAdd = (int)(_target.actorInfo.maxHp * (stateData.EffectValue2 / 10000f)) * -1;
        else
        {
            // Otherwise the base is magic attack × fMagicPercent plus the level value, scaled by a
            // percent that starts at 100. A base of 120 with bonuses of 10 and 5 becomes 120 × 115
            // / 100 = 138.
            float dAddMagicPercent = stateData.fMagicPercent * _attacker.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack);
            float dAddMagic        = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eMagicalAttack), _skillLevel);
            damageAdd = (int)(dAddMagicPercent + dAddMagic);
            float dAddvAddPercent = Util.GetXYZDate(stateData.szCureAddition, _skillLevel) + _attacker.actorInfo.GetCureAddition() + 100;
            damageAdd = (int)(damageAdd * dAddvAddPercent / 100f);
        }
        _target.actorInfo.Hp += damageAdd;

        _target.ShowEffectLabel("+" + damageAdd, "head_m", 4);

        // The kill check runs before the cap, so it sees the uncapped HP.
        if (_target.actorInfo.Hp <= 0) _target.doKill();
        if (_target.actorInfo.Hp > _target.actorInfo.maxHp) _target.actorInfo.Hp = _target.actorInfo.maxHp;
    }
}
