/*
 * Loads a Trajectory by resource name from a bundle and keeps an instantiated copy, logging an
 * error when the bundle or asset is missing.
 */
using System;
using LitJson;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
public class ResTraj : ResObj
{
	private Trajectory _traj;
	
	public Trajectory traj {
		get {
			return _traj;
		}
	}
	
	public ResTraj(string name)
		:base(name,ResType.Res_Bundle)
	{
		_traj = null;
	}
	
	public void Init(ResBundle rb)
	{
		base.Init(rb);
		if(null != rb)
		{
			UnityEngine.Object obj = rb.GetBundle().Load(resName,typeof(Trajectory));
			if(null != obj)
			{
				// The copy is instantiated so that changes to it do not touch the bundle's asset.
				_traj = GameObject.Instantiate(obj) as Trajectory;
			}
		}
		
		if(null == _traj)
		{
			ssLogger.LogError("Error trajectory Init " + resName);
		}
	}
}
