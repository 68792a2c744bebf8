/*
 * Shield state that gives the target a Protect value on awake, computed from its attack stats plus
 * a level-scaled formula from the state data. Each tick it checks the shield. Once Protect is zero
 * or below, it marks the state broken so that DoStateBreak reports true. Otherwise it keeps the
 * top health bar shown. On end it clears Protect and hides that bar.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Core.FSM;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D.GUI.Boss;

public class StateProtect : StateDataInfo
{

    List<Actor3D> monsters = new List<Actor3D>();
    bool IsBreak = false;
    public StateProtect()
    {
        _stateType = StateDataType.StateProtect;
    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);

        if(_target != null && _target.IsActive())
        {
            if (_target.Protect <= 0)
            {
                IsBreak = true;
            }
            else
            {
                _target.actorInfo.Hp = _target.actorInfo.Hp;
                if (null != _target && (null == _target.xuetiaoPrefab || !_target.xuetiaoPrefab.gameObject.activeSelf))
                    _target.InitTopXueTiao();
            }
        }
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();

        if (_target != null && _target.IsActive())
        {
            
            string[] szProtect;
            // szProtect must decode to at least three '|'-separated parts, or indexing throws. A
            // part that fails to parse stays 0.
            szProtect = StringUtility.UTF8BytesToString(stateData.szProtect).Split('|');
            int valueA = 0;
            int.TryParse(szProtect[0], out valueA);
            int valueB = 0;
            int.TryParse(szProtect[1], out valueB);
            int valueC = 0;
            int.TryParse(szProtect[2], out valueC);
            // Shield = physical attack × fPhysicalPercent + magical attack × fMagicPercent + A·L²
            // + B·L + C. With A=1, B=2, C=3 and skill level 4, the level part is 16 + 8 + 3 = 27.
            _target.Protect = (int)(_target.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * stateData.fPhysicalPercent
                                 + _target.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * stateData.fMagicPercent
                                 + valueA * (_skillLevel * _skillLevel) 
                                 + valueB * _skillLevel
                                 + valueC);

            // Only boss-controlled targets report the shield to the boss UI, and only when that UI
            // exists.
            if (BossForm.Instance != null)
                if (EFSMAI.Bose == _target.actorInfo.GetFsmAI())
                    BossForm.Instance.InitProtect(_target.Protect);
        }
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        if (_target != null && _target.IsActive())
        {
            // The shield is cleared only if this state is still in the target's state list.
            for (int i = _target.states.Count - 1; i >= 0; i--)
            {
                if (_target.states[i] == this)
                {
                    _target.Protect = 0;
                    if (_target.xuetiaoPrefab != null)
                    {
                        _target.xuetiaoPrefab.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    public override bool DoStateBreak()
    {
        if (IsBreak) return true;
        return false;
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(num);
    }

    public override void DoWork()
    {
        base.DoWork();
    }
}
