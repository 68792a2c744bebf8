/*
 * Knock-back status: the target is stopped and thrown in an arc back along its path toward the
 * previous path node. It lands on the point FindPos picks after TimeOverTime milliseconds. This
 * moves the world position and, unlike StateFly, does not snap the target when it ends.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class StateFlyBack : StateDataInfo
{
	private Vector3 vSpeed;
    private float Distance = 2.0f;
	private Vector3 vG = Vector3.down * 9.8f;
	private Vector3 vPos = Vector3.zero;

    public StateFlyBack()
    {
        _stateType = StateDataType.StateFlyBack;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {
        base.DoState(frame);
        float t = Const.timePerFrame * frame;

		_target.transform.position = vPos + vSpeed * t + 0.5f * vG * t * t;
    }

    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();

        _target.StopNavAgent();
        _target.bVertigo = true;

        vG *= stateData.EffectValue1;

        float sec = stateData.TimeOverTime / 1000.0f;

		vPos = _target.cashTransform.transform.position;
		Vector3 targetPos = FindPos();
        // Zero means no previous node, so the target lands where it stands; a node exactly at the
        // origin reads the same.
        if (targetPos == new Vector3(0f, 0f, 0f))
        {
            targetPos = _target.cashTransform.transform.position;
        }
		// Solves for the start speed so that the position at T equals targetPos.
		vSpeed = (targetPos - _target.cashTransform.transform.position - 0.5f * vG * sec * sec) / sec;
        
    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        _target.bVertigo = false;
        base.DoStateEnd();
    }

    public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }

    private Vector3 FindPos()
    {
        if (_target != null && _target.NowPathNode - 1 >= 0)
        {
            Vector3 p;
            p = new Vector3();
            _target.PathLine.GetNode(_target.NowPathNode - 1, out p);
            float d = Vector3.Distance(_target.cashTransform.position, p);
            if (d < Distance)
            {
                return p;
            }
            else
            {
                // Moves only Distance toward a farther node: at d = 5 the fraction is 2/5, a
                // 2-unit move.
                return Vector3.Lerp(_target.cashTransform.position, p, Distance / d);
            }
        }
        else
            return new Vector3(0f,0f,0f);
    }
}
