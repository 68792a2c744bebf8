using System;
using UnityEngine;

/// <summary>
/// One segment of a Trajectory. The directions at its ends are the path rotation turned by
/// StartRotation/EndRotation (Euler degrees); EndRotation is mirrored, so equal angles give a
/// symmetric arc that leaves rising and arrives falling.
/// </summary>
[Serializable]
public class DataParm
{
    public Vector3 StartRotation;
    public Vector3 EndRotation;
    public float StartParm;
    public float EndParm;
    // Share of the trajectory's length and LiveTime that this segment takes.
    public float SubPart = 1;
    public float MoveSpeed;

    [NonSerialized] public Vector3 StartPos;
    [NonSerialized] public Vector3 EndPos;
    [NonSerialized] public Quaternion Rotation = Quaternion.identity;

    public Vector3 StartDir
    {
        get { return Rotation * Quaternion.Euler(StartRotation) * Vector3.forward; }
    }

    public Vector3 EndDir
    {
        get { return Rotation * Quaternion.Euler(-EndRotation.x, -EndRotation.y, EndRotation.z) * Vector3.forward; }
    }
}
