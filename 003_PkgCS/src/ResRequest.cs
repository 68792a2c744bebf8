/*
 * Ties a bundle to a queue of callbacks waiting for it. The constructor adds a reference to the
 * bundle and DisposeUnmanaged releases it, so the bundle stays counted as used while the request
 * lives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResRequest : MObj
{
	public string resName;
	public ResBundle _resBundle;
	public ResType resType;

	
	Queue<Action<ResBundle>> _callBackes = new Queue<Action<ResBundle>>();
	
	public ResRequest(ResBundle rb, ResType type)
	{
		_resBundle = rb;
		resType = type;
		resName = _resBundle.bundleName;
		_resBundle.AddRef();
		_callBackes.Clear();
	}
	
	protected override void DisposeManaged ()
	{
	}
	
	protected  override void DisposeUnmanaged ()
	{
		_resBundle.DecRef();
	}
	
	
	public void BundleOk()
	{
		// The queue is drained in FIFO order, and callbacks enqueued during the drain also run
		// before it returns.
		while(_callBackes.Count > 0)
		{
			var call = _callBackes.Dequeue();
			if(null!=call)
				call(_resBundle);
			if(null==call)
				Util.Log("null == call");
			else if(null==call.Target)
				Util.Log("null == Target");
		}
	}
	
	public void PushRequest(Action<ResBundle> call)
	{
		_callBackes.Enqueue(call);
	}
}
