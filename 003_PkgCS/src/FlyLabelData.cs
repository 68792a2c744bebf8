/*
 * Plain settings for one flying label: timing, world endpoints and a finish callback.
 */
using UnityEngine;
using DG.Tweening;

public class FlyLabelData
{
	public float delayTime = 0f;
	
	public float costTime = 1f;
	
	public Vector3 startWorldPostion = Vector3.zero;
	
	public Vector3 endWorldPostion = Vector3.one;
	
	public System.Action<GameObject> OnFinishDelegate = null;
}
