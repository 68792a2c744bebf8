/*
 * Drives an orthographic dungeon camera at a fixed angle. Drag panning, automatic movement and
 * release inertia all go through MoveDelta. MoveDelta projects screen points onto the ground
 * plane, shifts the camera by their difference, then pulls the view centre back inside the ground
 * rectangle. Pinch zoom scales orthographicSize within a springy band and eases back to the limits
 * with a coroutine. After each move, LevelMgr refreshes the UI items and MoveCallback receives the
 * camera's XZ displacement.
 */
using Assets.Scripts.Common;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 2012/4/17 游戏摄像机控制系统重构
/// 对应组件：MainCompoment
/// </summary>
public class DungeonCameraOrthGrid : BaseCameraControl
{
    /// <summary>
    /// World-space direction applied every frame by DoUpdate. Only x and z are used, and a zero
    /// vector means no automatic movement.
    /// </summary>
    private Vector3 _autoMovedir;

    public Vector3 autoMoveDir
    {
        get
        {
            return _autoMovedir;
        }
        set
        {
            _autoMovedir = value;
        }
    }

    public Action<Vector2> MoveCallback;
    private float maxOrthScale = 6f;
    private float minOrthScale = 4f;
    private float defaultScale = 5f;
    /// <summary>
    /// A pinch may overshoot the zoom limits by this margin, giving sizes from 3.8 to 6.2, before
    /// Doscroll eases the size back to 4 or 6.
    /// </summary>
    private float _spring = 0.2f;

    #region 惯性

    /// <summary>
    /// When false, DoDragEndPlus starts no inertia glide after a drag ends.
    /// </summary>
    public bool inertiaEnable = true;

    #endregion

