/*
 * FlySpriteData plus rotation settings; a zero rotation time or delay falls back to the movement's
 * costTime and delayTime.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlySpriteRoatationData:FlySpriteData
{
	public Vector3 startRotation = Vector3.zero;
	public Vector3 endRotation = Vector3.zero;
	public float costTimeByRotation = 0f;
	public List<Vector3> endRotationQueue = null;
	public List<float> costTimeQueuebyRotation = null;
	public float rotationdelay = 0f;	//延迟时间

}
