/*
 * Moves from StartPos along StartDir at MoveSpeed; after LiveTime the time is clamped, so the
 * position stops at StartPos + StartDir * LiveTime * MoveSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class RayTra : Trajectory
{
	public RayTra()
	{	
	}
	
	protected override void DebugShowDir()
	{
	}
	
	public override bool SamplePos (float escapedTime, out UnityEngine.Vector3 curPos)
	{
		DataParm dataParm = _dataParm[0];
		bool isFinished = escapedTime >= LiveTime;
		float evaluateTime = isFinished ? LiveTime : escapedTime;
		curPos = dataParm.StartPos + dataParm.StartDir * evaluateTime * dataParm.MoveSpeed;
		
		return isFinished;
	}
}