    #region event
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
        // The movement is in screen units for MoveDelta. A direction of (1,0,0) at 60 fps gives 1
        // × 1/60 × 300 = 5 units per frame.
        Vector2 delta = new Vector2(autoMoveDir.x, autoMoveDir.z) * Time.deltaTime * 300f;
        if (delta.sqrMagnitude > 0)
            MoveDelta(delta);
        SingletonObj<LevelMgr>.Get().UpdateUIItems();
    }

    public override void ShowDebugInfo()
    {
        base.ShowDebugInfo();
    }

    #endregion
    public override void InitCamera()
    {
        base.InitCamera();
        // The orthographic setup runs only when the base class has set mbInitDragBox. Setting both
        // angle limits to 30 pins the pitch at 30 degrees, with yaw at -45.
        if (mbInitDragBox)
        {
            // 正交摄像机参数初始化
            Camera.main.orthographic = true;
            Camera.main.orthographicSize = this.defaultScale;
            _maxAngel = 30f;
            _minAngle = 30f;
            mGroundRotation = -45f;
            Camera.main.transform.rotation = Quaternion.Euler(this._minAngle, mGroundRotation, 0);
            SetMoveScale(1);
        }   
    }

    public void MoveCamera(Vector3 destpos, float scale, float time)
    {
        // Turns the ground target into a camera position through GetCameraPos and keeps the
        // current rotation. It then hands off to the MoveCamera overload that takes position,
        // rotation, time and scale.
        var cameraDespos = GetCameraPos(destpos);
        var cameraRot = Camera.main.transform.rotation.eulerAngles;
        this.MoveCamera(cameraDespos, cameraRot, time, scale);
    }
    public void MoveCamera(Vector3 destpos, float time)
    {
        // Keeps the current zoom level.
        var scale = Camera.main.orthographicSize;
        MoveCamera(destpos, scale, time);
    }
    /// <summary>
    /// 异步摄像机镜头缩放
    /// </summary>
    IEnumerator AsynCameraScale(float destorthscale, float time)
    {
        // mbBeginDrag stays true for the whole ease so other code can see a scale tween is running;
        // StopAllCoroutines in Doscroll can end it before it is cleared.
        mbBeginDrag = true;
        float deltatime = 0;
        var horthscale = Camera.main.orthographicSize;
        // deltatime can pass time on the last frame, but Mathf.Lerp clamps t to 1, so the size
        // ends exactly on destorthscale. With time 0.5 at 60 fps, the ease takes about 30 frames.
        while (deltatime < time)
        {
            deltatime += Time.deltaTime;
            var t = deltatime / time;
            Camera.main.orthographicSize = Mathf.Lerp(horthscale, destorthscale, t);
            yield return null;
        }
        mbBeginDrag = false;
    }


    //------------------------------------------------------------
    #region 手势控制

    public override void MoveDelta(Vector2 delta)
    {
        float dist = 0;
        var oldPos = Camera.main.transform.position;
        var fwd = Camera.main.transform.rotation * Vector3.forward;
        Vector3 pos = Vector3.zero;
        /// 1.计算世界平面
        var plane = new Plane(Vector3.up, this.mGourndRect.leftBottom);
        /// 2.计算平面坐标
        Ray ray;
        Vector3 v1 = Vector3.zero;
        Vector3 v2 = Vector3.zero;
        // Finds the ground points under the previous touch coordinate and under that coordinate
        // plus delta. Moving the camera by v1 - v2 keeps the same ground point under the finger.
        // If either ray misses the plane, no pan happens.
        ray = Camera.main.ScreenPointToRay(mPreCoord);
        if (plane.Raycast(ray, out dist))
        {
            v1 = ray.GetPoint(dist);
            ray = Camera.main.ScreenPointToRay(mPreCoord + delta);
            if (plane.Raycast(ray, out dist))
            {
                v2 = ray.GetPoint(dist);
                /// 3.反向移动摄像机
                Camera.main.transform.position = v1 - v2 + Camera.main.transform.position;
            }
        }

        //避免离开地图  

        var ray1 = Camera.main.ScreenPointToRay(mScreenRect.center);
        var pos1 = Vector3.zero;
        if (plane.Raycast(ray1, out dist))
        {
            pos1 = ray1.GetPoint(dist);
            var planes = new Plane[4];
            var maxlens = new float[4];
            mGourndRect.RefreshCenter();
            // Each edge plane is built from the rectangle's corners and paired with a
            // centre-to-corner distance. That distance caps how far from the centre a hit may
            // count.
            planes[0] = new Plane((mGourndRect.rightBottm - mGourndRect.rightTop).normalized, mGourndRect.rightTop);
            planes[1] = new Plane((mGourndRect.rightTop - mGourndRect.rightBottm).normalized, mGourndRect.rightBottm);
            planes[2] = new Plane((mGourndRect.rightTop - mGourndRect.leftTop).normalized, mGourndRect.leftTop);
            planes[3] = new Plane((mGourndRect.leftTop - mGourndRect.rightTop).normalized, mGourndRect.rightTop);
            maxlens[0] = (mGourndRect.rightTop - mGourndRect.center).magnitude;
            maxlens[1] = (mGourndRect.rightBottm - mGourndRect.center).magnitude;
            maxlens[2] = (mGourndRect.rightTop - mGourndRect.center).magnitude;
            maxlens[3] = (mGourndRect.rightBottm - mGourndRect.center).magnitude;
            Vector3 intersect = Vector3.zero;
            int i = 0;
            while (i < 4 && !GetPointOnPlane(mGourndRect.center, pos1, planes[i], maxlens[i], out intersect)) i++;
            if (i < 4)
            {
                Camera.main.transform.position = GetCameraPos(intersect);
            }
        }
        SingletonObj<LevelMgr>.Get().UpdateUIItems();
        // The displacement includes any correction made by the bounds clamp.
        if (null != MoveCallback)
            MoveCallback(new Vector2(Camera.main.transform.position.x - oldPos.x, Camera.main.transform.position.z - oldPos.z));
    }

    public override void Doscroll(Vector3 center, float scale)
    {
        // Example: size 5 with scale 1.3 gives 6.5, which is clamped to 6.2 here, and the
        // coroutine below then eases it to 6 over 0.5 s.
        float newscale = Camera.main.orthographicSize * scale;
        newscale = Mathf.Max((minOrthScale - _spring), Mathf.Min((maxOrthScale + _spring), newscale));
        Camera.main.orthographicSize = newscale;
        //绝对屏幕坐标
        var fingersPos = GetFingersPos(MonoSingleton<AppGame>.Instance().fingers);
        Vector3 mid = (fingersPos[1] + fingersPos[0]) / 2;
        // Shifts the camera by the gap between center and the midpoint of the two fingers.
        // MoveDelta with a zero delta then only reruns the bounds clamp.
        Camera.main.transform.position = (center - mid) + Camera.main.transform.position;
        MoveDelta(new Vector2(0, 0));
        if (newscale < minOrthScale)
        {
            // StopAllCoroutines stops every coroutine on this component, including a running
            // inertia glide or an earlier scale ease.
            base.StopAllCoroutines();
            StartCoroutine(AsynCameraScale(minOrthScale, .5f));
        }
        if (newscale > maxOrthScale)
        {
            base.StopAllCoroutines();
            StartCoroutine(AsynCameraScale(maxOrthScale, .5f));
        }
    }

    /// <summary>
    /// 惯性
    /// </summary>
    public override void DoDragEndPlus(Vector2 coord)
    {
        if (null != MonoSingleton<AppGame>.Instance() && inertiaEnable)
        {
            Vector2 moveSpeed = MonoSingleton<AppGame>.Instance().MoveSpeed;
            Vector3 speed = new Vector3(moveSpeed.x, 0, moveSpeed.y);
            // The glide starts only when Util.IsValidVector3 accepts the release speed.
            if (Util.IsValidVector3(speed))
            {
                // The glide time grows with release speed. A speed of magnitude 500 gives 500 ×
                // 0.01999998 × 0.1 ≈ 1 second.
                var time = speed.magnitude * 0.01999998f * 0.1f;
                StartCoroutine(Inertia(speed, time));
            }
        }
    }
    /// <summary>
    /// 拖拽松手惯性
    /// </summary>
    /// <param name="speed">拖拽松手时手指的速度</param>
    /// <param name="time">惯性运动的时间</param>
    IEnumerator Inertia(Vector3 speed, float time)
    {
        // A negative time ends the glide at once, and a time of 0 skips the loop.
        if (time < 0)
            yield break;
        var pos = Camera.main.transform.position;
        float deltatime = 0;
        Vector3 direction = speed.normalized;
        // The deceleration takes the speed linearly to zero at time. With speed 500 and time 1, a
        // is -500, so at 0.5 s the speed is 250.
        float a = -1f * speed.magnitude / time;
        while (deltatime < time)
        {
            deltatime += Time.deltaTime;
            // Clamping deltatime makes the last step use exactly zero speed. Each step's XZ
            // movement is passed to MoveDelta as a screen delta.
            deltatime = Mathf.Min(time, deltatime);
            var spd = speed + a * deltatime * speed.normalized;
            var delta = spd * Time.deltaTime;
            MoveDelta(new Vector2(delta.x, delta.z));
            yield return null;
        }
    }
    #endregion
    /// <summary>
    /// 屏幕中间在平面的坐标点
    /// </summary>
    /// <returns></returns>
    public Vector3 GetCenterPoint()
    {
        // Returns the ground point under the middle of the screen rectangle.
        return GetPosByScreenPos(mScreenRect.center);
    }

    /// <summary>
    /// Reports where the ray from src toward dst crosses plane, counting the hit only when it is
    /// nearer than both dst and max. For example, with dst 10 away and max 8, a hit at 7 returns
    /// that point and a hit at 9 returns false.
    /// </summary>
    bool GetPointOnPlane(Vector3 src, Vector3 dst, Plane plane, float max, out Vector3 point)
    {
        var delta = dst - src;
        var ray = new Ray(src, delta);
        var dist = 0f;
        bool intersects = false;
        point = Vector3.zero;
        if (plane.Raycast(ray, out dist))
        {
            if (dist < delta.magnitude && dist < max)
            {
                point = ray.GetPoint(dist);
                intersects = true;
            }
        }
        return intersects;
    }
}
