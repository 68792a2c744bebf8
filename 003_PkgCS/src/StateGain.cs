/*
 * Buff that raises or lowers an actor's combat stats while it lasts. On awake it computes several
 * amounts: percentage deltas to attack or defence from the target's current values, flat
 * per-hit-type gains from the state data or the attacker, and resistance gains. It adds them into
 * the target's actorInfo arrays and keeps each amount in its own field. On end it subtracts
 * exactly those stored amounts, so awake must run before end.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;

public class StateGain : StateDataInfo
{
    /// <summary>
    /// Per-type amounts added on awake, kept so DoStateEnd removes the same values even if their
    /// sources have changed since.
    /// </summary>
    int[] damageGain = new int[(int)EAttackExtType.eHitTypeMax];
    int[] antiDamage = new int[(int)EAttackExtType.eHitTypeMax];
    int[] Resistance = new int[(int)EResistanceExtType.eHitTypeMax];
    int PhyA = 0;
    int MagA = 0;
    int PhyD = 0;
    int MagD = 0;

    public StateGain()
    {
        _stateType = StateDataType.StateGain;
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
        // EffectValue2 is in ten-thousandths. 12000 gives 1.2, so a base physical attack of 500
        // yields (int)(600 - 500) = 100. 10000 gives no change, and values below it give a
        // negative delta.
        float percent = stateData.EffectValue2 / 10000f;

        PhyA = _target.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack);
        PhyA = (int)(PhyA * percent - PhyA);

        MagA = _target.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack);
        MagA = (int)(MagA * percent - MagA);

        PhyD = _target.actorInfo.GetDefenceExt(EAttackExtType.ePhysicalAttack);
        PhyD = (int)(PhyD * percent - PhyD);

        MagD = _target.actorInfo.GetDefenceExt(EAttackExtType.eMagicalAttack);
        MagD = (int)(MagD * percent - MagD);
        // EffectValue1 picks which pair receives the delta: 1 means attack and 2 means defence.
        // Any other value computes the deltas but applies neither pair.
        if (stateData.EffectValue1 == 1)
        {
            _target.actorInfo.damageEx[0] += PhyA;
            _target.actorInfo.damageEx[1] += MagA;
        }
        else if (stateData.EffectValue1 == 2)
        {
            _target.actorInfo.antiDamage[0] += PhyD;
            _target.actorInfo.antiDamage[1] += MagD; 
        }

        _target.actorInfo.attackRange += stateData.iRange;

        // With NoAttack the gains come from the state data at its own BuffLevel. Otherwise they
        // come from the attacker's stats at the skill level.
        if (_ty == BuffType.NoAttack)
        {
            for (int i = 0; i < (int)EAttackExtType.eHitTypeMax; i++)
            {
                // CeilToInt rounds toward positive infinity, so 2.1 becomes 3 and -2.9 becomes -2.
                damageGain[i] = Mathf.CeilToInt(Util.GetStateAttackExt(stateData, (EAttackExtType)i, stateData.BuffLevel));
                antiDamage[i] = Mathf.CeilToInt(Util.GetStateDefenceExt(stateData, (EAttackExtType)i, stateData.BuffLevel));

                _target.actorInfo.damageEx[i] += damageGain[i];
                _target.actorInfo.antiDamage[i] += antiDamage[i];
            }

            for (int i = 0; i < (int)EResistanceExtType.eHitTypeMax; i++)
            {
                Resistance[i] = Mathf.CeilToInt(Util.GetResistanceExt(stateData, (EAttackExtType)i, stateData.BuffLevel));
                _target.actorInfo.ResistanceEx[i] += Resistance[i];
            }
        }
        else
        {
            for (int i = 0; i < (int)EAttackExtType.eHitTypeMax; i++)
            {
                damageGain[i] = Mathf.CeilToInt(_attacker.actorInfo.GetStateAttackExt(stateData.BuffID, (EAttackExtType)i, _skillLevel));
                antiDamage[i] = Mathf.CeilToInt(_attacker.actorInfo.GetStateDefenceExt(stateData.BuffID, (EAttackExtType)i, _skillLevel));

                _target.actorInfo.damageEx[i] += damageGain[i];
                _target.actorInfo.antiDamage[i] += antiDamage[i];
            }

            for (int i = 0; i < (int)EResistanceExtType.eHitTypeMax; i++)
            {
                Resistance[i] = Mathf.CeilToInt(Util.GetResistanceExt(stateData, (EAttackExtType)i, _skillLevel));
                _target.actorInfo.ResistanceEx[i] += Resistance[i];
            }
        }
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        float percent = stateData.EffectValue2 / 10000f;

        // Reverses each awake addition with the stored amounts and recomputes nothing.
        if (stateData.EffectValue1 == 1)
        {
            _target.actorInfo.damageEx[0] -= PhyA;
            _target.actorInfo.damageEx[1] -= MagA;
        }
        else if (stateData.EffectValue1 == 2)
        {
            _target.actorInfo.antiDamage[0] -= PhyD;
            _target.actorInfo.antiDamage[1] -= MagD;
        }
        _target.actorInfo.attackRange -= stateData.iRange;

        for (int i = 0; i < (int)EAttackExtType.eHitTypeMax; i++)
        {
            _target.actorInfo.damageEx[i] -= damageGain[i];
            _target.actorInfo.antiDamage[i] -= antiDamage[i];
        }

        for (int i = 0; i < (int)EResistanceExtType.eHitTypeMax; i++)
        {
            _target.actorInfo.ResistanceEx[i] -= Resistance[i];
        }
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(0);
    }

    public override void DoWork()
    {
        base.DoWork();
    }
}
