/*
 * Base class for loaded resources. Each instance gets an increasing id from a static counter that
 * starts at 0, and it registers itself with ResManager when constructed. Init takes a reference on
 * the bundle, and DisposeUnmanaged, run by MObj on Dispose or on finalization, releases it and
 * logs when no bundle was set.
 */
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// 基Res对象, 不要直接使用
/// </summary>
public class ResObj : MObj
{
	public bool bInit
	{
		get{return _bInit;}
	}

    public bool isUsing
    {
        get { return _isUsing; }
        set { _isUsing = value; }
    }
    public long resID
    {
        get { return _resID; }
    }
    public ResType type
    {
        get { return _type; }
    }
    public string resName
    {
        get { return _resName; }
        set { _resName = value; }
    }

    private string _resName;
    private ResType _type;
    private long _resID;
    private bool _isUsing;
	private bool _bInit = false;
    public ResBundle _resBundle;

    public ResObj(string name, ResType type)
    {
        _resName = name;
        _type = type;
        _resID = _baseId++;
        _isUsing = true;

        //加入到已知列表
        SingletonObj<ResManager>.Get().AddResIns(this);
    }

	protected override void DisposeUnmanaged()
	{
        if (null != _resBundle)
            _resBundle.DecRef();
        else {
            ssLogger.LogError("!!!!!  DisposeUnmanaged  Error  " + _resName);
        }
	}

	public virtual void Init( ResBundle rb )
	{
		if(null != rb)
		{
			_resBundle = rb;
			_resBundle.AddRef();
		}
	}

	/// <summary>
	/// bInit becomes true only here, separately from Init.
	/// </summary>
	public void InitFinish()
	{
		_bInit = true;
	}

	public virtual void ResetRes()
	{
		
	}

    public virtual Transform GetTransform()
    {
        return null;
    }

    private static long _baseId = 0;
}
