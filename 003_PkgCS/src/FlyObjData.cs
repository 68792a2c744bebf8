/*
 * A settings bag that FlyObj.DataToThis copies into a flier; its defaults differ, such as costTime
 * 1 here against 4 on FlyObj, and the queues start null.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public class FlyObjData
{
	public float delayTime =0f;	//延迟时间
	public float costTime = 1f;	//花费时间
	public Vector3 startWorldPostion = Vector3.zero;
	public Vector3 endWorldPostion = Vector3.one;
	public Action<GameObject> OnFinishDelegate = null;
	public List<Vector3> endWorldPostionQueue = null;
	public List<float> costTimeQueue = null;
	public FlyStlye flyStlye = FlyStlye.Line;
	public Vector3 bezierPosition = Vector3.zero;
}
