using UnityEngine;
using DG.Tweening;
using GameRes;


public class DungeonCamera : BaseCameraControl {

	public bool HModel
    {
        get { return bHorizontalModel; }
        set { bHorizontalModel = value; }
    }
	private Quaternion qCameraDir;
	private Quaternion qTopCameraDir;
	private Quaternion qHLPCameraDir;
	protected RectRotInfo dragboxRectResize;
	private float fixYValue = 0;
	public Vector3 fixPostion = new Vector3();
	private bool bHorizontalModel;



	public Vector3 CameraMaxPos
	{
		get
		{
			if( bHorizontalModel )
				return vCameraMaxHLPOs;
			else
				return vCameraMaxPos;
		}
	}

	public float maxAngel 
	{
		get
		{
			if( bHorizontalModel )
				return fHAngle;
			else
				return _maxAngel;
		}
		set
		{
			_maxAngel = value;
		}
	}

	private float minAngel
	{
		get
		{
			if( bHorizontalModel )
				return fHAngle;
			else
				return _minAngle;
		}
		set
		{
			_minAngle = value;
		}
	}


	private Ground2D ground;

	private Vector3 vCameraMaxPos = Vector3.zero;
	private Vector3 vCameraMaxHLPOs = Vector3.zero;
	protected Plane[] coneOfView = null;
	private float minCameraLength = 0;
	public RectRotInfo ScreenRect{ get{ return mScreenRect; } }

	private float fHAngle = 30.0f;
    public bool DragEnable { get => mDragEnable; set => mDragEnable = value; }
    private float minCameraY = 0;
	public float dragBoxAngle = 0;
    private bool mDragEnable = false;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void DoAwake()
	{
		base.DoAwake();
		ground = transform.GetComponentInChildren<Ground2D>();
		
		ResetCamera();
        DragEnable = true;
    }

	public override void DoStart()
	{
		DoEnable();
	}

	public override void DoDestroy()
	{
		DoDisable();
	}
	
	public override void DoUpdate()
	{
		base.DoUpdate();
        SingletonObj<LevelMgr>.Get().UpdateUIItems();
    }


	/// <summary>
	/// 设置横屏模式
	/// </summary>
	public void ChangeModel( bool model )
	{
		HModel = model;
		ResetCamera();
		MoveCamera( CameraMaxPos, maxAngel, 0.3f ); // 0.3f
	}
		

	/// <summary>
	/// 角度转换成四元数
	/// </summary>
	private Quaternion GetRotationByAngle( float anglex, float angley, float anglez )
	{
		Quaternion q = new Quaternion();
		q.eulerAngles = new Vector3( anglex, angley, anglez );
		return q;
	}


	/// <summary>
	/// 重置摄像机,计算最大值
	/// </summary>
	private void ResetCamera()
	{
		mbInitDragBox = InitDragBoxRect();
		if ( mbInitDragBox )
		{
			minCameraY = GetBoxColliderPoint( mGroundBoxCollider, EBoxColliderPoint.EULeftTop ).y;
			dragBoxAngle = cashTransform.rotation.eulerAngles.y;
			qCameraDir = Camera.main.transform.rotation;
			qHLPCameraDir = Quaternion.Euler( fHAngle, dragBoxAngle, 0.0f );
			vCameraMaxPos = CalMaxCameraPos();
			vCameraMaxHLPOs = CalHorizontalPos();
			minCameraLength = CalMinCameraLength( vCameraMaxPos, mGourndRect.center, minCameraY );
			coneOfView = new Plane[4];
			coneOfView[0] = new Plane( CameraMaxPos, dragboxRectResize.leftTop, dragboxRectResize.leftBottom );
			coneOfView[1] = new Plane( CameraMaxPos, dragboxRectResize.rightBottm, dragboxRectResize.rightTop );
			coneOfView[2] = new Plane( CameraMaxPos, dragboxRectResize.rightTop, dragboxRectResize.leftTop );
			coneOfView[3] = new Plane( CameraMaxPos, dragboxRectResize.leftBottom, dragboxRectResize.rightBottm );
			fixYValue = minCameraY + (vCameraMaxPos.y - minCameraY) * 0.8f;
		}
	}

	/// <summary>
	/// 计算最小值视距
	/// </summary>
	private float CalMinCameraLength( Vector3 max, Vector3 center, float y )
	{
		Vector3 as_Max = max - center;
		float af_P = (y - center.y)/as_Max.y;
		as_Max = Vector3.Lerp( Vector3.zero, as_Max, af_P );
		return as_Max.magnitude;
	}

