/*
 * Stealth state. On awake it flags the target as stealthed, records its HP and makes its skinned
 * mesh semi-transparent. Any HP change seen on a tick ends the state early. DoStateEnd restores
 * the opaque material, makes the target selectable and applies damage. The _ended flag lets that
 * work run once per awake, whether the end comes from the HP check or from normal expiry.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
public class StateStealth : StateDataInfo
{
    /// <summary>
    /// HP recorded at awake. Any difference on a later tick counts as being hit.
    /// </summary>
    long OldHp = 0;
    bool _ended = false;
    public StateStealth()
    {
        _stateType = StateDataType.StateStealth;
    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);

        if (!_ended && OldHp != _target.actorInfo.Hp) DoStateEnd();
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
        _ended = false;
        if (_target != null && _target.IsActive())
        {
            _target.isStealth = true;
            OldHp = _target.actorInfo.Hp;
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer skinmesh = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();

                if (skinmesh != null)
                {
                    // The state's Damage value sets the opacity on a 0-255 scale. 128 gives about
                    // 0.5, and anything above 255 is capped at 1.
                    float alpha = stateData.Damage / 255f;
                    if (alpha > 1) alpha = 1.0f;
                    skinmesh.material.shader = Shader.Find("Custom/Alpha_TwoTexAdd");
                    Color tmp = new Color(0.588f, 0.588f, 0.588f, alpha);
                    skinmesh.material.color = tmp;
                    skinmesh.material.SetColor("_MainColor", tmp);
                }
            }
        }
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        // base.DoStateEnd still runs on repeated calls. Only the restore and damage below are
        // guarded.
        if (_ended) return;
        _ended = true;
        if (_target != null && _target.IsActive())
        {
            _target.isStealth = false;
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer skinmesh = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (skinmesh != null)
                {
                    skinmesh.material.shader = Shader.Find("Self-Illumin/Diffuse");
                    Color tmp = new Color(0.717f, 0.756f, 0.78f, 1f);
                    skinmesh.material.color = tmp;
                    skinmesh.material.SetColor("_MainColor", tmp);
                }
            }

            _target.Select = true;

            // Ending is also what deals the reveal damage, once per awake.
            int damage = FRI_HurtCalculate.GetStateDamage(_attacker, _target, stateData, _skillLevel);
            _target.actorInfo.Hp -= damage;

            if (damage > 0)
            {
                uint type = (uint)((_target.GetSelfCamp() == 0 || _target.GetSelfCamp() == EActorCamp.ePlayerSummonCamp) ? 13 : 1);
                _target.ShowEffectLabel("-" + damage, "head_m", type);
            }
        }
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(0);
    }
}
