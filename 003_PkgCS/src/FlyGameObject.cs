/*
 * Flies this object from a randomly jittered start point to a target's world position with a
 * position tween, spinning it with a looping rotation tween, then plays a hit effect on the
 * target. SetInfo must run before StartFly, because StartFly only resets and enables the tweens
 * that SetInfo finds or creates. When the position tween ends, OnFinish either punches the
 * target's scale with a TweenScale or shakes it through iTween, depending on the ShakeType. It
 * then passes this object to the callback and deactivates itself, so the caller can reuse it.
 */
using UnityEngine;
using System;

public class FlyGameObject : MonoBehaviour 
{
	private Action<FlyGameObject> mCallBack = null;
	private GameObject mTarget = null;
	private TweenPosition mTween = null;
	private TweenRotation rTw = null;
	
	private ShakeType shakeType = ShakeType.ShakeType_Scale;
	
	public void SetInfo(Vector3 positon,GameObject target,Action<FlyGameObject> callback, float duration,ShakeType type)
	{
		shakeType = type;
		mTarget = target;
		mCallBack = callback;
		transform.position = positon;
		
		mTween = GetComponent<TweenPosition>();
		if(mTween == null) mTween = gameObject.AddComponent<TweenPosition>();
		mTween.worldSpace = true;
		// Moves the start point by a random VDMath.Random(-50, 50) offset on x and y in local
		// space, so several fliers from one point spread apart.
		Vector3 randow= new Vector3(transform.localPosition.x + VDMath.Random(-50, 50), transform.localPosition.y + VDMath.Random(-50, 50) , 0);
		transform.localPosition = randow;
		// Read after the jitter so the tween starts at the moved point; the target position is
		// captured once, so a target that moves later is not followed.
		mTween.from =  transform.position;
		mTween.to = target.transform.position;
		
		mTween.duration = duration;
		mTween.enabled = false;
		
		// The component is reused across SetInfo calls, so old handlers are cleared first;
		// otherwise OnFinish would run once per earlier setup.
		mTween.onFinished.Clear();
		EventDelegate.Add(mTween.onFinished, OnFinish);
		
		rTw = gameObject.GetComponent<TweenRotation>();
		// The spin is configured only when the component is first added; a reused rotation tween
		// keeps its settings.
		if (rTw == null) 
		{
			rTw = gameObject.AddComponent<TweenRotation>();
			rTw.from = Vector3.zero;
			rTw.to = new Vector3 (0f, 0f, 360f);
			rTw.duration = 0.4f;
			rTw.enabled = false;
			rTw.style = UITweener.Style.Loop;
		}
		gameObject.SetActive (true);
	}

	public void StartFly()
	{
		mTween.ResetToBeginning();
		mTween.enabled = true;  
		rTw.ResetToBeginning ();
		rTw.enabled = true;
	}
	
	private void OnFinish()
	{
		if(shakeType == ShakeType.ShakeType_Scale)
		{
			TweenScale ts= mTarget.gameObject.GetComponent<TweenScale>();
			if(ts == null) ts = mTarget.gameObject.AddComponent<TweenScale>();
			ts.from =new Vector3(1.2f,1.2f,1.2f);
			ts.to = new Vector3(1f,1f,1f);
			ts.duration = 0.3f;
			ts.ResetToBeginning();
			ts.enabled=true;
		}
		else
		{
			// Stops any running iTween and resets rotation and scale so repeated hits shake from a
			// neutral pose instead of piling up.
			iTween.Stop (mTarget.gameObject);
			mTarget.transform.localRotation =  Quaternion.identity;
			mTarget.transform.localScale = Vector3.one;
			iTween.ShakeScale(mTarget.gameObject, new Vector3(0.1f, 0.1f, 1f), 0.1f);
			iTween.ShakeRotation(mTarget.gameObject, new Vector3(0, 0, 10.0f), 0.1f);
		}
		
		if (mCallBack != null) 
		{
			// The callback runs before deactivation, so it still sees an active object.
			mCallBack(this);
		}
		gameObject.SetActive (false);
	}
}