	/// <summary>
	/// 计算最大值点
	/// </summary>
	private Vector3 CalMaxCameraPos()
	{
		RefreshScreenCoord();
		Plane p = new Plane( Vector3.up, mGourndRect.leftBottom );
		Quaternion qt = Camera.main.transform.rotation;
		qTopCameraDir = Camera.main.transform.rotation = GetRotationByAngle( maxAngel, dragBoxAngle, 0.0f );
		Ray ray = Camera.main.ScreenPointToRay( mScreenRect.leftBottom );
		ray.origin = mGourndRect.leftBottom;
		ray.direction *= -1.0f;
		Ray rt = Camera.main.ScreenPointToRay( mScreenRect.rightBottm );
		rt.origin = mGourndRect.rightBottm;
		rt.direction *= -1.0f;


		Vector3 pr = GetRayIntersection( ray, rt );

		ray = Camera.main.ScreenPointToRay( mScreenRect.leftTop );
		ray.origin = mGourndRect.leftBottom;
		ray.direction *= -1.0f;
		rt = Camera.main.ScreenPointToRay( mScreenRect.leftBottom );
		rt.origin = mGourndRect.rightBottm;
		rt.direction *= -1.0f;
		Vector3 pt = GetRayIntersection( ray, rt );

		Vector3 pos = pt;
		if( pr.y > pt.y )
			pos = pr;

		Vector3 oldPos = Camera.main.transform.position;
		Camera.main.transform.position = pos;
		RecalBoxSize( ref dragboxRectResize ); 
		Set2DGround();
		Camera.main.transform.rotation = qt;
		Camera.main.transform.position = oldPos;
		return pos;
	}




	/// <summary>
	/// 设置设置地板的坐标和大小
	/// </summary>
	private void Set2DGround()
	{
		if( null != ground )
		{
			Plane p = new Plane( Vector3.up, mGourndRect.leftBottom );
			float dist;
			Ray ray =  Camera.main.ScreenPointToRay( mScreenRect.center );
			if( p.Raycast( ray, out dist ) )
				ground.transform.position = ray.GetPoint( dist );

			p = new Plane( Camera.main.transform.forward, ground.transform.position );
			ray = Camera.main.ScreenPointToRay( mScreenRect.leftBottom );
				Vector3 vl = Vector3.zero;
			if( p.Raycast( ray, out dist ) )
				vl = ray.GetPoint( dist );

			ray = Camera.main.ScreenPointToRay( mScreenRect.rightBottm );
			Vector3 vr = Vector3.zero;
			if( p.Raycast( ray, out dist ) )
				vr = ray.GetPoint( dist );

			ground.transform.localScale = new Vector3( (vr - vl).magnitude, 1.0f, 1.0f );
			ground.Init();
		}
	}

	/// <summary>
	/// 计算水平点
	/// </summary>
	private Vector3 CalHorizontalPos()
	{
		Vector3 vCenter = mGourndRect.center;
		Vector3 vCamera2Center = vCameraMaxPos - vCenter;
		Vector3 vasLookDir = ( Quaternion.Euler( new Vector3( fHAngle, dragBoxAngle, 0.0f ) ) ) * Vector3.back;
		vCameraMaxHLPOs = vCenter + vasLookDir * vCamera2Center.magnitude;
		return vCameraMaxHLPOs;
	}
		
	/// <summary>
	/// 放大或者缩小
	/// </summary>
	public override void Doscroll( Vector3 center, float scale )
	{
	}

	/// 获取缩放后的镜头状态
	public void GetScaleParam( Vector2 center, float scale, out Vector3 destpos, out float destangely )
	{
		Plane p = new Plane( Vector3.up, mGourndRect.leftBottom );
		float dist;

		Ray ray = Camera.main.ScreenPointToRay( center );
		destpos = Camera.main.transform.position;
		destangely = Camera.main.transform.rotation.eulerAngles.x;
		if( p.Raycast( ray, out dist ) )
		{
			GetScaleParam( ray.GetPoint( dist ), scale, out destpos, out destangely );
		}
	}

