//飞行物体
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Moves a game object on each fixed update from a start to an end world position, in a straight
/// line or along a quadratic Bezier, optionally through a queue of waypoints with per-leg times.
/// DoStart records the start time and sets up the first leg. DoFixedUpdate then waits out
/// delayTime, steps Move until the object is within 0.1 units of the leg's end, and either starts
/// the next queued leg or calls MoveFinish, which runs the finish delegate and OnFinish (destroy by
/// default). Per-frame steps assume 30 fixed frames a second. DataToThis fills the fields from a
/// FlyObjData before start.
/// </summary>
public class FlyObj : UBehaviorEx
{
	[HideInInspector]
	public float delayTime =0f;	//延迟时间
	[HideInInspector]
	public float costTime = 4f;	//花费时间
	[HideInInspector]
	public bool isStop = false;
	[HideInInspector]
	public FlyStlye flyStlye = FlyStlye.Line;
	[HideInInspector]
	public Vector3 startWorldPostion = Vector3.zero;
	[HideInInspector]
	public Vector3 endWorldPostion = Vector3.one;
	[HideInInspector]
	public bool isDelayEcuteOnFinishDelegate = false;
	[HideInInspector]
	public float delayEcuteOnFinishDelegate = 0f;
	[HideInInspector]
	public Action<GameObject> OnFinishDelegate = null;
	[HideInInspector]
	public bool isIsDelayEcuteOnFinish = false;
	[HideInInspector]
	public float delayEcuteOnFinish = 0f;
	[HideInInspector]
	public bool isEndDestroyGameObject = true;
	[HideInInspector]
	public List<Vector3> endWorldPostionQueue = new List<Vector3>();
	[HideInInspector]
	public List<float> costTimeQueue = new List<float>();
	[HideInInspector]
	public Vector3 bezierPosition = Vector3.zero;

	/// <summary>
	/// Real time at DoStart, used only for the start delay.
	/// </summary>
	private float _startTime =0f;
	private float _endTime = 0f;
	private bool _isFinish = false;
	/// <summary>
	/// Index in endWorldPostionQueue of the current leg's end point.
	/// </summary>
	private int _currentTargetPosition = 0;
	/// <summary>
	/// Per-frame displacement used by line mode.
	/// </summary>
	private Vector3 _moveSpeed = Vector3.one;
	/// <summary>
	/// Bezier parameter from 0 to 1 for the current leg, advanced by _speedoneframe each frame.
	/// </summary>
	private float _bezierSlerpValue = 0f;
	private float _speedoneframe = 0f;

	public override void DoStart ()
	{
		base.DoStart ();
		_startTime = Time.realtimeSinceStartup;
		initMove ();
		// Computed after initMove because the first queued time may replace costTime.
		_speedoneframe = SpeedByOneFrame ();
	}
	
	public virtual void initMove()
	{
		if (endWorldPostionQueue != null && endWorldPostionQueue.Count > 0)
		{
			endWorldPostion = endWorldPostionQueue [0];
			if(costTimeQueue == null || 0 == costTimeQueue.Count)
			{
				// Leg times are derived only when none were given; with a single queued point
				// CalculateTimeQuen returns early and the whole costTime goes to that leg.
				CalculateTimeQuen();
			}
			if(costTimeQueue != null && costTimeQueue.Count > 0)
			costTime = costTimeQueue[0];
		}
		gameObject.transform.position = startWorldPostion;
		_moveSpeed = CalculateSpeed ();
	}

	/// <summary>
	/// Splits costTime among legs by squared leg length. Example: start (0,0,0), queue (1,0,0) and
	/// (3,0,0) give 1 and 4, sum 5; with costTime 4 the legs get 0.8 and 3.2.
	/// </summary>
	public virtual void CalculateTimeQuen()
	{
		if (endWorldPostionQueue == null || endWorldPostionQueue.Count <= 1)
			return;
		int count = endWorldPostionQueue.Count;
		float sumDis = 0;
		float[] turnDis = new float[count];
		for (int i = 0; i < count; i++)
		{
			if(0 == i)
			{
				turnDis[i] = (endWorldPostionQueue[i] - startWorldPostion).sqrMagnitude;
			}
			else
			{
				turnDis[i] = (endWorldPostionQueue[i] - endWorldPostionQueue[i - 1]).sqrMagnitude;
			}
			sumDis += turnDis[i];
		}
		costTimeQueue = new List<float>();
		for (int i = 0; i < count; i++)
		{
			float ratio = turnDis[i] / sumDis;
			costTimeQueue.Add(costTime * ratio);
		}
	}

	public override void DoFixedUpdate ()
	{
		base.DoFixedUpdate ();
		// The delay is measured in real time, so Time.timeScale does not stretch it.
		if (Time.realtimeSinceStartup - _startTime < delayTime)
			return;
		if (isStop)
			return;
		if (IsEnd)
		{
			// A null queue means a single leg; otherwise the last leg ends at index Count - 1.
			if (endWorldPostionQueue == null || _currentTargetPosition >= endWorldPostionQueue.Count -1)
			{
				MoveFinish ();
			}
			else
			{
				ReStartMove();
			}
		}
		else
		{
			Move ();
		}
	}

	public virtual void MoveFinish()
	{
		// _endTime is set only on first arrival; MoveFinish keeps running each fixed update while
		// at the end, so delayed callbacks fire once their delay has passed.
		if (!_isFinish)
		{
			_isFinish = true;
			_endTime = Time.realtimeSinceStartup;
		}
		EcuteOnFinishDelegate ();
		EcuteOnFinish();
	}

