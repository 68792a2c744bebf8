/*
 * Handles input-driven camera control over a ground area bounded by a BoxCollider on the same
 * GameObject. Nothing happens until Camera.main exists; then InitCamera records the collider's
 * bottom-face corners and the object's yaw. Mouse down, move, up and scroll events from AppGame
 * feed BeginDrag, DoDrag, EndDrag and DoScroll, which keep the drag state and pass scaled deltas
 * or zoom values to virtual hooks that subclasses fill in. Screen points are turned into ground
 * points by raycasting onto a horizontal plane at the height of the ground rectangle. MoveCamera
 * places the camera at once or animates it in a coroutine, then calls DoneCall.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Assets.Scripts.Common;
using Debugger;

public class BaseCameraControl : UBehaviorEx
{
    /// <summary>
    /// Four corners of a quad plus its center. Used both for screen-space corners (z = 0) and for
    /// world-space corners on the ground plane.
    /// </summary>
    public struct RectRotInfo
    {
        public Vector3 leftBottom;
        public Vector3 leftTop;
        public Vector3 rightBottm;
        public Vector3 rightTop;
        public Vector3 center;
        /// <summary>
        /// Sets center to the midpoint of the leftBottom–rightTop diagonal. For example, corners
        /// (0,0,0) and (10,0,6) give (5,0,3). This only matches the true center when the quad is a
        /// parallelogram.
        /// </summary>
        public void RefreshCenter()
        {
            center = (leftBottom + rightTop) /2.0f;
        }
        /// <summary>
        /// Draws the four edges in the Scene view, going around the perimeter without the
        /// diagonals.
        /// </summary>
        public void ShowDebugInfo(Color color)
        {
            Debug.DrawLine(leftBottom, leftTop, color);
            Debug.DrawLine(leftBottom, rightBottm, color);
            Debug.DrawLine(rightTop, rightBottm, color);
            Debug.DrawLine(rightTop, leftTop, color);
        }
    }

    /// <summary>
    /// Screen coordinate of the previous drag event; each DoDrag measures against it and then
    /// replaces it.
    /// </summary>
    protected Vector2 mPreCoord = Vector2.zero;
    protected bool mbBeginDrag = false;
    /// <summary>
    /// The screen corners in pixels, refreshed from FormManager before every ground projection.
    /// </summary>
    protected RectRotInfo mScreenRect;
    /// <summary>
    /// The collider's bottom-face corners in world space, fixed at InitCamera. Its leftBottom.y
    /// sets the height of every ground plane built in this class.
    /// </summary>
    protected RectRotInfo mGourndRect;
    /// <summary>
    /// Where the current view's screen corners land on the ground, recomputed every frame in
    /// ShowDebugInfo.
    /// </summary>
    protected RectRotInfo mGourndBox;
    protected BoxCollider mGroundBoxCollider;
   
    //暂时没用
    protected bool mbInitDragBox = false;
    protected float _maxAngel = 60;
    protected float _minAngle = 60;

    private bool mbCameraReady = false;
    protected float mGroundRotation = 0;
    /// <summary>
    /// Multiplier from pixels to MoveDelta units. At -0.01, a 100-pixel drag to the right becomes
    /// (-1, 0).
    /// </summary>
    protected float moveScale = -0.01f;
    /// <summary>
    /// Distance GetCameraPos backs away from a ground point.
    /// </summary>
    protected float cameraLength = 100.0f;
    /// <summary>
    /// B names the collider's bottom face (local min y) and U names its upper face (max y).
    /// Left/Right picks min or max x, and Bottom/Top picks min or max z. Numbering starts at 1.
    /// </summary>
    public enum EBoxColliderPoint
    {
        EBLeftBottom = 1,
        EBLeftTop,
        EBRightBottom,
        EBRightTop,
        EULeftBottom,
        EULeftTop,
        EURightBottom,
        EURightTop
    }

    public enum EViewPlan
    {
        //平视
        ELeft,
        ERight,
        EUp,
        EDown,
        EMax
    }

    /// <summary>
    /// Builds the local-space min and max corners from center ± size/2, mixes their components for
    /// the requested corner, and transforms the result to world space. A null collider or an
    /// unlisted index yields Vector3.zero.
    /// </summary>
    public static Vector3 GetBoxColliderPoint(BoxCollider collder, EBoxColliderPoint index)
    {
        if (null != collder)
        {
            Vector3 localleftbottom = collder.center- collder.size/ 2.0f;
            Vector3 localrighttop = collder.center+ collder.size/ 2.0f;
            switch (index)
            {
                case EBoxColliderPoint.EBLeftBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(localleftbottom);
                case EBoxColliderPoint.EBLeftTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localleftbottom.x, localleftbottom.y, localrighttop.z));
                case EBoxColliderPoint.EBRightBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localrighttop.x, localleftbottom.y, localleftbottom.z));
                case EBoxColliderPoint.EBRightTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localrighttop.x, localleftbottom.y, localrighttop.z));
                case EBoxColliderPoint.EULeftBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localleftbottom.x, localrighttop.y, localleftbottom.z));
                case EBoxColliderPoint.EULeftTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localleftbottom.x, localrighttop.y, localrighttop.z));
                case EBoxColliderPoint.EURightBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(localrighttop.x, localrighttop.y, localleftbottom.z));
                case EBoxColliderPoint.EURightTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(localrighttop);
                default:
                    return Vector3.zero;
            }
        }
        else
            return Vector3.zero;
    }


    /// <summary>
    /// Returns the point on raya whose projection onto the A→B direction is halfway between the two
    /// origins. Scalar is the cosine of the angle between raya and AB, times 5, so lenA =
    /// (|AB|/2)/cos. For example, with |AB| = 10 at 60°, Scalar is 2.5, dt is 2 and lenA is 10. For
    /// two rays mirrored about the bisecting plane of AB, this is where they cross. rayb is only
    /// used for its origin.
    /// </summary>
    protected Vector3 GetRayIntersection(Ray raya, Ray rayb)
    {
        var VectorAB = rayb.origin- raya.origin;
        var dist = VectorAB.magnitude/ 2;

        var DistP = raya.GetPoint(5);
        var VectorAP = DistP - raya.origin;

        var Scalar = Vector3.Dot(VectorAP, VectorAB.normalized);
        var dt = 5 / Scalar;

        var lenA = dt * dist;
        return raya.GetPoint(lenA);
    }

  

    /// <summary>
    /// Projects each screen position onto the ground plane. Entries whose ray misses the plane stay
    /// at Vector3.zero, so the array always has one element per finger.
    /// </summary>
    protected Vector3[] GetFingersPos(Vector2[] fingers)
    {
        Plane plane = new Plane(Vector3.up, mGourndRect.leftBottom);
        float hitDistance = 0.0f;
        Vector3[] posArray = new Vector3[fingers.Length]; 
        for (int i = 0; i < fingers.Length; i++)
        {
            Ray ray = Camera.main.ScreenPointToRay(fingers[i]);
            if (plane.Raycast(ray, out hitDistance))
            {
                posArray[i] = ray.GetPoint(hitDistance);
            }
            else
            {
                continue;
            }

        }
        return posArray;
    }

    /// <summary>
    /// Ground point under a screen position, or Util.InvalidVector3 when the ray misses the plane
    /// (for example, when it points away from it). Callers must check for that value.
    /// </summary>
    protected Vector3 GetPosByScreenPos(Vector2 pos)
    {
        Plane plane = new Plane(Vector3.up, mGourndRect.leftBottom);
        Ray ray = Camera.main.ScreenPointToRay(pos);
        float hitDistance = 0.0f;
        if (plane.Raycast(ray, out hitDistance))
        {
           return ray.GetPoint(hitDistance);           
        }
        else
        {
           return Util.InvalidVector3;
        }
    }

    /// <summary>
    /// Plane distances are signed, positive on the normal side. point starts as src and keeps that
    /// value in any case that finds no hit.
    /// </summary>
    protected bool GetPointOnPlane(Vector3 src, Vector3 dst, Vector3 fixpoint, Plane plane, out Vector3 point)
    {
        point = src;
        var direct = dst - src;
        var ray = new Ray(src, direct);
        var fHitDist = 0.0f;
        bool result = false;

        float srcDist = plane.GetDistanceToPoint(src);
        float dstDist = plane.GetDistanceToPoint(dst);
        float fEpislon = 0.000001f;

        // src lies on the plane and dst is below it, so src itself is the answer.
        if (Mathf.Abs(srcDist) <= fEpislon && dstDist < fEpislon * -1.0f)
        {
            result = true;
        }
        else if (srcDist < fEpislon * -1.0f)
        {
			direct = fixpoint - src;
			ray = new Ray(src, direct);
			if(plane.Raycast(ray, out fHitDist))
			{
            	point = ray.GetPoint(fHitDist);
            	result = true;
			}
            result = true;
        }
        else if (direct == Vector3.zero)
        {
            result = false;
        }
        else if (srcDist > fEpislon && dstDist < fEpislon * -1.0f)
        {
            if (plane.Raycast(ray, out fHitDist))
            {
                if (fHitDist <= direct.magnitude)
                {
                    point = ray.GetPoint(fHitDist);
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Steps back from the ground point along the camera's current backward axis by cameraLength. A
    /// camera placed there with its current rotation looks straight at groundpos.
    /// </summary>
    protected Vector3 GetCameraPos(Vector3 groundpos)
    {
        Vector3 deddir = Camera.main.transform.rotation * Vector3.back;
        Ray deddirray = new Ray(groundpos, deddir);
        return deddirray.GetPoint(cameraLength);
    }

    protected void RefreshScreenCoord()
    {
        Vector3 screenbl = FormManager.Instance().ScreenBottomLeftPos;
        Vector3 screentr = FormManager.Instance().ScreenTopRightPos;
        mScreenRect.leftBottom = new Vector3(screenbl.x, screenbl.y, 0);
        mScreenRect.leftTop = new Vector3(screenbl.x, screentr.y, 0);
        mScreenRect.rightTop = new Vector3(screentr.x, screentr.y, 0);
        mScreenRect.rightBottm = new Vector3(screentr.x, screenbl.y, 0);
        mScreenRect.RefreshCenter();
    }

    /// <summary>
    /// Projects the four screen corners onto the ground plane and writes them into rect. Any corner
    /// whose ray misses the plane keeps its previous value.
    /// </summary>
    protected void RecalBoxSize(ref RectRotInfo rect)
    {
        RefreshScreenCoord();
        Plane plane = new Plane(Vector3.up, mGourndRect.leftBottom);
        float hitDistance;
        Ray ray = Camera.main.ScreenPointToRay(mScreenRect.leftBottom);
        if (plane.Raycast(ray, out hitDistance)) rect.leftBottom = ray.GetPoint(hitDistance);
        ray = Camera.main.ScreenPointToRay(mScreenRect.leftTop);
        if (plane.Raycast(ray, out hitDistance)) rect.leftTop = ray.GetPoint(hitDistance);
        ray = Camera.main.ScreenPointToRay(mScreenRect.rightTop);
        if (plane.Raycast(ray, out hitDistance)) rect.rightTop = ray.GetPoint(hitDistance);
        ray = Camera.main.ScreenPointToRay(mScreenRect.rightBottm);
        if (plane.Raycast(ray, out hitDistance)) rect.rightBottm = ray.GetPoint(hitDistance);

    }

    /// <summary>
    /// Expresses a world point relative to the camera position, rotated by -mGroundRotation about Y
    /// into the ground's axes. LocalToWorld undoes this exactly, as long as the camera has not
    /// moved in between.
    /// </summary>
    protected Vector3 WorldToLocal(Vector3 point)
    {
        Quaternion q = Quaternion.Euler(0, -1 * mGroundRotation, 0);
        return q * (point - Camera.main.transform.position);
    }

    protected Vector3 LocalToWorld(Vector3 point)
    {
		Quaternion q = Quaternion.Euler (0, mGroundRotation, 0);
		Vector3 v = q * point;
		v += Camera.main.transform.position;
		return  v;
    }

    #region 基本生命周期方程
    /// <summary>
    /// Removes the same four handlers on the same layer that DoEnable added, so each enable/disable
    /// pair leaves no listener behind.
    /// </summary>
    public override void DoDisable()
    {
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseScroll, InputLayerJ2.EThrid, DoScroll);
        }
    }

    // Use this for initialization
    public override void DoEnable()
    { 
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseScroll, InputLayerJ2.EThrid, DoScroll);
        }
    }

    // Update is called once per frame
    public override void DoUpdate()
    {
        // Keeps retrying initialization each frame until Camera.main exists. After that, only the
        // debug drawing runs.
        if (!mbCameraReady && !InitWhenCameraReady())
            return;
        ShowDebugInfo();
    }

    /// <summary>
    /// Called from DoAwake and DoUpdate. mbCameraReady is set on success, so InitCamera runs once.
    /// </summary>
    private bool InitWhenCameraReady()
    {
        if (Camera.main == null)
        {
            mbInitDragBox = false;
            return false;
        }
        mbCameraReady = true;
        Util.SetMainCameraLayerMask();
        InitCamera();
        return true;
    }

    private bool BeginDrag(Vector2 coord)
    {
        mPreCoord = coord;

        // Stops coroutines only on a fresh press. While AsynMoveCamera runs it holds mbBeginDrag
        // true, so a press during the animation does not cancel it.
        if(mbBeginDrag == false)
            StopAllCoroutines();

        mbBeginDrag = true;
        return true;
    }

    private bool EndDrag(Vector2 coord)
    {
        mbBeginDrag = false;
        DoDragEndPlus(coord);
        return true;
    }

    /// <summary>
    /// Ignored unless a press has started a drag. mPreCoord is updated on every move, so each delta
    /// covers only the last step.
    /// </summary>
    private bool DoDrag(Vector2 coord)
    {
        if (null == Camera.main)
            return false;
        if (mbBeginDrag == false)
            return false;

        //做一层model的变化
        Vector2 delta = (coord - mPreCoord) * moveScale;
        mPreCoord = coord;
        MoveDelta(delta);
        return true;
    }

    /// <summary>
    /// The wheel delta argument is not used. Scale and center come from AppGame's previous and
    /// current finger positions. A NaN scale (both finger spreads zero, giving 0/0) skips the zoom.
    /// </summary>
    private bool DoScroll(Vector2 delta)
    {
        if (null != Camera.main)
        {
            float scale = CalScrollScale();
            Vector3 center = CalScrollCenter();
            if (!float.IsNaN(scale))
                Doscroll(center, scale);
        }
        return true;
    }
    #endregion

    #region public方法
    public void SetMoveScale(float scale)
    {
        moveScale = scale;
    }

    /// <summary>
    /// With time &lt;= 0 the camera snaps and DoneCall fires at once; otherwise the coroutine
    /// animates the move and fires DoneCall at the end.
    /// </summary>
    public void MoveCamera(Vector3 destpos, Vector3 destangle, float time, float size = 10)
    {
        if (time <= 0)
        {
            Camera.main.transform.position = destpos;
            Camera.main.transform.rotation = Quaternion.Euler(destangle);
            Camera.main.orthographicSize = size;

            if (null != DoneCall)
                DoneCall();
        }
        else
        {
            StartCoroutine(AsynMoveCamera(destpos, destangle, time, size));
        }
    }

    /// <summary>
    /// Blends position, Euler angles and orthographic size from their starting values by
    /// elapsed/time. Angles are blended per component as plain numbers, so going from 350 to 10
    /// passes through 180. The final assignments land exactly on the targets even when rate
    /// overshot 1 on the last frame. mbBeginDrag is held true during the move.
    /// </summary>
    IEnumerator AsynMoveCamera(Vector3 destpos, Vector3 destangle, float time, float size)
    {
        float delay = 0.0f;
        mbBeginDrag = true;
        Vector3 oldpos = Camera.main.transform.position;
        Vector3 oldangle = Camera.main.transform.rotation.eulerAngles;
        float oldsize = Camera.main.orthographicSize;
        while (delay < time)
        {
            delay += Time.deltaTime;
            float rate = delay / time;
            Camera.main.transform.position = Vector3.Lerp(oldpos, destpos, rate);
            Camera.main.transform.rotation = Quaternion.Euler(Vector3.Lerp(oldangle, destangle, rate));
            Camera.main.orthographicSize = Mathf.Lerp(oldsize, size, rate);
            yield return 1;
        }
        Camera.main.transform.position = destpos;
        Camera.main.transform.rotation = Quaternion.Euler(destangle);
        Camera.main.orthographicSize = size;
        mbBeginDrag = false;

        if (null != DoneCall)
            DoneCall();
    }

    /// <summary>
    /// Reads the collider's bottom-face corners and the GameObject's yaw into mGourndRect and
    /// mGroundRotation. Returns false and logs a warning when no BoxCollider is attached.
    /// </summary>
    protected bool InitDragBoxRect()
    {
        bool bInit = false;
        mGroundBoxCollider = GetComponent<BoxCollider>();
        if (null != mGroundBoxCollider)
        {
            mGourndRect.leftBottom = GetBoxColliderPoint(mGroundBoxCollider, EBoxColliderPoint.EBLeftBottom);
            mGourndRect.leftTop = GetBoxColliderPoint(mGroundBoxCollider, EBoxColliderPoint.EBLeftTop);
            mGourndRect.rightBottm = GetBoxColliderPoint(mGroundBoxCollider, EBoxColliderPoint.EBRightBottom);
            mGourndRect.rightTop = GetBoxColliderPoint(mGroundBoxCollider, EBoxColliderPoint.EBRightTop);
            mGourndRect.RefreshCenter();
            mGroundRotation = transform.rotation.eulerAngles.y;
            bInit = true;
        }
        else
            ssLogger.LogWarning("can't find dragbox ");
        return bInit;
    }

    #endregion
    #region L 虚方法
    public override void DoAwake()
    {
        InitWhenCameraReady();
    }

    //计算缩放中心
    public virtual Vector3 CalScrollCenter()
    {
        // Returns the midpoint of the first two previous finger positions on the ground.
        // preFingers must hold at least two entries.
        Vector3[] startpos = GetFingersPos(AppGame.Instance().preFingers); //上一次位置
        Vector3[] endpos = GetFingersPos(AppGame.Instance().fingers); //当前位置
        Vector3 btwsM = startpos[1] - startpos[0]; //上次的起始方向
        Vector3 s = startpos[0] + btwsM / 2.0f; //当时的起始位置
        return s;
    }

    //计算缩放比例
    public virtual float CalScrollScale()
    {
        // Ratio of the previous finger spread to the current one. A spread shrinking from 4 to 2
        // gives 2, and one growing from 2 to 4 gives 0.5.
        Vector3[] startpos = GetFingersPos(AppGame.Instance().preFingers); //上一次位置
        Vector3[] endpos = GetFingersPos(AppGame.Instance().fingers); //当前位置
        Vector3 btwsM = startpos[1] - startpos[0]; //上次的起始方向
        Vector3 s = endpos[1] - endpos[0];//这次点击的方向
        return btwsM.magnitude / s.magnitude;
    }

    //拖动屏幕
    public virtual void MoveDelta(Vector2 delta)
    {
    }

    //缩放屏幕
    public virtual void Doscroll(Vector3 center, float scale)
    {
    }

    //显示调试信息
    public virtual void ShowDebugInfo()
    {
        // Recomputes the visible ground quad each frame, then draws the collider rectangle in
        // white and the view footprint in green.
        RecalBoxSize(ref mGourndBox);
        mGourndRect.ShowDebugInfo(Color.white);
        mGourndBox.ShowDebugInfo(Color.green);
    }

    public virtual void InitCamera()
    {
        mbInitDragBox = InitDragBoxRect();
    }

    /// <summary>
    /// Called after every mouse-up, with the release coordinate. The base version does nothing.
    /// </summary>
    public virtual void DoDragEndPlus(Vector2 coord)
    {

    }

    #endregion

    #region Event
    public DoneCallBack DoneCall;
    #endregion
}