	/// 获取缩放后的镜头状态
	public void GetScaleParam( Vector3 center, float scale, out Vector3 destpos, out float destangely )
	{
		Ray ray = new Ray( center, Camera.main.transform.position - center );

		Vector3 vn = mGourndRect.leftTop;
		vn.y = minCameraY;
		Plane p = new Plane( Vector3.up, vn );
		destpos = Camera.main.transform.position;
		destangely = Camera.main.transform.rotation.eulerAngles.x;
		float dist = 0.0f;
		if( p.Raycast( ray, out dist ) )
		{
			Vector3 vCenter = ray.GetPoint( dist );
			Vector3 vAs = Camera.main.transform.position - vCenter;
			float fLength = vAs.magnitude;
			destpos = vCenter + vAs.normalized * scale * fLength;

			destpos.y = Mathf.Max( minCameraY, Mathf.Min( fixYValue, destpos.y ) );
			float delta = ( destpos.y - minCameraY )/ (vCameraMaxPos.y - minCameraY);
			destangely = Mathf.Lerp( minAngel, maxAngel, Mathf.Sqrt(delta) );
		}
	}

	/// 计算滚动放大
	public void GetScaleParamScroll( Vector3 center, float scale, out Vector3 destpos, out float destangely )
	{
		Vector3 newPos = Camera.main.transform.position - center;
		float newLength = newPos.magnitude * scale;
		newLength = Mathf.Max( newLength, minCameraLength );
		destpos = center + newPos.normalized * newLength;
		destangely = maxAngel;
	}


	/// <summary>
	/// 移动摄像机
	/// </summary>
	public void MoveCamera( Vector3 destpos, float destangle, float time )
	{
		MoveCamera( destpos, new Vector3( destangle, dragBoxAngle, 0.0f ), time, 10.0f );
	}

	/// <summary>
	/// 获取应该处理的摄像机边界
	/// </summary>
	protected Vector3 GetFixPoint( Vector3 pos )
	{
		Vector3 maxPos = CameraMaxPos;
		Vector3 dragMiddle = mGourndRect.center;
		
		if( pos.y > CameraMaxPos.y )
			return CameraMaxPos;
		else
		{
			Vector3 asDir = maxPos - dragMiddle;
			float pos_s = (pos.y - dragMiddle.y)/asDir.y;
			return dragMiddle + Vector3.Lerp( Vector3.zero, asDir, pos_s );
		}
	}

	/// <summary>
	/// 显示调试信息
	/// </summary>
	public override void ShowDebugInfo()
	{
		base.ShowDebugInfo();

#if UNITY_EDITOR
		dragboxRectResize.ShowDebugInfo(Color.white);
		Debug.DrawLine( vCameraMaxHLPOs, mGourndRect.center, Color.yellow );
		Debug.DrawLine( vCameraMaxPos, mGourndRect.center, Color.red );

		Debug.DrawLine(CameraMaxPos, dragboxRectResize.leftTop, Color.red);
		Debug.DrawLine(CameraMaxPos, dragboxRectResize.leftBottom, Color.red);
		Debug.DrawLine(CameraMaxPos, dragboxRectResize.rightTop, Color.red);
		Debug.DrawLine(CameraMaxPos, dragboxRectResize.rightBottm, Color.red);
		Debug.DrawLine( Camera.main.transform.position, mGourndRect.center, Color.green );
#endif
	}


	/// <summary>
	/// 根据偏移移动镜头
	/// </summary>
	public override void MoveDelta( Vector2 delta )
	{
        if (!DragEnable)
            return;
		Vector3 pos = Camera.main.transform.position;
		Vector3 pos_l = WorldToLocal( pos );
		pos_l += new Vector3( delta.x, 0, delta.y );
		Vector3 pos_res = LocalToWorld( pos_l );

		bool isConeOfView = false;
		Vector3 pr = Vector3.zero;
		Vector3 fixPos = GetFixPoint( pos_res );

		if (GetPointOnPlane(Camera.main.transform.position, pos_res, fixPos, coneOfView[0], out pr ))
		{
			isConeOfView = true;
			Camera.main.transform.position = pr;
		}
		
		if (GetPointOnPlane(Camera.main.transform.position, pos_res, fixPos, coneOfView[1], out pr ))
		{
			isConeOfView = true;
			Camera.main.transform.position = pr;
		}
		else if (GetPointOnPlane(Camera.main.transform.position, pos_res, fixPos, coneOfView[2], out pr ))
		{
			isConeOfView = true;
			Camera.main.transform.position = pr;
		}
		else if (GetPointOnPlane(Camera.main.transform.position, pos_res, fixPos, coneOfView[3], out pr ))
		{
			isConeOfView = true;
			Camera.main.transform.position = pr;
		}

		if( !isConeOfView )
			Camera.main.transform.position = pos_res;
		

	}
}
