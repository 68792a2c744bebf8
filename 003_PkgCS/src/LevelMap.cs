/*
 * Runs the level-selection map scene. It drives a LevelCamera added to the "Main Camera" object
 * and forwards level actions to WorldMapForm. RegisterEvent sets up cameras, measures a reference
 * point, opens the form and registers click and drag handlers, which UnRegisterEvent removes
 * again. In overview mode a click is raycast through a secondary camera, and the hit point,
 * relative to that reference, becomes the zoom target. In zoomed mode, clicks on numbered
 * colliders enter a level and drags pan the camera horizontally. Click and drag input is ignored
 * while the camera is still moving.
 */
using UnityEngine;
using Assets.Scripts.Common;
using System;
//关卡地图
public class LevelMap : BaseLevel
{
    Camera levelCamera;
    LevelCamera mainCamera;

    public LevelMap() : base(0)
    {
    }

    protected override void RegisterEvent()
    {
        // Instance is non-null only between RegisterEvent and UnRegisterEvent.
        mInstance = this;
        GameObject mainCameraGo = GameObject.Find("Main Camera");
        if (mainCameraGo != null)
        {
            mainCamera = mainCameraGo.AddComponent<LevelCamera>();
            mainCamera.transform.localPosition = new Vector3(90f, 43f, -14.2f);
            cameraCenter = mainCamera.transform.position;
        }
        GameObject go = GameObject.Find("LevelCamera");
        if (go != null)
        {
            // The secondary camera is fixed at the zoom base pose with depth -1 and a far clip of
            // 1. It is used for raycasts against the map rather than for rendering scenery.
            go.transform.localPosition = new Vector3(79f, 43f, -14.5f);
            go.transform.localRotation = Quaternion.Euler(new Vector3(25f, -71f, 0f));
            levelCamera = go.GetComponent<Camera>();
            levelCamera.clearFlags = CameraClearFlags.Depth;
            levelCamera.farClipPlane = 1f;
            levelCamera.depth = -1;
            // The world point under the screen centre becomes centerPos, which maps to a zero
            // offset in LevelCameraMove. If the ray misses, centerPos stays at its default of
            // zero.
            Vector2 coord = new Vector2(Screen.width / 2, Screen.height / 2);            
            Ray ray = levelCamera.ScreenPointToRay(coord);
            RaycastHit hit;
            int layer = 1 << LayerMask.NameToLayer("Default");
            if (Physics.Raycast(ray, out hit, 3000, layer))
            {
                centerPos = hit.point;
            }
        }

        //打开界面
        MonoSingleton<FormManager>.Instance().PushForm("WorldMapForm", true);
        
        if (MonoSingleton<AppGame>.Instance() != null)
        {
            // Clicks are handled on the second input layer; press, release and move for dragging
            // are handled on the third.
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, OnClick);
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
        }
    }
    protected override void UnRegisterEvent()
    {
        mInstance = null;
        if (MonoSingleton<AppGame>.Instance() != null)
        {
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, OnClick);
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
        }
    }

    static LevelMap mInstance;
    public static LevelMap Instance
    {
        get { return mInstance; }
    }

    public bool MoveDone
    {
        get { return mainCamera.MoveDone; }
    }

    Vector3 centerPos;
    bool BeginDrag(Vector2 coord)
    {        
        starPos = coord;        
        bMoveing = true;
        return true;
    }

    bool EndDrag(Vector2 coord)
    {
        starPos = (Vector2)(Vector3.zero);
        bMoveing = false; 
        return true;
    }

    Vector2 starPos;
    Vector3 cameraCenter;
    bool bMoveing;
    
    bool DoDrag(Vector2 coord)
    {
        // While the camera animates, drags are refused, so a pan cannot fight a MovePos.
        if (mainCamera.MoveDone == false)
        {
            return false;
        }
        if (mainCamera.ViewAll == false && bMoveing)
        {
            // Movement is scaled by -1/30, so dragging 30 pixels right moves the camera one unit
            // against its right vector. y is zeroed so panning never changes height.
            Vector2 delta = (coord - starPos) / -30f;
            starPos = coord;
            Vector3 v;
            if (Math.Abs(delta.x) > 0f)
            {
                v = mainCamera.transform.right;
                v.y = 0;
                mainCamera.transform.position += v * delta.x;
            } if (Math.Abs(delta.y) > 0f)
            {
                v = mainCamera.transform.forward;
                v.y = 0f;
                mainCamera.transform.position += v * delta.y;           
            }
        }
        return true;
    }

    public bool OnClick(Vector2 clickpos)
    {
        if (mainCamera.MoveDone == false)
        {            
            return false;
        }
        if (null != Camera.main)
        {
            if (mainCamera.ViewAll)
            {
                // In overview mode the click is clamped to the rectangle x 180..900, y 70..540
                // before raycasting, so clicks near the edges still pick a map point.
                if (clickpos.x < 180f) clickpos.x = 180f;
                if (clickpos.x > 900f) clickpos.x = 900f;
                if (clickpos.y < 70f) clickpos.y = 70f;
                if (clickpos.y > 540f) clickpos.y = 540f;
                if (levelCamera != null)
                {
                    Ray ray2 = levelCamera.ScreenPointToRay(clickpos);
                    RaycastHit hit;
                    int layer = 1 << LayerMask.NameToLayer("Default");
                    if (Physics.Raycast(ray2, out hit, 3000, layer))
                    {
                        LevelCameraMove(hit.point);
                    }
                }
            }
            else
            {
                Ray ray2 = Camera.main.ScreenPointToRay(clickpos);
                RaycastHit hit;
                int layer = 1 << LayerMask.NameToLayer("Default");
                if (Physics.Raycast(ray2, out hit, 3000, layer))
                {
                    if (levelCamera == null) return false;
                    ushort levelId = 0;
                    string levelname = hit.collider.gameObject.name;
                    // A collider named "true" takes its level number from its parent object's
                    // name.
                    if (levelname == "true") levelname = hit.collider.transform.parent.name;
                   
                    try
                    {
                        // A name that is not a number, or is too large for ushort, throws; the
                        // exception is swallowed and levelId stays 0, which the check below
                        // rejects.
                        levelId = Convert.ToUInt16(levelname);
                    }
                    catch (System.Exception) {}
                    // Only ids above 100 count as levels.
                    if (levelId > 100)
                    {
                        EnterLevel(levelId, hit.collider.transform.position);   
                    }
                }
            }
        }
        // Every path returns false, including clicks that start a move or enter a level.
        return false;
    }

    
    public void LevelCameraMove(Vector3 vPos, DoneCallBack call = null)
    {
        // Requests made while a move is in progress are dropped, including their callback.
        if (mainCamera.MoveDone)
        {
            Vector3 vPos2 = Vector3.zero;
            // The hit point is converted to an offset from centerPos. A hit exactly at centerPos
            // therefore becomes zero and sends the camera back to the overview.
            if (vPos != Vector3.zero) vPos2 = vPos - centerPos;
            mainCamera.MovePos(vPos2, call);
            if (WorldMapForm.Instance != null) WorldMapForm.Instance.UpdateLevelInfo();
        }
    }

    public void MoveToLevel(ushort id)
    {
        if (WorldMapForm.Instance != null) WorldMapForm.Instance.MoveToLevel(id);
    }

    void EnterLevel(ushort levelId, Vector3 vPos)
    {
        if (WorldMapForm.Instance != null) WorldMapForm.Instance.EnterLevel(levelId, vPos);
    }

    public override void InitFSM()
    {
        InitLevelInfo();
    }

    public override void ClearLevelInfo()
    {
        base.ClearLevelInfo();
    }

    protected override void InitLevelInfo(bool isMyself = true)
    {
        base.InitLevelInfo(isMyself);
    }
}
