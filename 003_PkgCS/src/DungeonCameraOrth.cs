/*
 * Drives the main camera for an orthographic, tilted map view: drag to pan, two-finger pinch to
 * zoom, coasting after a drag ends, a snap-back of the zoom into a preferred range, and scripted
 * moves with a completion callback. DoEnable registers the input handlers and DoDisable removes
 * them. Every pan ends in MoveDelta, which turns a screen delta into a ground-plane shift and then
 * pushes the camera back so its ground footprint stays inside the rectangle taken from this
 * object's BoxCollider. ResetCamera must run first, because it fills the drag rectangle, its yaw
 * and the derived camera poses. The flags draging, disableControl and Scroll are shared between
 * the input handlers and the coroutines.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 俯视镜头控制
/// </summary>
public class DungeonCameraOrth:BaseCameraControl
{
    /// <summary>
    /// Screen position of the last drag event. DoDrag moves it forward after each move, so each
    /// delta is measured from the previous event, not from the press.
    /// </summary>
    private Vector2	    startPos    =	Vector2.zero;
    /// <summary>
    /// True between BeginDrag and EndDrag, and for the whole run of AsynMoveCamera. DoDrag and
    /// EndDrag do nothing while it is false.
    /// </summary>
    private bool	    draging     =	false;
	private bool		onPeach		=	false;
    private BoxCollider boxCollider =   null;
    private Quaternion  qCameraDir  =   new Quaternion();
    private Quaternion qTopCameraDir = new Quaternion();
	private bool        bInit       =   false;

	private bool		m_Scroll	= true;

    private RectRotInfo screenRect;         //屏幕矩形
    private RectRotInfo dragboxRect;        //拖拽范围矩形
    private RectRotInfo dragboxRectResize;  //缩放后拖拽范围矩形
    private RectRotInfo dragboxNow;         //当前视口在拖拽范围的矩形
    private RectRotInfo cameraRect;         //视口在游戏世界的矩形

    public Vector3 vCameraMaxPos = Vector3.zero;  //视口的最大位置,视野边缘平贴拖拽矩形边缘
    /// <summary>
    /// When non-zero, MoveRevise animates toward this position instead of the camera's current one,
    /// and it always animates instead of returning early.
    /// </summary>
    private Vector3 vCameraPos	 = Vector3.zero;
	private Vector3 hitPos		 = Vector3.zero;
	private Vector3 rangePos     = Vector3.zero;
    private Vector3 mCameraDefault;

    /// <summary>
    /// Pinch zoom is clamped to [minOrthSize, maxOrth] = [10, 72]. After the gesture, MoveRevise
    /// pulls the size back into [minOrthScale, maxOrthScale] = [19, 35], or to normalSize over
    /// Scltime seconds.
    /// </summary>
    public static float maxOrth = 72f;
	public static float Scltime = 0.5f;
    public static float maxOrthSize = 45f;
    public static float minOrthSize = 10f;
	public static float maxOrthScale = 35f;
	public static float minOrthScale = 19f;
	public static float normalSize = 31f;
    /// <summary>
    /// Callback of the latest MoveCamera call. Each call replaces it, and WaitCallBack reads it
    /// only when its timer fires.
    /// </summary>
    private DoneCallBack moveCall = null;
	
	/// <summary>
	/// Pitch in degrees used for every computed camera pose (CameraStart, SetCameraTo,
	/// CalCameraPos, RefreshDragboxResize).
	/// </summary>
	private float maxAngel = 60;
	private float minAngel = 60;
	/// <summary>
	/// Height of the collider's upper left corner, stored by ResetCamera.
	/// </summary>
	private float minCameraY = 0;

	/// <summary>
	/// Yaw of this object's transform. The drag rectangle's edges line up with the x/z axes after
	/// rotating by minus this angle, which is what WorldToLocal does.
	/// </summary>
	private float dragBoxAngle = 0;
    /// <summary>
    /// Set by CameraStart so that a later DoStart does not register the input handlers.
    /// </summary>
    private bool disAbleStart = false;
    /// <summary>
    /// Distance placed between a view point and the computed camera position, along the reversed
    /// view direction.
    /// </summary>
    private float cameraDistance = 300;
	/// <summary>
	/// While true, every input handler returns false at once. MoveCamera sets it, and only the end
	/// of AsynMoveCamera clears it.
	/// </summary>
	private bool disableControl = false;
    public Vector3 vCameraDefault
    {
        get { return mCameraDefault; }
        set { mCameraDefault = value; }
    }
	/// <summary>
	/// In this class it is only read by ShowDebugInfo, for its debug lines.
	/// </summary>
	public Vector3 destPosMoving;
    public bool Scroll
    {
        get { return m_Scroll; }
        set { m_Scroll = value; }
    }
	
    /// <summary>
    /// 启动时主要是接受按键事件
    /// </summary>
	public override void DoStart()
    {
        // CameraStart sets disAbleStart, so when it runs first the handlers are not registered
        // here.
        if (disAbleStart == false)
            DoEnable();
	}

    public override void DoDestroy()
    {
        DoDisable();
    }

    /// <summary>
    /// 不接受输入事件
    /// </summary>
    public override void DoDisable()
    {
        if (AppGame.Instance() != null)
        {
            // The layer and callbacks must match the ones DoEnable registers, otherwise the
            // handlers would stay attached.
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseScroll, InputLayerJ2.EThrid, DoScroll);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseScrollEnd, InputLayerJ2.EThrid, DoScrollEnd);
        }
    }

    /// <summary>
    /// 接受输入事件
    /// </summary>
    public override void DoEnable()
    {
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseScroll, InputLayerJ2.EThrid, DoScroll);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseScrollEnd, InputLayerJ2.EThrid, DoScrollEnd);
        }
    }

    /// <summary>
    /// Runs each frame: draws the debug rectangles, recomputes dragboxNow (the screen's current
    /// footprint on the ground), then refreshes the level's UI items.
    /// </summary>
    public override void DoUpdate()
    {
        ShowDebugInfo();

        if (null != Camera.main)
        {
            RecalBoxSize(ref dragboxNow);
        }
        
        LevelMgr.Get().UpdateUIItems();
    }

    /// <summary>
    /// 开始拖拽
    /// </summary>
    /// <param name="coord"></param>
    /// <returns></returns>
    private bool BeginDrag(Vector2 coord)
    {
		if (disableControl == true)
        {
			return false;
        }
			
        startPos = coord;
        // Arms DoDrag and EndDrag. The StopAllCoroutines call after it cancels any coasting or
        // snap-back, so they don't fight the finger. It is not reached while a scripted move has
        // control disabled.
        draging = true;
		
        //停止所有的相关协程
        StopAllCoroutines();
        return true;
    }

    /// <summary>
    /// 结束拖拽
    /// </summary>
    /// <param name="coord"></param>
    private bool EndDrag(Vector2 coord)
    {
		if (disableControl == true)
        {
			return false;
        }
		
        // A release without a matching press, or one that arrives while AsynMoveCamera runs, is
        // ignored.
        if (draging == false)
        {
            return false;
        }
        draging = false;
		
        //回弹处理
		MoveRevise();
		
		//惯性处理
		if (null != AppGame.Instance() && null != MainForm.Instance)
		{
			// Release speed as reported by AppGame. Its y component becomes the ground z axis, in
			// the same screen-delta units that MoveDelta expects.
			Vector2 v2moveSpeed = AppGame.Instance().MoveSpeed;
			
			Vector3 moveSpeed = new Vector3(v2moveSpeed.x,0,v2moveSpeed.y);
			
			// Coasting time grows linearly with speed, at about 0.002 s per unit. A speed of 500
			// gives almost exactly 1 second.
			if (Util.IsValidVector3(moveSpeed) == true)
			{
                //此时有个比较含蓄的效果交估计速度
                float timeTemp = moveSpeed.magnitude * 0.01999998f*0.1f;
				
				StartCoroutine(Inertia(moveSpeed, timeTemp));
			}
		}

		return true;
    }

    /// <summary>
    /// Coasts the camera after release with linear deceleration. The velocity speed·(1 − t/time)
    /// falls to zero at t = time, and each frame's share of it goes through MoveDelta, so the
    /// bounds still apply.
    /// </summary>
    IEnumerator Inertia(Vector3 speed, float time)
    {
        // Written as !(time >= 0) so that a NaN time also ends the coroutine.
        if (!(time >= 0))
            yield break;

        Vector3 cameraOri = Camera.main.transform.position;
        float _time = 0;
        Vector3 endDir = speed.normalized;
        // Deceleration rate. For speed (100,0,0) and time 0.2, k = −500, so at t = 0.1 the
        // velocity is 100 − 500·0.1 = 50.
        float k = -1 * speed.magnitude / time;
        while (_time < time)
        {
            _time += Time.deltaTime;
            _time = Mathf.Min(time, _time);
            // Clamping _time to time above makes the last frame's velocity exactly zero.
            Vector3 disT = (speed) + k * _time * speed.normalized;
            System.Diagnostics.Debug.Assert(Util.IsValidVector3(disT));
            Vector3 dis = disT * Time.deltaTime;
			
			// Stops coasting when MoveDelta rejects the displacement as an invalid vector.
			if (MoveDelta(new Vector2(dis.x, dis.z)) == false)
            {
				yield break;
            }
			
            yield return null;
        }
    }
    /// <summary>
    /// Builds a rotation from Euler angles in degrees (pitch, yaw, roll).
    /// </summary>
    private Quaternion GetRotationByAngle(float anglex, float angley, float anglez)
    {
        Quaternion result = new Quaternion();

        result.eulerAngles = new Vector3(anglex, angley, anglez);

        return result;
    }
    /// <summary>
    /// The size is applied only when switching to orthographic.
    /// </summary>
    public void SetOrthoGraphic(bool bOrtho, float size)
    {
        if (Camera.main != null)
        {
            Camera.main.isOrthoGraphic = bOrtho;
            if (bOrtho)
                Camera.main.orthographicSize = size;
        }
    }

    /// <summary>
    /// Only maxAngel is read by the pose calculations here.
    /// </summary>
    public void SetRotationY(float max, float min)
    {
        maxAngel = max;
        minAngel = min;
    }
    /// <summary>
    /// Intro move: resets the geometry, blocks input, then after WaitStart's 0.5 s delay animates
    /// to the pose that frames vCameraDefault at pitch maxAngel and the box yaw. Control comes back
    /// when AsynMoveCamera finishes.
    /// </summary>
    public void CameraStart(float fTime, DoneCallBack call)
    {
        this.ResetCamera();

        disAbleStart = true;    
		disableControl = true;

        StartCoroutine(WaitStart(CalCameraPos(vCameraDefault), new Vector3(maxAngel, dragBoxAngle, 0), fTime, call));
    }

    /// <summary>
    /// Jumps at once to the pose framing pos at normalSize, with no animation and no bounds clamp.
    /// </summary>
    public void SetCameraTo(Vector3 pos)
    {
        SetCameraParam(CalCameraPos(pos), Quaternion.Euler(maxAngel, dragBoxAngle, 0), normalSize);
    }

    /// <summary>
    /// 重设摄像机参数
    /// </summary>
    public void ResetCamera()
    {
        // The rest of this method must run in this order: dragboxRect and dragBoxAngle feed
        // CalCameraMapCenterPos, and its result feeds RefreshDragboxResize.
        bInit = true;

        boxCollider = this.GetComponent<BoxCollider>();

        // Without a BoxCollider, the drag rectangle, minCameraY and dragBoxAngle keep their
        // previous values.
        if ((null != boxCollider))
        {
            dragboxRect.leftBottom = GetBoxColliderPoint(boxCollider, EBoxColliderPoint.EBLeftBottom);
            dragboxRect.leftTop = GetBoxColliderPoint(boxCollider, EBoxColliderPoint.EBLeftTop);
            dragboxRect.rightBottm = GetBoxColliderPoint(boxCollider, EBoxColliderPoint.EBRightBottom);
            dragboxRect.rightTop = GetBoxColliderPoint(boxCollider, EBoxColliderPoint.EBRightTop);
            dragboxRect.RefreshCenter();

            minCameraY = GetBoxColliderPoint(boxCollider, EBoxColliderPoint.EULeftTop).y;
            dragBoxAngle = cashTransform.rotation.eulerAngles.y;
        }

        Util.SetMainCameraLayerMask();

        // Stores the camera's current rotation.
        qCameraDir = Camera.main.transform.rotation;

        vCameraMaxPos = CalCameraMapCenterPos();

        RefreshDragboxResize();
    }

    /// <summary>
    /// 刷新屏幕四角坐标
    /// </summary>
    private void RefreshScreenCoord()
    {
        // Screen corners come from FormManager. z is set to 0, since only x and y matter to
        // ScreenPointToRay.
        Vector3 bl = FormManager.Instance().ScreenBottomLeftPos;
        Vector3 tr = FormManager.Instance().ScreenTopRightPos;

        screenRect.leftBottom = new Vector3(bl.x, bl.y, 0);
        screenRect.leftTop = new Vector3(bl.x, tr.y, 0);
        screenRect.rightTop = new Vector3(tr.x, tr.y, 0);
        screenRect.rightBottm = new Vector3(tr.x, bl.y, 0);
        screenRect.RefreshCenter();
    }

    /// <summary>
    /// 重新计算屏幕在拖拽矩形中的四角坐标
    /// </summary>
    private void RecalBoxSize(ref RectRotInfo rect)
    {
        // Casts a ray through each screen corner onto the horizontal plane at the drag box's
        // height. If a ray misses (it is parallel to the plane or points away from it), that
        // corner keeps its old value in rect.
        RefreshScreenCoord();

        //过屏幕四角上三角形
        //射线触地求交点
        Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
        float enter = 0.0f;
        Ray ray;

        ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        if (plane.Raycast(ray, out enter))
            rect.leftBottom = ray.GetPoint(enter);

        ray = Camera.main.ScreenPointToRay(screenRect.leftTop);
        if (plane.Raycast(ray, out enter))
            rect.leftTop = ray.GetPoint(enter);

        ray = Camera.main.ScreenPointToRay(screenRect.rightTop);
        if (plane.Raycast(ray, out enter))
            rect.rightTop = ray.GetPoint(enter);

        ray = Camera.main.ScreenPointToRay(screenRect.rightBottm);
        if (plane.Raycast(ray, out enter))
            rect.rightBottm = ray.GetPoint(enter);

        // Recomputes the center from the four corners just set.
        rect.RefreshCenter();
    }
    /// <summary>
    /// 调试信息
    /// </summary>
    private void ShowDebugInfo()
    {
        //拖拽矩形
        dragboxRect.ShowDebugInfo(Color.white);

        //实时的屏幕矩形
        dragboxNow.ShowDebugInfo(Color.blue);

        //摄像机在规划视野的矩形
        cameraRect.ShowDebugInfo(Color.red);

        //视口中心
        Debug.DrawLine(Camera.main.transform.localPosition, destPosMoving, Color.red);

        //中心
        Debug.DrawLine(CalCarPos(destPosMoving), destPosMoving, Color.yellow);
    }

    /// <summary>
    /// 移动矩形修正
    /// </summary>
    private void MoveRevise()
    {
        // Snap-back run after a drag or pinch ends.
        if (Camera.main == null)
            return;
		
        float orthSize = Camera.main.orthographicSize;
		
		// Nothing to do when the size is already within [19, 35] and no explicit target is set.
		if (orthSize<=maxOrthScale && orthSize>= minOrthScale && vCameraPos == Vector3.zero)
			return;
		
        Vector3 rot = Camera.main.transform.localRotation.eulerAngles;

        Vector3 pos = Camera.main.transform.localPosition;
        if (vCameraPos != Vector3.zero)
            pos = vCameraPos;

        // Scroll is true when the last pinch step was zooming in. In that case a size of 35 or
        // more eases to normalSize (31) over 0.5 s. Otherwise the size is clamped into range in
        // 0.15 s: for example, 50 after zooming out becomes 35, and 12 becomes 19.
        if (Scroll && orthSize >= maxOrthScale)
        {
            StartCoroutine(AsynMoveCamera(pos, rot, normalSize, Scltime));
        }
        else
        {
            if (orthSize < minOrthScale)
                orthSize = minOrthScale;

            if (orthSize > maxOrthScale)
                orthSize = maxOrthScale;

            StartCoroutine(AsynMoveCamera(pos, rot, orthSize, 0.15f));
        }


    }
    /// <summary>
    /// 重新计算拖拽矩形在视野缩放下的矩形
    /// </summary>
    public void RefreshDragboxResize()
    {
        // Saves the pose, because the camera is borrowed temporarily to measure a hypothetical
        // view.
        Vector3 posOld = Camera.main.transform.position;
        Vector3 rotOld = Camera.main.transform.rotation.eulerAngles;
        float sizeOld = Camera.main.orthographicSize;

        // Poses the camera at the default framing with the largest preferred size and records that
        // footprint on the ground in dragboxRectResize. GetFingersPos uses only its height.
        Camera.main.transform.position = vCameraMaxPos;
        Camera.main.transform.rotation = Quaternion.Euler(new Vector3(maxAngel, dragBoxAngle, 0));
        Camera.main.orthographicSize = maxOrthScale;
        RecalBoxSize(ref dragboxRectResize);

        // Puts back the original position, rotation and size.
        Camera.main.transform.position = posOld;
        Camera.main.transform.rotation = Quaternion.Euler(rotOld);
        Camera.main.orthographicSize = sizeOld;
    }
    /// <summary>
    /// 计算摄像机最大值时的坐标
    /// </summary>
    /// <returns></returns>
    public Vector3 CalCameraMapCenterPos()
    {
        // Camera position that centers the view on the drag rectangle's center.
        return CalCameraPos(dragboxRect.center);
    }
    /// <summary>
    /// 计算最大摄像机的位置
    /// </summary>
    /// <returns></returns>
    private Vector3 CalCameraPos(Vector3 viewpoint)
    {
        // Returns a position cameraDistance back from viewpoint, opposite the view direction at
        // pitch maxAngel and the box yaw. A camera there with that rotation looks straight at
        // viewpoint. The main camera's rotation and position are restored before returning.
        RefreshScreenCoord();

        //射线触地求交点
        Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
        Quaternion q = Camera.main.transform.rotation;
        Vector3 v = Camera.main.transform.position;

        // Also keeps this top-down rotation in qTopCameraDir.
        qTopCameraDir = Camera.main.transform.rotation = GetRotationByAngle(maxAngel, dragBoxAngle, 0);

        // For an orthographic camera every screen ray has the camera's forward direction. Only the
        // direction is used: the origin is replaced by viewpoint and the direction is reversed.
        Ray ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        ray.origin = viewpoint;
        ray.direction *= -1;

        //离摄像机远的点
        Vector3 result = ray.GetPoint(cameraDistance);

        Camera.main.transform.rotation = q;
        Camera.main.transform.position = v;

        return result;
    }

    /// <summary>
    /// Same construction as CalCameraPos, but with the camera's current rotation and without
    /// touching the camera. Used for a debug line.
    /// </summary>
    public Vector3 CalCarPos(Vector3 viewpoint)
    {
        Ray ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        ray.origin = viewpoint;
        ray.direction *= -1;
        //离摄像机远的点
        return ray.GetPoint(cameraDistance);
    }

    /// <summary>
    /// Estimates the orthographic size at which the screen footprint would fill dragbox. It returns
    /// 0 if any corner ray misses the ground plane.
    /// </summary>
    float CalOrthSize(RectRotInfo dragbox)
    {
        RectRotInfo rectResize;
        rectResize = new RectRotInfo();

        float ret = 0;

        //过屏幕四角上三角形
        //射线触地求交点
        Plane plane = new Plane(Vector3.up, dragbox.leftBottom);
        float enter = 0.0f;
        Ray ray;

        ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        if (plane.Raycast(ray, out enter))
            rectResize.leftBottom = ray.GetPoint(enter);
        else
            goto exit_out;

        ray = Camera.main.ScreenPointToRay(screenRect.leftTop);
        if (plane.Raycast(ray, out enter))
            rectResize.leftTop = ray.GetPoint(enter);
        else
            goto exit_out;

        ray = Camera.main.ScreenPointToRay(screenRect.rightBottm);
        if (plane.Raycast(ray, out enter))
            rectResize.rightBottm = ray.GetPoint(enter);
        else
            goto exit_out;

        ray = Camera.main.ScreenPointToRay(screenRect.rightTop);
        if (plane.Raycast(ray, out enter))
            rectResize.rightTop = ray.GetPoint(enter);
        else
            goto exit_out;

        // Edge lengths of the footprint and of the box. Both are measured from the upper left
        // corner: one goes down to the lower left, the other goes across to the upper right.
        float leftHeightOld = (rectResize.leftBottom - rectResize.leftTop).magnitude;
        float rightHeightOld = (rectResize.rightTop - rectResize.leftTop).magnitude;
        float leftHeightLimit = (dragbox.leftBottom - dragbox.leftTop).magnitude;
        float rightHeightLimit = (dragbox.rightTop - dragbox.leftTop).magnitude;

        // The larger ratio wins. Box edges of 100 and 200 against footprint edges of 50 and 80
        // give ratios 2 and 2.5, so the result is the current size × 2.5.
        float scale = Mathf.Max((leftHeightLimit/leftHeightOld),(rightHeightLimit/rightHeightOld));

        ret = scale * Camera.main.orthographicSize;

        exit_out:
        return ret;
    }

    /// <summary>
    /// Returns the point on raya whose projection onto the line between the two origins lies
    /// halfway between them. This is the intersection when both rays make the same angle with that
    /// line.
    /// </summary>
    private Vector3 GetRayIntersection(Ray raya, Ray rayb)
    {
        Vector3 oab = rayb.origin - raya.origin;

        float j = oab.magnitude / 2;

        Vector3 T = raya.GetPoint(5);

        Vector3 OT = T - raya.origin;

        // Projects a 5-unit step along raya onto the direction between the origins. Origins 10
        // apart with raya at 45° give ax ≈ 3.54, and with j = 5 the distance is ≈ 7.07.
        float ax = Vector3.Dot(OT, oab.normalized);

        float distance = (5 / ax) * j;

        return raya.GetPoint(distance);

    }
    /// <summary>
    /// 处理缩放
    /// </summary>
    /// <param name="delta"></param>
    private bool DoScrollEnd(Vector2 delta)
    {
		if (disableControl == true)
        {
			return false;
        }
        // Snaps the zoom and bounds once the pinch gesture ends.
        MoveRevise();

		return true;
    }

    /// <summary>
    /// 处理缩放
    /// </summary>
    /// <param name="delta"></param>
    private bool DoScroll(Vector2 delta)
    {
		if (disableControl == true)
        {
			return false;
        }
		
        // The city form can veto camera movement, for example while something else on screen owns
        // the touch.
        if (CityForm.Instance != null && CityForm.Instance.CanMove == false)
            return false;

        if (null != Camera.main)
        {
            // Both finger pairs are projected onto the ground with the camera as it is before the
            // size changes. fingerCoreOld is the ground midpoint of the old pair.
            Vector3[] fingerOld = GetFingersPos(AppGame.Instance().preFingers);
            Vector3[] fingerNew = GetFingersPos(AppGame.Instance().fingers);
			
            Vector3 fingerCoreOld = (fingerOld[1] - fingerOld[0]);
            fingerCoreOld = fingerOld[0] + fingerCoreOld / 2;
            Vector3 vecOld = fingerOld[1] - fingerOld[0];
            Vector3 vecNew = fingerNew[1] - fingerNew[0];
            // Old spread over new spread: fingers moving apart from 100 to 200 give 0.5, which
            // halves the size (zoom in). Equal spreads leave the size unchanged.
            float scale = vecOld.magnitude / vecNew.magnitude;

            float nextSize = Camera.main.orthographicSize * scale;

            nextSize = Mathf.Max(minOrthSize, Mathf.Min(maxOrth, nextSize));

            // Records the direction of this step for MoveRevise and AsynMoveCamera: true when the
            // size is shrinking.
            if (Camera.main.orthographicSize > nextSize)
                Scroll = true;
            else
                Scroll = false;

            Camera.main.orthographicSize = nextSize;
			
            //射线触地求交点
            Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
            float enter = 0.0f;

            Vector3 cmrPoint = Vector3.zero;
            // After resizing, the new finger midpoint lands at a different ground point. Shifting
            // the camera by the difference keeps the old pinch center under the fingers.
            Ray ray1 = Camera.main.ScreenPointToRay((Vector3)((AppGame.Instance().fingers[1] + AppGame.Instance().fingers[0]) / 2));
            if (plane.Raycast(ray1, out enter))
            {
                cmrPoint = ray1.GetPoint(enter);
                Camera.main.transform.position = fingerCoreOld - cmrPoint + Camera.main.transform.position;
            }
			
			// A zero delta applies only the bounds clamp from MoveDelta.
			MoveDelta(new Vector3(0, 0));
        }

		return true;
    }

    /// <summary>
    /// 获取指定屏幕位置在用户屏幕也就是游戏世界的坐标
    /// </summary>
    /// <param name="fingersPos"></param>
    /// <returns></returns>
    private Vector3[] GetFingersPos(Vector2[] fingers)
    {
        //射线触地求交点
        Plane plane = new Plane(Vector3.up, dragboxRectResize.leftBottom);
        float enter = 0.0f;
        // Entries whose ray misses the plane stay Vector3.zero.
        Vector3[] ret = new Vector3[fingers.Length];
        for (int i = 0; i < fingers.Length; i++)
        {
            Ray ray = Camera.main.ScreenPointToRay(fingers[i]);
            if (plane.Raycast(ray, out enter))
            {
                ret[i] = ray.GetPoint(enter);
            }
        }
        return ret;
    }

    /// <summary>
    /// 摄像机转移
    /// </summary>
    /// <param name="destpos"></param>
    /// <param name="destangle"></param>
    /// <param name="time"></param>
    /// <param name="call"></param>
    public void MoveCamera(Vector3 destpos, Vector3 destangle, float time, DoneCallBack call)
    {
        // Uses normalSize as the target size.
        this.MoveCamera(destpos, destangle, normalSize, time, call);
    }
    /// <summary>
    /// 指定视野大小的摄像机转移
    /// </summary>
    /// <param name="destpos"></param>
    /// <param name="destangle"></param>
	/// <param name="destsize"></param>
    /// <param name="time"></param>
    /// <param name="call"></param>
    public void MoveCamera(Vector3 destpos, Vector3 destangle, float destsize, float time, DoneCallBack call)
    {
        //停止所有的相关协程
        StopAllCoroutines();

        // Stops any earlier move and its pending callback first, so only the newest callback can
        // fire.
        moveCall = call;

        disableControl = true;
        StartCoroutine(AsynMoveCamera(destpos, destangle, destsize, time));

        // For targets under 2 units away, the callback fires after 0.01 s, even though the
        // animation still takes the full time.
        float distance = Vector3.Distance(Camera.main.transform.position, destpos);
        if (distance < 2.0f)
            time = 0;
        //延时执行回调
        StartCoroutine(WaitCallBack(time));
    }

    /// <summary>
    /// Same as the five-argument overload, but keeps the camera's current rotation as the target.
    /// </summary>
    public void MoveCamera(Vector3 destpos, float size, float time, DoneCallBack call = null)
    {
        //停止所有的相关协程
        StopAllCoroutines();

        moveCall = call;

        disableControl = true;
        StartCoroutine(AsynMoveCamera(destpos, Camera.main.transform.localRotation.eulerAngles, size, time));

        float distance = Vector3.Distance(Camera.main.transform.position, destpos);
        if (distance < 2.0f)
            time = 0;
        //延时执行回调
        StartCoroutine(WaitCallBack(time));
    }

    /// <summary>
    /// 延时执行回调
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator WaitCallBack(float time)
    {
        // The extra 0.01 s places the callback just after the move's own duration.
        yield return new WaitForSeconds(time + 0.01f);

        if (moveCall != null)
            moveCall();
    }

    /// <summary>
    /// 延时开启
    /// </summary>
    /// <param name="vPos"></param>
    /// <param name="vRot"></param>
    /// <param name="fTime"></param>
    /// <param name="call"></param>
    /// <returns></returns>
    IEnumerator WaitStart(Vector3 vPos, Vector3 vRot, float fTime, DoneCallBack call)
    {
        // Fixed half-second pause before the intro move starts.
        yield return new WaitForSeconds(0.5f);
        MoveCamera(vPos, vRot, fTime, call);
        yield return new WaitForSeconds(fTime);
    }

    /// <summary>
    /// 异步的移动视口
    /// </summary>
    /// <param name="destpos"></param>
    /// <param name="destangle"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator AsynMoveCamera(Vector3 destpos, Vector3 destangle, float destorthscale, float time)
    {
        //时间累计
        float curtime = 0;

		
		draging = true;//禁止回滚		
		
        //起始位置终点位置
        //【坐标骗子】由于摄像机在拖拽状态下需要在规划视野范围下移动
        //再次约束摄像机角度为倾斜角度
        Vector3 beginpos = Camera.main.transform.position;
        // Util.GetNearAngle gives the target angle used for interpolation, while the final frame
        // sets destangle exactly.
        Vector3 beginangle = Camera.main.transform.rotation.eulerAngles;
        Vector3 endangle = Util.GetNearAngle(beginangle, destangle);

        //视野大小
        float beginsize = Camera.main.orthographicSize;

        // Linear interpolation of position, angles and size. Unity's Lerp clamps t to [0,1], so
        // overshooting curtime on the last frame is harmless. With time 0 the loop is skipped and
        // the pose is set at once.
        while (curtime < time)
        {
            //累加
            curtime += Time.deltaTime;

            //比列
            float scale = curtime / time;
			
			
            //从起点往终点移动
            SetCameraParam(Vector3.Lerp(beginpos, destpos, scale),
                Quaternion.Euler(Vector3.Lerp(beginangle, endangle, scale)),
                Mathf.Lerp(beginsize, destorthscale, scale));
			
			// The bounds are re-applied after each step unless the last pinch was zooming in.
			if (Scroll == false)
				MoveDelta(new Vector3(0, 0));

            //handback
            yield return 0;
        }

        SetCameraParam(destpos, Quaternion.Euler(destangle), destorthscale);
			
		if (Scroll == false)
			MoveDelta(new Vector3(0, 0));
			
		draging = false;
				
		// Ends the block set by MoveCamera. A MoveRevise snap-back also passes through here.
		disableControl = false;
    }

    /// <summary>
    /// 设置摄像机参数
    /// </summary>
    /// <param name="positon"></param>
    /// <param name="rotation"></param>
    /// <param name="size"></param>
    public void SetCameraParam(Vector3 positon, Quaternion rotation, float size)
    {
        // Sets the camera as given, with no bounds clamp.
        Camera.main.transform.position = positon;
        Camera.main.transform.rotation = rotation;
        Camera.main.orthographicSize = size;
    }
    /// <summary>
    /// 获取镜头焦点
    /// </summary>
    /// <returns></returns>
    private Vector3 GetFocusPoint()
    {
        // Ground point under the screen center, or Vector3.zero when the ray misses the plane.
        Vector3 ret = Vector3.zero;
        if (null != Camera.main)
        {
            Vector2 mousepos = new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2);
            Ray ray = Camera.main.ScreenPointToRay(mousepos);

            Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
            float enter = 0.0f;
            if (plane.Raycast(ray, out enter))
                ret = ray.GetPoint(enter);
        }
        return ret;
    }

    /// <summary>
    /// 拖拽平移
    /// </summary>
    /// <param name="coord"></param>
    private bool DoDrag(Vector2 coord)
    {
		if (disableControl == true)
        {
			return false;
        }
		
        if (null == Camera.main)
        {
            return false;
        }
		
        // Moves only between a press and its release.
        if (draging == false)
        {
            return false;
        }
		
        //变化量
        Vector2 delta = coord - startPos;

        //位置变化
        MoveDelta(delta);

        // Moves the reference forward so the next event yields only its own increment.
        startPos = coord;
		
		return true;
    }

    /// <summary>
    /// 将世界坐标变换为局部坐标
    /// </summary>
    /// <returns></returns>
    private Vector3 WorldToLocal(Vector3 point)
    {
        // Offset from the camera, rotated by minus the box yaw, so the drag rectangle's edges line
        // up with the local x and z axes. LocalToWorld is its inverse.
        Quaternion qyaw = GetRotationByAngle(0, -1 * dragBoxAngle, 0);
        Vector3 v = qyaw * (point - Camera.main.transform.position);

        return v;
    }

    /// <summary>
    /// 将局部坐标变换为世界坐标
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    private Vector3 LocalToWorld(Vector3 point)
    {
        Quaternion qyaw = GetRotationByAngle(0, dragBoxAngle, 0);

        Vector3 v = qyaw * (point);

        v += Camera.main.transform.position;

        return v;
    }

    /// <summary>
    /// 将视野尺度朝向转变为竖直朝上尺度
    /// </summary>
    /// <param name="point"></param>
    /// <returns></returns>
    private Vector3 LocalToView(Vector3 point)
    {
        // Like LocalToWorld without the translation, which is what directions and displacements
        // need.
        Quaternion qyaw = GetRotationByAngle(0, dragBoxAngle, 0);

        Vector3 v = qyaw * (point);

        return v;
    }

    /// <summary>
    /// World units per screen pixel, measured along the drag box's bottom edge. An edge of 100
    /// units spanning 500 pixels gives 0.2.
    /// </summary>
    private float GetWorldToScreenScale()
    {
        Vector3 vv3 = Camera.main.WorldToScreenPoint(dragboxRect.leftBottom);
        Vector3 zz3 = Camera.main.WorldToScreenPoint(dragboxRect.rightBottm);

        return (dragboxRect.leftBottom - dragboxRect.rightBottm).magnitude/(vv3-zz3).magnitude;
    }

    /// <summary>
    /// 平移位移
    /// </summary>
    /// <param name="delta"></param>
    private bool MoveDelta(Vector2 delta)
    {
		// Returns false only when the computed displacement is invalid, and then the camera is not
		// moved.
		bool ret = true;
        //focus point
        float enter = 0.0f;
        Vector3 groundPos = Camera.main.transform.position;

        Vector3 range = Vector3.zero;
        Vector3 MoveRange = Vector3.zero;

        Plane focusPanepoint = new Plane(Vector3.up, dragboxRect.leftBottom);
        Ray focusPointray = Camera.main.ScreenPointToRay(screenRect.center);

        if (focusPanepoint.Raycast(focusPointray, out enter))
            range = groundPos - focusPointray.GetPoint(enter);

        // Converts the pixel delta into world units at the current zoom.
        float worldToScreen = GetWorldToScreenScale();

        Vector3 dis = new Vector3(delta.x, 0, delta.y);

        // Screen y maps to ground z, and the result is rotated into the box's frame. It is negated
        // so the ground follows the finger: dragging right moves the camera left.
        dis = LocalToView(dis) * (-1);

        Vector3 disNew = worldToScreen * (new Vector3(dis.x, 0, dis.z));
        
		// A non-finite displacement, for example from a zero-length edge on screen, is rejected
		// before anything moves.
		if (Util.IsValidVector3(disNew) == false)
			return false;
		
		Camera.main.transform.position += disNew;	

        //////////new camera in drag box coord and bound limit //////////
        RectRotInfo screenRectNowInBox = new RectRotInfo();

        // Only the lower left and upper right screen corners are projected, after the move. Both
        // use the screenRect from the last RefreshScreenCoord.
        Ray ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        if (focusPanepoint.Raycast(ray, out enter))
            screenRectNowInBox.leftBottom = ray.GetPoint(enter);

        ray = Camera.main.ScreenPointToRay(screenRect.rightTop);
        if (focusPanepoint.Raycast(ray, out enter))
            screenRectNowInBox.rightTop = ray.GetPoint(enter);

        // Both the footprint and the box are expressed in the box-aligned frame, so each edge test
        // becomes a comparison on a single axis.
        Vector3 cameraLBToLoc = WorldToLocal(screenRectNowInBox.leftBottom);
        Vector3 dragboxLBToLoc = WorldToLocal(dragboxRect.leftBottom);
        Vector3 cameraRtToLoc = WorldToLocal(screenRectNowInBox.rightTop);
        Vector3 dragboxRtToLoc = WorldToLocal(dragboxRect.rightTop);

        //init bound limit 
        Vector3 newdis = Vector3.zero;

        // Pushes the footprint back inside the box: a lower left x of −5 against a box edge at 0
        // gives +5. When the footprint is larger than the box on an axis, the upper right checks
        // that follow override the lower left ones.
        if (cameraLBToLoc.x < dragboxLBToLoc.x)
        {
            newdis.x = dragboxLBToLoc.x - cameraLBToLoc.x;
        }
        if (cameraLBToLoc.z < dragboxLBToLoc.z)
        {
            newdis.z = dragboxLBToLoc.z - cameraLBToLoc.z;
        }
        if (cameraRtToLoc.x > dragboxRtToLoc.x)
        {
            newdis.x = dragboxRtToLoc.x - cameraRtToLoc.x;
        }
        if (cameraRtToLoc.z > dragboxRtToLoc.z)
        {
            newdis.z = dragboxRtToLoc.z - cameraRtToLoc.z;
        }
        // Rotates the correction back into world axes. It is applied only in the horizontal plane.
        newdis = LocalToView(newdis);

        Camera.main.transform.position = new Vector3(newdis.x, 0, newdis.z) + Camera.main.transform.position;

        //刷新节点
        LevelMgr.Get().UpdateUIItems();
		
		return ret;
    }
}
