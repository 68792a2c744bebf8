/*
 * Moves along a chain of cubic Bezier segments between a start and an end position. Init splits
 * the straight start-to-end line into segments at fractions part / totalPart. SamplePos gets the
 * segment and local parameter for the elapsed time and builds that segment's curve on the fly. Its
 * handles point along the segment's start and end directions, and their length is scaled by the
 * segment's chord length.
 */
using System;
using UnityEngine;

[Serializable]
public class BezierTra : Trajectory
{
    private BBezier bezier = new BBezier();
	
	/// <summary>
	/// Defaults for the first segment: start and end rotations of -60 degrees about x, and handle
	/// factors of 0.5.
	/// </summary>
	public BezierTra()
	{
		// 设置初始化方向
		_dataParm[0].StartRotation = new Vector3(-60, 0, 0);
		_dataParm[0].EndRotation = new Vector3(-60, 0, 0);
		_dataParm[0].StartParm = 0.5f;
		_dataParm[0].EndParm = 0.5f;	
	}
	
	public override bool SamplePos(float escapedTime, out Vector3 curPos)
	{
		// 当前时间点的参数
		float timeLerp = 0;
		DataParm parm = GetDataParmByTime(escapedTime, out timeLerp);
		
		// 距离
		float distance = Vector3.Distance(parm.StartPos, parm.EndPos);
		Vector3 forward = (parm.StartPos - parm.EndPos).normalized;
		
		Vector3 startdir = parm.StartDir;
		Vector3 enddir = parm.EndDir;
		
        Vector3 v0 = parm.StartPos;
		// Handle length is StartParm times the chord, so with the default 0.5 and a chord of 10,
		// v1 lies 5 units along StartDir from the start.
		Vector3 v1 = parm.StartPos + startdir * parm.StartParm * distance; // 起点的控制杆，方向和长度
	    // The end handle is set back against EndDir, so the curve arrives at EndPos travelling
	    // along EndDir.
	    Vector3 v2 = parm.EndPos - enddir * parm.EndParm * distance; // 终点的控制杆
		Vector3 v3 = parm.EndPos;
		
        bezier.Init(v0,v1,v2,v3);
	    curPos = bezier.GetPointByTimeLerp(timeLerp);
		
		// Reports finished once the elapsed time reaches LiveTime, but the position is still
		// sampled on that call.
		return escapedTime >= LiveTime;
    }
    	
	public override void Init (bool isRandomDir = true)
	{	
        base.Init(isRandomDir);

		float totalPart = GetPartCout ();
		float part = 0;
		int count = _dataParm.Count;
		_dataParm [0].StartPos = _startPos;
		// Each boundary becomes both the end of segment i and the start of segment i+1, so
		// segments join without gaps; with totalPart 4 and a first SubPart of 1, the first
		// boundary lies a quarter of the way to _endPos.
		for (int i = 0; i + 1 < count; ++i) {
			part += _dataParm [i].SubPart;
			_dataParm [i].Rotation = _rotation;
			Vector3 newEndPos = Vector3.Lerp(_startPos, _endPos, part / totalPart);
			_dataParm[i].EndPos = newEndPos;
			_dataParm[i + 1].StartPos = newEndPos;
		}
		// The last segment is closed on _endPos directly, which also covers a one-segment list
		// where the loop never runs.
		_dataParm [count - 1].Rotation = _rotation;
		_dataParm [count - 1].EndPos = _endPos;			
	}

	protected override void DebugShowDir()
	{
		foreach (DataParm parm in _dataParm)
		{
		// 距离
			float distance = Vector3.Distance(parm.StartPos, parm.EndPos);

			Debug.DrawLine(parm.StartPos, parm.StartPos + parm.StartDir * parm.StartParm * distance);
			Debug.DrawLine(parm.EndPos, parm.EndPos - parm.EndDir * parm.EndParm * distance);
		}
    }
}
