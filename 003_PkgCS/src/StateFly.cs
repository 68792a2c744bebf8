/*
 * Fly status: the target is stopped and thrown straight up in a parabola that returns to its start
 * after TimeOverTime milliseconds. DoStateEnd snaps it back to the start and restarts its
 * navigation.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class StateFly : StateDataInfo
{
    private Vector3 vSpeed;
    private Vector3 vG = Vector3.down * 9.8f;
    private Vector3 vPos = Vector3.zero;

    public StateFly()
    {
        _stateType = StateDataType.StateFly;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {
        base.DoState(frame);
        float t = Const.timePerFrame * frame;

		_target.transform.localPosition = vPos + vSpeed * t + 0.5f * vG * t * t;
    }

    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();

        _target.StopNavAgent();
        _target.bVertigo = true;

        vG *= stateData.EffectValue1;

        float sec = stateData.TimeOverTime / 1000.0f;

        // A launch speed of -0.5·g·T brings the height back to 0 at T. With EffectValue1 1 and
        // TimeOverTime 1000, this gives 4.9 up and a peak of 1.225 at 0.5 s.
        vSpeed = -0.5f * vG * sec;
        vPos = _target.transform.localPosition;
    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
		if (_target.transform.localPosition != vPos)
			_target.transform.localPosition = vPos;
        _target.bVertigo = false;
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        base.DoStateEnd();
    }

	public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }
}
