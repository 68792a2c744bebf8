/*
 * Single-segment arc from StartPos to EndPos built on PParabola. Each sample raises the chord's
 * midpoint by an amount set by the angle between the chord and StartDir. The curve passes through
 * that raised point at the halfway time.
 */
using System;
using UnityEngine;

[Serializable]
public class ParabolaTra : Trajectory
{
	private PParabola _parabola = new PParabola();
	
	public ParabolaTra()
	{
		// 设置初始化方向
		_dataParm[0].StartRotation = new Vector3(-45, 0, 0);
		_dataParm[0].EndRotation = new Vector3(-45, 0, 0);
		_dataParm[0].StartParm = 1;
		_dataParm[0].EndParm = 1;	
	}

	public override bool SamplePos(float escapedTime, out Vector3 curPos)
	{
		DataParm dataParm = _dataParm[0];
		Vector3 jointPos = (dataParm.StartPos + dataParm.EndPos) * 0.5f;
		
		Vector3 forward = (dataParm.EndPos - dataParm.StartPos).normalized;
		
        float distance = Vector3.Distance(dataParm.StartPos, dataParm.EndPos) * 0.5f;

        Vector3 startDir = dataParm.StartDir;

		float jointRotation = Vector3.Angle(forward, startDir);
        // Since distance is already half the chord, yOffset is tan(angle) * StartParm * chord / 4;
        // a 45 degree angle, StartParm 1 and a chord of 8 give 2. Angles above 90 degrees make it
        // negative, so the arc dips.
        float yOffset = Mathf.Tan(jointRotation * Mathf.Deg2Rad) * dataParm.StartParm * distance * 0.5f;
        Vector3 joint = jointPos + new Vector3(0, yOffset, 0);

		// Mathf.Lerp clamps the ratio, so timeLerp stops at 1 and the position rests on EndPos
		// once finished.
		float timeLerp = Mathf.Lerp(0, 1, escapedTime / LiveTime);
		
        _parabola.Init(dataParm.StartPos, joint, dataParm.EndPos);
        curPos = _parabola.GetPointByTimeLerp(timeLerp);
        bool isFinished = timeLerp >= 1 ? true : false;

		return  isFinished;
    }

    protected override void DebugShowDir()
    {
        DataParm dataParm = _dataParm[0];
        Vector3 forward = (dataParm.EndPos - dataParm.StartPos).normalized;

        Vector3 startDir = dataParm.StartDir;
        Debug.DrawLine(dataParm.StartPos, dataParm.StartPos + startDir * 5);
    }

    private Vector3 ProjectVecToPlaneLeft(Vector3 vec, Vector3 forward)
    {
        Vector3 planenf = (Quaternion.Euler(0, 90, 0) * forward).normalized;
        Vector3 vecProjectPlane = vec - (Vector3.Dot(vec, planenf) * planenf);

        return vecProjectPlane;
    }
}
