using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the trajectory assets: a path from StartPos to EndPos made of one or more segments
/// (DataParm), sampled by the time escaped since the start over LiveTime.
/// </summary>
[Serializable]
public abstract class Trajectory : MonoBehaviour
{
    public float LiveTime = 1;

    [SerializeField]
    protected List<DataParm> _dataParm = new List<DataParm> { new DataParm() };

    protected Vector3 _startPos;
    protected Vector3 _endPos;
    protected Quaternion _rotation = Quaternion.identity;

    public Vector3 StartPos
    {
        get { return _startPos; }
        set { _startPos = value; }
    }

    public Vector3 EndPos
    {
        get { return _endPos; }
        set { _endPos = value; }
    }

    public Quaternion Rotation
    {
        get { return _rotation; }
        set { _rotation = value; }
    }

    /// <summary>
    /// Hands the path's ends and rotation to the segments. With isRandomDir the rotation is first
    /// rolled by a random angle about its forward axis, so repeated paths fan out around it.
    /// </summary>
    public virtual void Init(bool isRandomDir = true)
    {
        if (isRandomDir)
        {
            _rotation = _rotation * Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), Vector3.forward);
        }

        foreach (DataParm parm in _dataParm)
        {
            parm.Rotation = _rotation;
        }

        _dataParm[0].StartPos = _startPos;
        _dataParm[_dataParm.Count - 1].EndPos = _endPos;
    }

    /// <summary>
    /// Position at escapedTime; true once the path is finished.
    /// </summary>
    public abstract bool SamplePos(float escapedTime, out Vector3 curPos);

    /// <summary>
    /// Position at time and the unit direction of travel over the last hundredth of LiveTime.
    /// </summary>
    public bool Sample(float time, out Vector3 pos, out Vector3 dir)
    {
        Vector3 prev;
        SamplePos(time - LiveTime * 0.01f, out prev);
        bool finished = SamplePos(time, out pos);
        dir = (pos - prev).normalized;
        return finished;
    }

    protected float GetPartCout()
    {
        float total = 0;
        foreach (DataParm parm in _dataParm)
        {
            total += parm.SubPart;
        }

        return total;
    }

    /// <summary>
    /// The segment that escapedTime falls in, each segment taking its SubPart share of LiveTime,
    /// and how far through it (0..1). Past LiveTime: the last segment at 1.
    /// </summary>
    protected DataParm GetDataParmByTime(float escapedTime, out float timeLerp)
    {
        float total = GetPartCout();
        float start = 0;
        foreach (DataParm parm in _dataParm)
        {
            float span = LiveTime * parm.SubPart / total;
            if (escapedTime < start + span)
            {
                timeLerp = Mathf.Clamp01((escapedTime - start) / span);
                return parm;
            }

            start += span;
        }

        timeLerp = 1;
        return _dataParm[_dataParm.Count - 1];
    }

    protected abstract void DebugShowDir();
}
