/*
 * Banish status: the target is stopped, stunned, unselectable and drawn in translucent grey, and
 * while it lasts its xuetiaoPrefab object is hidden each frame if Damage is zero. The damage is
 * dealt in one hit when the status ends, after the look and selection come back. If that hit
 * kills, the bar is not rebuilt.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class StateBanish : StateDataInfo
{
    public StateBanish()
    {
        _stateType = StateDataType.StateBanish;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {   
        base.DoState(frame);
        if(_target.xuetiaoPrefab != null )
        {
			if (stateData.Damage == 0)
			{
				_target.xuetiaoPrefab.gameObject.SetActive(false);
			}
        }
    }
    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();
        if (_target != null && _target.IsActive())
        {
            _target.StopNavAgent();
            _target.bVertigo = true;
            _target.Select = false;
            _target.FlagHurtEffect = true;
            _target.animationControl.SetActorState(EAnimationType.Stun);
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer meshRenderer = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (meshRenderer != null)
                {
					// Damage also sets the alpha: it is divided by 255 and capped at 1. For
					// example, Damage 128 gives about 0.5 and 300 gives 1.
					float f = stateData.Damage / 255.0f;
					if (f > 1)
						f = 1;

                    // DoStateEnd sets Self-Illumin/Diffuse and a fixed color, not whatever the
                    // material had before.
                    meshRenderer.material.shader = Shader.Find("Custom/Alpha_TwoTexAdd");
					Color c = new Color(150 / 255.0f, 150 / 255.0f, 150 / 255.0f, f);
					meshRenderer.material.color = c;
                    meshRenderer.material.SetColor("_MainColor", c);
                }
            }
        }


    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
        // Movement is released before base.DoStateEnd, which returns early for a dead target and
        // otherwise sets Idle or Run to match the FSM state.
        _target.bVertigo = false;
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        base.DoStateEnd();
        _target.FlagHurtEffect = false;
        if (_target != null && _target.IsActive())
        {
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer meshRenderer = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (meshRenderer != null)
                {
                    meshRenderer.material.shader = Shader.Find("Self-Illumin/Diffuse"); //改变复原
					Color c = new Color(183 / 255.0f, 193 / 255.0f, 199 / 255.0f, 1.0f);
					meshRenderer.material.color = c;
                    meshRenderer.material.SetColor("_MainColor", c);
                }
            }
            _target.Select = true;
            //计算一次伤害 

			int damage = Assets.Scripts.Scripts3D.Actor.FRI_Actor.FRI_HurtCalculate.GetStateDamage(_attacker, _target, stateData,_skillLevel);
			_target.actorInfo.Hp -= damage;

			if (damage > 0)
			{
				// Label format 13 for the player and player-summon camps, 1 for any other.
				uint type = (uint)(_target.GetSelfCamp() == EActorCamp.ePlayerCamp ||
					_target.GetSelfCamp() == EActorCamp.ePlayerSummonCamp ? 13 : 1);
				_target.ShowEffectLabel("-" + damage, "head_m",type);
			}


			// Returning here keeps a killed target's bar from being rebuilt below.
			if (_target.actorInfo.Hp <= 0)
			{
				_target.Kill(FSM.EdieWay.Normal);
				return;
			}
        }

		// Rebuilds the bar when it is missing or still hidden from DoState.
		if (null != _target && (null == _target.xuetiaoPrefab || !_target.xuetiaoPrefab.gameObject.activeSelf))
			_target.InitTopXueTiao();
    }
    public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }
}