	public virtual void ReStartMove()
	{
		if (_currentTargetPosition > endWorldPostionQueue.Count - 1)
			return;
		startWorldPostion = endWorldPostionQueue [_currentTargetPosition];
		_currentTargetPosition ++;
		endWorldPostion = endWorldPostionQueue [_currentTargetPosition];
		// If costTimeQueue is shorter than the waypoint list, the previous leg's time is reused.
		if(costTimeQueue.Count > _currentTargetPosition)
		{	
			costTime = costTimeQueue[_currentTargetPosition];
		}
		_moveSpeed = CalculateSpeed ();
		_bezierSlerpValue = 0f;
		_speedoneframe = SpeedByOneFrame ();
	}

	public virtual void EcuteOnFinishDelegate()
	{
		if (isDelayEcuteOnFinishDelegate) 
		{
			if (Time.realtimeSinceStartup - _endTime >= delayEcuteOnFinishDelegate)
			{
				if (null != OnFinishDelegate)
				{
					OnFinishDelegate(this.gameObject);
					// Cleared after the call so the delegate runs once even though MoveFinish
					// repeats.
					OnFinishDelegate = null;
				}
			}
		} 
		else
		{
			if (null != OnFinishDelegate)
			{
				OnFinishDelegate(this.gameObject);
				OnFinishDelegate = null;
			}
		}
	}

	/// <summary>
	/// Has no once-guard; OnFinish is called on every fixed update after the delay until the object
	/// is gone.
	/// </summary>
	public virtual void EcuteOnFinish()
	{
		if (isIsDelayEcuteOnFinish)
		{
			if (Time.realtimeSinceStartup - _endTime >= delayEcuteOnFinish)
			{
				OnFinish ();
			}
		} 
		else
		{
			OnFinish ();
		}
	}

	public virtual void Move()
	{
		switch (flyStlye)
		{
		case FlyStlye.Line:
			LineMove();
			break;
		case FlyStlye.Bezier:
			BezierMove();
			break;
		case FlyStlye.Ease:
			EaseMove();
			break;
		}
	}

	private void LineMove()
	{
		gameObject.transform.position = gameObject.transform.position + _moveSpeed;
	}

	private void BezierMove()
	{
		gameObject.transform.position = BezierSlerpPosition (startWorldPostion, bezierPosition, endWorldPostion, slerpValue);
	}

	private void EaseMove()
	{

	}

	
	//计算二阶贝塞尔曲线路径的值
	private float BezierSlerpValue(float startpoint, float bezierpoint, float endpoint, float slerpvalue)
	{
		// Quadratic Bezier (1-t)²·P0 + 2(1-t)t·P1 + t²·P2; at t = 0.5 this is 0.25·start +
		// 0.5·control + 0.25·end.
		return (1 - slerpvalue) * (1 - slerpvalue) * startpoint + 2 * (1 - slerpvalue) * slerpvalue * bezierpoint + slerpvalue * slerpvalue * endpoint;
	}

	//计算二阶贝塞尔曲线路径的Vector3
	private Vector3 BezierSlerpPosition(Vector3 startpoint, Vector3 bezierpint, Vector3 endpoint, float slerpvalue)
	{
		float x = BezierSlerpValue (startpoint.x, bezierpint.x, endpoint.x, slerpvalue);
		float y = BezierSlerpValue (startpoint.y, bezierpint.y, endpoint.y, slerpvalue);
		float z = BezierSlerpValue (startpoint.z, bezierpint.z, endpoint.z, slerpvalue);
		return new Vector3 (x, y, z);
	}

	private float slerpValue
	{
		get
		{
			// Reading this property advances the parameter, so BezierMove must read it once per
			// frame.
			return _bezierSlerpValue = _bezierSlerpValue + _speedoneframe;
		}
	}

	private float SpeedByOneFrame()
	{
		// With costTime 4 this gives 1/120, so t reaches 1 after 120 fixed frames.
		return 1f / (costTime * 30f);
	}

	public virtual void OnFinish()
	{
		if (isEndDestroyGameObject) 
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public float DistanceForTargetByMultiples
	{
		get
		{
			// Squared distance; IsEnd compares it with 0.01, meaning within 0.1 units.
			return (endWorldPostion - this.gameObject.transform.position).sqrMagnitude;
		}
	}

	public bool IsEnd
	{
		get
		{
			return DistanceForTargetByMultiples < 0.01f; 
		}
	}

	public virtual Vector3 CalculateSpeed()
	{
		Vector3 disV = endWorldPostion - startWorldPostion;
		// Example: a leg of (8,0,0) over 4 seconds is 2 units a second, about 0.0667 per frame.
		Vector3 totalSpeed = disV / costTime;
		return totalSpeed * 0.03333f;//0.03333 = 1 / fixedFrameRate  a frame speed =  singleSecondSpeed * (1 / singleSecondframeRate)
	}

	/// <summary>
	/// A null argument is ignored; the queue lists are stored by reference, shared with the data
	/// object, and the stop, destroy and delay-callback flags are not copied.
	/// </summary>
	public virtual void DataToThis(FlyObjData flyObjData)
	{
		if (null == flyObjData)
			return;
		delayTime = flyObjData.delayTime;
		costTime = flyObjData.costTime;
		startWorldPostion = flyObjData.startWorldPostion;
		endWorldPostion = flyObjData.endWorldPostion;
		OnFinishDelegate = flyObjData.OnFinishDelegate;
		endWorldPostionQueue = flyObjData.endWorldPostionQueue;
		costTimeQueue = flyObjData.costTimeQueue;
		flyStlye = flyObjData.flyStlye;
		bezierPosition = flyObjData.bezierPosition;
	}
}
