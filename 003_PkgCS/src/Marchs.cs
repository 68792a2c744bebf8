/*
 * Moves one troop march from a source grid cell to a destination cell and draws it two ways: as a
 * textured line, and as a row of soldier sprites under a clickable UI root. Init must run first.
 * It resolves both cells to world positions, places the march at NowTime along the path, sets up
 * the line and works out the screen heading. CreateMarchs then builds the UI root and one sprite
 * per army mesh and fixes the speed. DoUpdate does nothing until both have run; after that, each
 * frame it advances the position, follows it in UI space and tears everything down through Clear
 * on arrival.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

public class Marchs : UBehaviorEx
{
    public GridCoord coordSrc;
    public GridCoord coordDest;
    /// <summary>
    /// Cloned once per soldier sprite; its parent also becomes the parent of the march root.
    /// </summary>
    public Transform _marchSprTemplate; //行军士兵旗子


    public float StartTime;
    public float EndTime;
    public float NowTime;

    GridMapControl _gridmapControl;
    FRI_CellItem _srccell;
	public UnityEngine.Vector3 srcPos = Vector3.zero;
    FRI_CellItem _destcell;
    public UnityEngine.Vector3 destPos = Vector3.zero;
    Vector3 _nowPos = Vector3.zero;
    public GridMapControl gridmapControl
    {
        get { return _gridmapControl; }
        set { _gridmapControl = value; }
    }
	public Vector3 nowPos
	{
		get{return _nowPos;}
	}


	private bool isReach =false;

    /// <summary>
    /// Half-steps per 180 degrees: with 16, one step is 11.25 degrees and one direction index
    /// covers 22.5 degrees.
    /// </summary>
    public static float dirTo2DNum = 16f;
    List<Marchspr> marchSprs = new List<Marchspr>(); //行军士兵列表

    /// <summary>
    /// Example: name "inf" at 30 degrees gives "inf_2_".
    /// </summary>
    public static string GetKey(string resname,float angle)
    {
        return resname + "_"+ GetDir2D(angle) + "_";
    }

    /// <summary>
    /// Folds the angle into -180..180, counts 11.25-degree steps, then pairs them, so left and
    /// right mirror onto indexes 0 to 8. Example: 30 gives round(2.67)=3, then (3+1)/2=2; 350
    /// becomes -10, giving -1 and then 1.
    /// </summary>
    public static int GetDir2D(float angle)
    {
        float a = (angle > 180f ? (angle - 360f) : angle);
        int r = Mathf.RoundToInt(a / (180f/dirTo2DNum));
        r = (Mathf.Abs(r) + 1) / 2;
        return r;
    }

    /// <summary>
    /// Inverse of GetDir2D for the right-hand side, e.g. index 2 gives 45 degrees.
    /// </summary>
    public static float GetDirAngel(int dir)
    {
        return dir*360f/ dirTo2DNum;
    }

    private bool bInit = false;
    Transform uiMarchRoot = null; //marchroot

    private int offSet = 0;
    /// <summary>
    /// Turns the mesh-size units summed in CreateMarchs into world distance behind the head.
    /// </summary>
    float offsetScale = 0.015f; //偏移步长

    float speed = 0f;
    private BoxCollider boxCollider = null;
    public ResPrefabObj resMarchLine;

	GameObject  _marchLine =null;
	private LineRenderer _lir;
	private UVAnimation _uvAnimation;
	/// <summary>
	/// Actual movement target, copied from destPos in CreateMarchs and zero before that.
	/// </summary>
	Vector3 destPosAdd = Vector3.zero;
	
	float _angle = 0f;

	private bool headReach = false;

    public ulong uid;


    public Color LineColor;

    /// <summary>
    /// A cell's gridData position takes precedence; the cell's own position is used only when
    /// gridData is null.
    /// </summary>
    private Vector3 GetPostion(FRI_CellItem cell)
    {
        if (null == cell.gridData)
            return cell.GetCellPosition();
        else
            return cell.gridData.GetPosition();
    }

    public override void DoStart() {}
    public override void DoUpdate() {
        if (!bInit || null == uiMarchRoot)
            return;
        Move(Time.deltaTime);
        
        Vector3 newp = Util.WorldToUIWorld(_nowPos);

        if (isReach)
            Clear();
        else
        {
            // Hides the whole march while its UI-space position is outside the -3..3 by -2..2 box,
            // but keeps moving it.
            if (newp.x < -3 || newp.x > 3 || newp.y < -2 || newp.y > 2)
                uiMarchRoot.gameObject.SetActive(false);
            else
                uiMarchRoot.gameObject.SetActive(true);

            uiMarchRoot.position = newp;
            // Example: orthographic size 10 gives scale 0.5, so sprites shrink as the camera zooms
            // out.
            uiMarchRoot.localScale = Vector3.one * 5 / Camera.main.orthographicSize;//子弹光点缩放
            UpdateMarchSprs();
        }
    }

    /// <summary>
    /// A sprite is shown only while its point on the path, the head distance minus its offset, lies
    /// between source and destination. This hides rear soldiers at the start and keeps none past
    /// the end.
    /// </summary>
    public void UpdateMarchSprs()
    {
        Vector3 dir = destPos - srcPos;
        float maxLen = dir.magnitude;
        float nowDist = (_nowPos - srcPos).magnitude;
        int n = marchSprs.Count;
        Marchspr spr;
        for (; n > 0; n-- )
        {
            spr = marchSprs[n - 1];
            if (nowDist - spr.offSet < 0 || nowDist-spr.offSet > maxLen)
                spr.gameObject.SetActive(false);
            else
                spr.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Full teardown on arrival: besides what Reset does, it also unregisters the march from the
    /// map data and releases the line resource.
    /// </summary>
    public void Clear()
    {
        for(var i = marchSprs.Count; i > 0; i--)
        {
            GameObject.Destroy(marchSprs[i-1].gameObject);
            marchSprs.RemoveAt(i-1);
        }
        marchSprs.Clear();
        if(null != SLGMapLevel.slgMapData)
        {
            SLGMapLevel.slgMapData.RemoveMarch(this);
        }
        SingletonObj<ResManager>.Get().DestroyRes(resMarchLine, false);
        resMarchLine = null;
        if (null != uiMarchRoot)
            Destroy(uiMarchRoot.gameObject);
        uiMarchRoot = null;
    }

    /// <summary>
    /// Advances the head by speed times the elapsed time toward destPosAdd and returns false when
    /// there is no direction or the speed is zero. Example: speed 2 and 0.5 seconds move it 1 unit.
    /// </summary>
    public bool Move(float timedelta) //timedelta 单位为秒
    {
        Vector3 dir = (destPosAdd - srcPos);
        Vector3 dir_normal = dir.normalized * speed;
        bool moved = false;
        if (dir_normal.magnitude > 0)
        {
            dir_normal *= timedelta;
            Vector3 dest2 = _nowPos + dir_normal;
            // A non-negative dot product means the step reached or passed the target, so the
            // position snaps to it instead of overshooting.
            if (Vector3.Dot(dest2-destPosAdd, dir) >= 0)
            {
                dest2 = destPosAdd;
                isReach = true;
                ssLogger.LogError(" march is reach");
				TroopsInfo info = SLGMapLevel.slgMapData.GetTroopInfo(this.uid);
				if(null != info)
					SLGMapLevel.Instance.gridMap.ShowReachEffect(info);

                if(SLGMapForm.Instance!=null)
                {
                    // If the troop info panel is attached to this march's root, it is reset before
                    // the root goes away.
                    if (SLGMapForm.Instance.troopinfo.parent == uiMarchRoot.transform)
                        SLGMapForm.Instance.ResetTroopInfo(true);
                }
            }
            _nowPos = dest2;
            moved = true;
        }
        return moved;
    }

    public override void DoAwake() {}
    public override void DoDestroy() {}

    /// <summary>
    /// Destroys the sprites and the UI root only, leaving the line and the map registration in
    /// place.
    /// </summary>
    public void Reset()
    {
        for (var i = marchSprs.Count; i > 0; i--)
        {
            if (null != marchSprs[i-1])
                Destroy(marchSprs[i - 1].gameObject);
            marchSprs.RemoveAt(i - 1);
        }
        marchSprs.Clear();
        if (null != uiMarchRoot)
        {
            if (SLGMapForm.Instance != null)
            {
                if (SLGMapForm.Instance.troopinfo.parent == uiMarchRoot.transform)
                    SLGMapForm.Instance.ResetTroopInfo(true);
            }
            Destroy(uiMarchRoot.gameObject);
        }
        uiMarchRoot = null;
    }

    /// <summary>
    /// Returns whether the line could be set; bInit is set even when it could not.
    /// </summary>
    public bool Init()
    {
        bool ret = false;
        _lir = this.gameObject.GetComponent<LineRenderer>();
        _uvAnimation = this.gameObject.GetComponent<UVAnimation>();
        _srccell = _gridmapControl.GetCellItem(coordSrc);
        _destcell = _gridmapControl.GetCellItem(coordDest);

        srcPos = GetPostion(_srccell);
        destPos = GetPostion(_destcell);
        _nowPos = CalPostion(NowTime);
        ret = InitLineRender();
        CaleAngle();

        bInit = true;

        return ret;
    }

    /// <summary>
    /// Must follow Init, since it reads the position, destination and angle computed there.
    /// </summary>
    public void CreateMarchs(List<ArmyMeshInfo> infos)
    {
        GameObject go = new GameObject("march_" + uid);
        uiMarchRoot = go.transform;
        uiMarchRoot.parent = _marchSprTemplate.parent;
        uiMarchRoot.localScale = Vector3.one;
        uiMarchRoot.transform.localRotation = Quaternion.Euler(0, 0, _angle);

        uiMarchRoot.position = Util.WorldToUIWorld(_nowPos);

        boxCollider = Util.Add<BoxCollider>(uiMarchRoot.gameObject);
        UIEventListener.Get(uiMarchRoot.gameObject).onClick = sprits_sprClick;
        Util.ChangeLayer(uiMarchRoot.gameObject, LayerMask.NameToLayer("UILayer"));
        int i = 0;
        float step = 0f;

        offSet = 0; 
        int lastsize = 0;
        int currsize = 0;
        int defaultsize = 16;

        int tempofs=0;
        foreach (var c in infos)
        {
            i++;
            currsize = c.MeshSize * defaultsize;
        
            if(lastsize>0)
            {
                // Gaps are half the previous size plus half the current one. Example: sizes 1 and
                // 2 become 16 and 32, giving a second offset of 24, or 0.36 world units.
                tempofs =( lastsize + currsize)/ 2;
                step += tempofs;
                offSet += tempofs;
            }

            CreateMarchSpr(c.MeshName, c.MeshNum, offSet* offsetScale, c.MeshSize * defaultsize);
            lastsize = c.MeshSize * defaultsize;
        }

        destPosAdd = destPos;
        boxCollider.size = new Vector3(128, 128, 0.5f);


        // Chosen so the whole path takes EndTime seconds, matching the seconds passed to Move.
        speed = (srcPos - destPosAdd).magnitude / EndTime;

        if (SLGMapForm.Instance != null)
            SLGMapForm.Instance.OnMarchSprCreate(uiMarchRoot, uid);
    }

    /// <summary>
    /// Linear interpolation by time/EndTime, not clamped. Example: length 10, EndTime 20 and time 5
    /// give 2.5 units from the source.
    /// </summary>
    public Vector3 CalPostion(float time)
    {
        Vector3 dir = destPos - srcPos;
        float ms = (dir.magnitude) * time / EndTime;
        return srcPos + dir.normalized * ms;
    }

    public Marchspr CreateMarchSpr(string meshname, int count, float offset, int meshsize)
    {
        GameObject goSpr = GameObject.Instantiate(_marchSprTemplate.gameObject) as GameObject;
        CityInfo mycity = SLGMapLevel.slgMapData.MyCity;

        Marchspr spr = Util.Add<Marchspr>(goSpr);
        goSpr.transform.parent = uiMarchRoot;
        goSpr.transform.localScale = Vector3.one;

        // Placed behind the head, on the side away from the destination, and lifted half a unit
        // before conversion to UI space.
        Vector3 newp = Util.WorldToUIWorld(nowPos + (nowPos - destPos).normalized*offset + Vector3.up*0.5f);
        goSpr.transform.position = newp;

        goSpr.transform.localRotation = Quaternion.identity;
        goSpr.SetActive(true);
        spr.meshSize = meshsize;
        spr.offSet = offset;
        spr.Show(_angle, meshname, count);
        spr.troopId = uid;
        spr.name = meshname +"_"+uid;
        marchSprs.Add(spr);
        return spr;
    }
    
    public bool InitLineRender()
    {
        bool lineSet = false;

        if (_srccell != null && null != _destcell)
        {
            UnityEngine.Vector3 srcPoint = GetPostion(_srccell);
            UnityEngine.Vector3 destPoint = GetPostion(_destcell);
			_lir.SetPosition(0, srcPoint + Vector3.up * 0.2f);
			_lir.SetPosition(1, destPoint + Vector3.up * 0.2f);
            _lir.SetColors(LineColor, LineColor);
            _lir.SetWidth(0.35f, 0.35f);

            // Tiles the texture three times per world unit so the pattern keeps its density on any
            // length.
            _lir.material.mainTextureScale = new Vector2((srcPoint - destPoint).magnitude*3f,1);


            float dist = (srcPoint - destPoint).magnitude;

            // Scrolls the texture faster on longer lines so the flow stays tied to march time;
            // negative values flow toward the destination end.
            _uvAnimation.speedU = -5f*dist/ EndTime ;
            lineSet = true;
        }
        return lineSet;
    }

    /// <summary>
    /// Measured in viewport space from straight up. The cross product's z is -v2.x, so headings to
    /// the right become negative angles, ready for use as a Z rotation.
    /// </summary>
    void CaleAngle()
    {
        Vector3 v = Camera.main.WorldToViewportPoint(destPos);
        Vector3 v2 = v- Camera.main.WorldToViewportPoint(_nowPos);
        v2.z = 0f;
		float angle = Vector3.Angle(Vector3.up, v2);
		if (Vector3.Cross(Vector3.up, v2).z < 0)
			angle *= -1;

        _angle = angle;
    }

    /// <summary>
    /// Forwards clicks on the march root's collider, with the march uid, to the map form when it
    /// exists.
    /// </summary>
    private void sprits_sprClick(GameObject button)
    {
        if (SLGMapForm.Instance == null)
            return;
        SLGMapForm.Instance.OnMarchSprClick(button.transform,uid);
    }

}
