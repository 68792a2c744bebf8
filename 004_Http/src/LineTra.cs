/*
 * Straight-line trajectory using only the first segment, blending linearly from StartPos to EndPos
 * over LiveTime.
 */
using UnityEngine;

public class LineTra : Trajectory
{
	public LineTra()
	{

	}
	
	public override bool SamplePos (float escapedTime, out UnityEngine.Vector3 curPos)
	{
        DataParm dataParm = _dataParm[0];
        bool isFinished = escapedTime >= LiveTime;
        // Mathf.Lerp clamps, so past LiveTime the position stays on EndPos.
        curPos = Vector3.Lerp(dataParm.StartPos, dataParm.EndPos, Mathf.Lerp(0, 1, escapedTime / LiveTime));

		return isFinished;
	}

	protected override void DebugShowDir()
	{
    }
}
