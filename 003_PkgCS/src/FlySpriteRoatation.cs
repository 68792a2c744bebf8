/*
 * Adds rotation to a flying sprite, run alongside its movement. After its own delay, which
 * defaults to the movement delay, each rotation leg is handed to iTween.RotateTo over
 * costTimeByRotation. A real-time timer in DoFixedUpdate notices when a leg's time is up, snaps to
 * endRotation and moves to the next endRotationQueue entry, or calls the empty OnRotaTionFinish
 * hook after the last. Leg times come from costTimeQueuebyRotation or are split from the movement
 * costTime.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class FlySpriteRoatation :FlySpirte
{
	[HideInInspector]
	public Vector3 startRotation = Vector3.zero;
	[HideInInspector]
	public Vector3 endRotation = Vector3.zero;
	[HideInInspector]
	public float costTimeByRotation = 0f;
	[HideInInspector]
	public List<Vector3> endRotationQueue = null;
	[HideInInspector]
	public List<float> costTimeQueuebyRotation = null;
	[HideInInspector]
	public float rotationdelay =0f;	//延迟时间

	private float oneFrameSpeedRotation = 0f;
	private float StartRotationTime = 0f;
	/// <summary>
	/// Makes RotateTo start once per leg and restarts the timer so the leg's time counts from that
	/// moment.
	/// </summary>
	private bool isRealStart = false;
	private float currentSlerpvalue = 0f;
	private int currentRotationNode = 0;
	private bool isRotationFinish = false;

	public override void DoStart ()
	{
		base.DoStart ();
		initRotation();
		StartRotationTime = Time.realtimeSinceStartup;
	}

	public override void DoFixedUpdate ()
	{
		base.DoFixedUpdate ();
		// The delay is checked only before the first leg; later legs start at once.
		if (currentRotationNode > 0 || Time.realtimeSinceStartup - StartRotationTime > rotationdelay)
		{
			if (!isRealStart)
			{
				StartRotationTime = Time.realtimeSinceStartup;
				isRealStart = true;
				Roationing ();
			}
			// isRotationFinish blocks repeat handling until ReStartRotaion clears it for a new
			// leg.
			if (!isRotationFinish && Time.realtimeSinceStartup - StartRotationTime > costTimeByRotation)
			{
				isRotationFinish = true;
				if(endRotationQueue == null || currentRotationNode == endRotationQueue.Count - 1)
				{
					OnRotaTionFinish ();
				}
				else
				{
					ReStartRotaion();
				}
			}
		}
	}

	public virtual void ReStartRotaion()
	{
		// Snaps to the leg's exact end rotation before the next leg, whatever iTween reached.
		gameObject.transform.localRotation = Quaternion.Euler(endRotation);
		startRotation = endRotation;
		currentRotationNode ++;
		// If the time queue is shorter, the previous leg's time is reused.
		if(costTimeQueuebyRotation != null && costTimeQueuebyRotation.Count > currentRotationNode)
		{
			costTimeByRotation = costTimeQueuebyRotation[currentRotationNode];
		}
		// Only when another entry exists is the leg restarted; otherwise isRotationFinish stays
		// true and rotation stops.
		if(endRotationQueue != null && endRotationQueue.Count > currentRotationNode)
		{
			endRotation = endRotationQueue[currentRotationNode];
			StartRotationTime = Time.realtimeSinceStartup;
			currentSlerpvalue = 0f;
			oneFrameSpeedRotation = CalculateRotationSpeed();
			isRotationFinish = false;
			isRealStart = false;
		}
	}

	public virtual void Roationing()
	{
		iTween.RotateTo (gameObject,endRotation,costTimeByRotation);
	}

	public virtual void OnRotaTionFinish()
	{

	}

	public virtual void initRotation()
	{
		if (endRotationQueue != null && endRotationQueue.Count > 0)
		{
			endRotation = endRotationQueue [0];
			if(costTimeQueuebyRotation == null || 0 == costTimeQueuebyRotation.Count)
			{
				CalculateRotationTimeQuen();
			}
			if(costTimeQueuebyRotation != null && costTimeQueuebyRotation.Count > 0)
			{
				costTimeByRotation = costTimeQueuebyRotation[0];
			}
		}
		// A non-positive rotation time or delay falls back to the movement costTime or delayTime.
		if(costTimeByRotation <= 0f)
		{
			costTimeByRotation = costTime;
		}
		if(rotationdelay <= 0f)
		{
			rotationdelay = delayTime;
		}
		gameObject.transform.rotation = Quaternion.Euler (startRotation);
		oneFrameSpeedRotation = CalculateRotationSpeed ();

	}

	/// <summary>
	/// Splits the movement costTime by squared Euler-angle differences. Example: start 0, queue
	/// (0,0,90) and (0,0,180) give 8100 each, so each leg gets half.
	/// </summary>
	public virtual void CalculateRotationTimeQuen()
	{
		if (endRotationQueue == null || endRotationQueue.Count < 2)
			return;
		int count = endRotationQueue.Count;
		float sumDis = 0;
		float[] turnDis = new float[count];
		for (int i = 0; i < count; i++)
		{
			if(0 == i)
			{
				turnDis[i] = (endRotationQueue[i] - startRotation).sqrMagnitude;
			}
			else
			{
				turnDis[i] = (endRotationQueue[i] - endRotationQueue[i - 1]).sqrMagnitude;
			}
			sumDis += turnDis[i];
		}
		costTimeQueuebyRotation = new List<float>();
		for (int i = 0; i < count; i++)
		{
			float ratio = turnDis[i] / sumDis;
			costTimeQueuebyRotation.Add(costTime * ratio);
		}
	}

	public override void DataToThis(FlyObjData ObjData)
	{
			// Passes the data on as FlySpriteData; a plain FlyObjData casts to null there, so
			// nothing at all is copied.
			base.DataToThis(ObjData as FlySpriteData);
			FlySpriteRoatationData flySpriteRoatationData = ObjData as FlySpriteRoatationData;
			if(null == flySpriteRoatationData)
				return;
			startRotation = flySpriteRoatationData.startRotation;
			endRotation = flySpriteRoatationData.endRotation;
			costTimeByRotation = flySpriteRoatationData.costTimeByRotation;
			endRotationQueue = flySpriteRoatationData.endRotationQueue;
			costTimeQueuebyRotation = flySpriteRoatationData.costTimeQueuebyRotation;
			rotationdelay = flySpriteRoatationData.rotationdelay;
	}

	public virtual float CalculateRotationSpeed()
	{
		// Assumes 30 fixed frames a second; 2 seconds gives 1/60 per frame.
		return  1f / (30f * costTimeByRotation);
	}
}
