/*
 * Builds and owns a width×height grid of FRI_CellItem objects around a rotated, scaled map centre,
 * and converts between world, screen and grid coordinates through a local-to-world matrix and a
 * half-size offset. Cells record which SLGGOInfo occupies them: Build and UpdateGridData write
 * owners, while CanBuild and the Find methods read them to test footprints or to search for the
 * nearest free spot, resource or monster. While building is true, mouse moves drag a footprint of
 * cells. MoveBuildCall turns each drag into a screen point, then a world point, then a clamped
 * cell, and SetBuildPos swaps the highlighted cells and reports whether the spot is free.
 * InitGridMap must run first, since it creates the cell dictionary and the highlight list and
 * registers the input handlers that CleanUpGridMap removes.
 */
using GameRes;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// 格子地图管理
/// 管理格子的物理格子
/// </summary>
public class GridMapControl : UFrameInterface<GridMap>
{
    /// <summary>
    /// Every cell, keyed by MakeKey(x, y). Each InitGridMap fills it with exactly width*height
    /// entries, so a missing key means the coordinate lies outside the map.
    /// </summary>
    private Dictionary<long, FRI_CellItem> _cellsMap = null;
    private int _width;
    private int _height;
    private Vector3 _mapCenter;	//地图中心位置
    private Vector3 _cellSize;	//单元格大小
    private Quaternion _rotation;	//地图旋转值
	private Matrix4x4 _localToWorld;
	private Matrix4x4 _worldToLocal;
	private Vector3 _scale;	//地图缩放值
    private string _name;	//地图名字

    private SLGMapLevel _slgMaplevel;

    /// <summary>
    /// Half the map size, rounded down. It is added when local positions become grid indices, so
    /// index 0 is the map's edge rather than its centre. For a width of 5 it is 2, which places
    /// columns 0..4 at local x of -2..2 cells.
    /// </summary>
    GridCoord _coordOffset; //grid 坐标系相对模型的偏移坐标

    private MeshToUIInfo _testBuildInfo = new MeshToUIInfo(); // test 用来存储mesh转2d 的信息
    bool _building = false; // 是否建筑ing
    /// <summary>
    /// Time.time of the last drag that MoveBuild handled; DoAutoMove only scrolls the camera within
    /// 0.3 seconds of it.
    /// </summary>
    private float lastMoveBuild = 0f;
    public bool enableTutorial = false;


	#region 外部属性
    public string name
    {
        get { return _name; }
    }
    public int width
    {
        get { return _width; }
    }
    public int height
    {
        get { return _height; }
    }
    public Quaternion rotation
    {
        get { return _rotation; }
    }
    public Vector3 mapCenter
    {
        get { return _mapCenter; }
    }
	public Matrix4x4 localToWorld
	{
		get { return _localToWorld; }
	}
	public Matrix4x4 worldToLocal
	{
		get { return _worldToLocal; }
	}
    public Vector3 scale
    {
        get { return _scale; }
    }
    public SLGMapLevel slgMaplevel
	{
		get { return _slgMaplevel; }
		set { _slgMaplevel = value; }
	}

    /// <summary>
    /// Cells currently highlighted as the moving building's footprint. Every SetBuildPos replaces
    /// them, and turning building off empties the list.
    /// </summary>
    List<GridCoord> _grids; // 整个grids
    public List<GridCoord> grids
    {
        get { return _grids; }
    }

    GridCoord _selectGrid; // 移动城建时对应的最接近的grid
    public GridCoord selectGrid
    {
        get { return _selectGrid; }
    }

    public MeshToUIInfo testBuildInfo
    {
        get { return _testBuildInfo; }
    }

    public bool building
    {
        get { return _building; }
        // Turning building off hides the highlight and empties _grids. This needs InitGridMap to
        // have created the list first.
        set
        {
            _building = value;
            if (!value)
            {
                VisitorGrids(ref _grids, item =>
                    {
                        item.showGrid = false;
                    });
                _grids.Clear();
            }
        }
    }
    #endregion

    public void InitGridMap(string inname, Vector3 center, Quaternion inrot,Vector3 inscale, int inwidth, int inheight, Vector3 incellsize)
	{
		//记录相关参数
		_cellSize = incellsize;
        _name = inname;
        _width = inwidth;
        _height = inheight;
        _mapCenter = center;
        _rotation = inrot;
        _scale = inscale;
		// The combined matrix translates by the centre first and then rotates and scales. A local
		// point p therefore maps to rotation*scale*(p + center), so the centre itself is rotated
		// and scaled too.
		_localToWorld = Matrix4x4.TRS( _mapCenter, Quaternion.identity, Vector3.one );
		_localToWorld = Matrix4x4.TRS( Vector3.zero, rotation, scale ) * _localToWorld;
		_worldToLocal = _localToWorld.inverse;

		RegisterEvent();

        // The dictionary is reused and cleared, so reinitialising drops all earlier cells and
        // their occupants.
        if (null == _cellsMap)
            _cellsMap = new Dictionary<long, FRI_CellItem>();

        _cellsMap.Clear();

        _coordOffset = new GridCoord((int)System.Math.Floor(width / 2.0f), (int)System.Math.Floor(height / 2.0f));

        for (int i = 0; i < width; ++i)
        {
            for (int j = 0; j < height; ++j)
            {
                // Cell positions are local. With width 4 the offset is 2, so columns 0..3 lie at
                // -2, -1, 0 and 1 cell widths from the centre, and y stays 0.
                Vector3 cellPos = new Vector3((i - _coordOffset.x) * _cellSize.x, 0, (j - _coordOffset.y) * _cellSize.z);
                FRI_CellItem backItem = new FRI_CellItem(this, cellPos, _cellSize, i, j);
				_cellsMap.Add( MakeKey( i, j ), backItem);
			}
		}
		
		// Needs the filled _cellsMap, because each decoration is attached to the cell found from
		// its world position. Decorations outside the map are skipped.
		GenDecoDatas();

        // Created last, so the building setter and SetBuildPos start with an empty highlight list
        // once the map is ready.
        _grids = new List<GridCoord>();
    }

    public void GenDecoDatas()
    {
        GameObject decoRoot = GameObject.Find("decoroot");
        if (null != decoRoot)
        {
            Transform tsDecoRoot = decoRoot.transform;
            for(int i = 0; i < tsDecoRoot.childCount; ++i)
            {
                Transform tsSinDeco = tsDecoRoot.GetChild(i);
                
                //deco
                GridCoord coord = WorldToGrid(tsSinDeco.position);
                FRI_CellItem item = GetCellItem(coord);
                
                if (null == item)
                    continue;
                
                item.PushDeco(tsSinDeco);
            }
        }
    }
    
    public void CleanUpGridMap()
    {
        // Removes the three handlers that RegisterEvent added; the cells stay in place.
        UnRegisterEvent();
    }

    void RegisterEvent()
    {
        if(null != AppGame.Instance())
        {
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, ProcessClick);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, MoveBuild);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, ProcessMouseUp);
        }
    }

    void UnRegisterEvent()
    {
        if(null != AppGame.Instance())
        {
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, ProcessClick);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, MoveBuild);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, ProcessMouseUp);
        }
    }

    public long MakeKey(int x, int y)
    {
        // Packs y into the high 32 bits and x into the low ones, so x 3, y 2 becomes 2*2^32 + 3 =
        // 8589934595. For non-negative values, GetX and GetY split the key back into x and y.
        return Convert.ToInt64(y) << 32 | Convert.ToInt64(x);
    }

    public int GetX(long key)
    {
        return (int)(key & 0xFFFFFFFF);
    }

    public int GetY(long key)
    {
        return (int)(key >> 32);
    }
	
	public bool ProcessClick(Vector2 clickpos)
	{
		//teach 2 openedge关闭 p1teach
		if(PlayerGameInfo.Instance().CurrentTutorialId != 0 && PlayerGameInfo.Instance().CurrentTutorialId != 1000) return false;

		// Returns true only when the screen point hits the ground and rounds to an existing cell,
		// which is then handed to the map form.
		GridCoord coord = ScreenToGrid(clickpos);
		if(null != coord)
		{
			FRI_CellItem item = GetCellItem(coord);
			if(null != item)
			{
                slgMaplevel.slgMapForm.OnGridClick(item);
				return true;
			}
		}
        return false;
	}

    public bool ProcessMouseUp(Vector2 clickpos)
    {
        // Any mouse release stops the edge scrolling that DoAutoMove starts, and this handler
        // always returns false.
        slgMaplevel.dungeonCamera.autoMoveDir = Vector3.zero;

        return false;
    }

    public bool MoveBuild(Vector2 coord)
    {
        if (building)
        {
            // Stamps the drag time that DoAutoMove checks, then moves the footprint by the frame's
            // mouse delta.
            lastMoveBuild = Time.time;

            MoveBuildCall(AppGame.Instance().MoveDelta);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Rounds a world position to its nearest cell. It then shifts one column left if the point
    /// lies left of that cell's position, and one row up if it lies above it, so a point just
    /// up-left of cell (3,3) yields (2,4). The offsets are compared on world x and z, and the
    /// coordinate is clamped both before and after the shift.
    /// </summary>
    protected GridCoord FindNearCityCenterCell(Vector3 postion)
    {
        GridCoord coord = WorldToGrid(postion);

        coord = ReviceCoord(coord);
        FRI_CellItem item = GetCellItem(coord);
        
        if (null != item)
        {
            Vector3 cellPos = postion - item.GetCellPosition();
            
            if (cellPos.x < 0)
            {
                coord.x -= 1;
            }
            
            if(cellPos.z > 0)
            {
                coord.y += 1;
            }
            
            coord = ReviceCoord(coord);
        }
        
        return coord;
    }

    public GridCoord ReviceCoord(GridCoord coord)
    {
        GridCoord outCoord = new GridCoord(coord.x, coord.y);
        
        // Clamps each axis to 0..width and 0..height inclusive, returning a new object and leaving
        // the argument unchanged.
        outCoord.x = Math.Min(Math.Max(0, coord.x), width);
        outCoord.y = Math.Min(Math.Max(0, coord.y), height);
        
        return outCoord;
    }

    public void MoveBuildCall(Vector2 delta)
    {
        if (building)
        {
            // Projects the drag marker's current world position to screen space through the UI
            // camera and adds the mouse delta. The result goes through SetBuildPos(Vector2), which
            // converts it to a world point and calls SetBuildPos(Vector3).
            Vector3 newcenter = UICamera.mainCamera.WorldToScreenPoint(slgMaplevel.slgMapForm.movecity.transform.position) + new Vector3(delta.x, delta.y, 0);

            SetBuildPos(new Vector2(newcenter.x, newcenter.y));
        }
    }

    public void SetBuildPos(Vector2 newcenter)
    {
        if (building)
        {
            Vector3 wpos;
            
            // A screen point that misses the ground only logs, and the previous highlight stays in
            // place.
            if(SLGMapLevel.Instance.ScreenToWorld(newcenter, out wpos))
            {
                SetBuildPos(wpos);
            }
            else
                ssLogger.Log("out of screen");
        }
    }

    public void SetBuildPos(Vector3 newcenter)
    {
        if (building)
        {
            GridCoord coord = FindNearCityCenterCell(newcenter);

            bool canBuild = false;

            if (null != coord)
            {
                // The old footprint is hidden before _grids is replaced; otherwise its cells would
                // stay highlighted.
                VisitorGrids(ref _grids, item =>
                    {
                        item.showGrid = false;
                    });

                // GetNearGrids clamps coord in place, so _selectGrid holds the clamped anchor that
                // matches the highlighted cells.
                _grids = GetNearGrids(ref coord);

                _selectGrid = coord;

                VisitorGrids(ref _grids, item =>
                    {
                        item.showGrid = true;
                    });

                // canBuild is false if any footprint cell is off the map or owned. Here it only
                // goes to the UI update, and no cell data changes.
                canBuild = CanBuild(_grids);
                
                if(null != UICamera.mainCamera)
                    slgMaplevel.slgMapForm.UpdateMoveCityUIPos(Util.WorldToUIWorld(newcenter), canBuild);
            }
            else
                ssLogger.Log("out of screen");
        }
    }

    /// <summary>
    /// Places the footprint directly at a grid coordinate without checking building. When the
    /// anchor cell exists and the UI camera is present, it hands the cell to the map form, ends the
    /// tutorial and triggers the move-city click.
    /// </summary>
    public void SetBuildPos(GridCoord coord, bool tutorial = false)
    {
        bool canBuild = false;
        if (null != coord)
        {
            enableTutorial = tutorial;
            VisitorGrids(ref _grids, item =>
                {
                    item.showGrid = false;
                });
            
            _grids = GetNearGrids(ref coord);
            _selectGrid = coord;

            VisitorGrids(ref _grids, item =>
                {
                    item.showGrid = true;
                });
            
            canBuild = CanBuild(_grids);

            FRI_CellItem cellItem = GetCellItem(coord);
            if (null != UICamera.mainCamera && null != cellItem)
            {
                slgMaplevel.slgMapForm.SetNowCell(cellItem);

                LuaFramework.LuaManager.Instance().EndTutorial();
                slgMaplevel.slgMapForm.MovecityClick(null);
            }
        }
    }

    /// <summary>
    /// Clamps a screen point into the rectangle between the screen's bottom-left and top-right
    /// corners held by FormManager.
    /// </summary>
    private Vector2 ReviseCoord(Vector2 coord)
    {
        Vector2 outCoord = coord;
        Vector3 bottomLeftPos = FormManager.Instance().ScreenBottomLeftPos;
        Vector3 topRightPos = FormManager.Instance().ScreenTopRightPos;

        outCoord.x = Mathf.Clamp(coord.x, bottomLeftPos.x, topRightPos.x);
        outCoord.y = Mathf.Clamp(coord.y, bottomLeftPos.y, topRightPos.y);

        return outCoord;
    }

    public bool DoAutoMove(Vector2 coord)
    {
        // Edge scrolling only runs within 0.3 seconds of the last drag; otherwise the camera's
        // auto-move is stopped.
        if (lastMoveBuild + 0.3f > Time.time )
        {
            Vector3 bottomLeftPos = FormManager.Instance().ScreenBottomLeftPos;
            Vector3 topRightPos = FormManager.Instance().ScreenTopRightPos;

            slgMaplevel.dungeonCamera.autoMoveDir = Vector3.zero;
            float dirX = 0;
            float dirZ = 0;
            // Each margin is a tenth of the top-right coordinate. With corners (0,0) and
            // (1920,1080), x below 192 gives dirX 1 and x above 1728 gives -1. Likewise, y below
            // 108 gives dirZ 1 and y above 972 gives -1.
            if (coord.x < bottomLeftPos.x + topRightPos.x / 10f)
            {
                dirX = 1;
            }
            else
                if (coord.x > topRightPos.x * 0.9f)
                {
                    dirX = -1;
                }

            if (coord.y < bottomLeftPos.y + topRightPos.y / 10f)
            {
                dirZ = 1;
            }
            else
                if (coord.y > topRightPos.y * 0.9f)
                {
                    dirZ = -1;
                }

            slgMaplevel.dungeonCamera.autoMoveDir = new Vector3(dirX, 0, dirZ);
        }
        else
            slgMaplevel.dungeonCamera.autoMoveDir = Vector3.zero;

        // True while any scroll direction is set.
        return slgMaplevel.dungeonCamera.autoMoveDir.magnitude > 0;
    }

    public GridCoord WorldToGrid(Vector3 pos)
	{
		//需要转换到模型坐标空间
		Vector3 localPos = worldToLocal.MultiplyPoint3x4(pos);
		// Convert.ToInt32 rounds to the nearest integer, with halves going to even, so each cell
		// covers half a cell on either side of its centre. A local x of 2.6 cells with offset 2
		// gives column 5.
		return new GridCoord(Convert.ToInt32(localPos.x / _cellSize.x), Convert.ToInt32(localPos.z / _cellSize.z)) + _coordOffset;
    }
    
    public Vector3 GridToWorld(GridCoord coord)
    {
        // Inverse of WorldToGrid: removes the offset and returns the cell's centre in world space.
        GridCoord realCoord = coord - _coordOffset;
        // Local y is 0; the centre height comes from localToWorld.
        Vector3 pos = new Vector3 (realCoord.x * _cellSize.x, 0f, realCoord.y * _cellSize.z);
		return localToWorld.MultiplyPoint3x4( pos );
	}
    
    public FRI_CellItem GetCellItem(GridCoord coord)
    {
        return GetCellItem(MakeKey(coord.x, coord.y));
    }
    
    public FRI_CellItem GetCellItem(long key)
    {
        // Returns null, rather than throwing, for any key outside the map.
        if (_cellsMap.ContainsKey(key))
            return _cellsMap[key];

        return null;
    }

    /// <summary>
    /// The occupant of a cell, or null when the cell is empty or off the map.
    /// </summary>
    public SLGGOInfo GetCellItemData(GridCoord coord)
    {
        SLGGOInfo goInfo = null;

        FRI_CellItem item = GetCellItem(coord);
        if (null != item)
            goInfo = item.gridData;

        return goInfo;
    }

    public GridCoord ScreenToGrid(Vector2 spos)
    {
        Vector3 wpos;
        // Null when the screen point does not hit the ground. Otherwise it is the rounded cell,
        // which may still lie outside the map.
        if(SLGMapLevel.Instance.ScreenToWorld(spos, out wpos))
        {
            return WorldToGrid(wpos);
        }
        return null;
    }

    public List<GridCoord> GetNearGrids(ref GridCoord coord)
    {
        int x = coord.x;
        int y = coord.y;
        List<GridCoord> outCoords = new List<GridCoord>();

        // Clamps the anchor to 0..width-2 and 0..height-2 and writes it back into the caller's
        // coord. Each offset pair in Const.Quad is then added to it.
        x = Math.Max(0, Math.Min(coord.x, width - 2));
        y = Math.Max(0, Math.Min(coord.y, height - 2));

        coord.x = x;
        coord.y = y;

        for (int i = 0; i < Const.Quad.GetLength(0); ++i)
		{
            outCoords.Add(new GridCoord(x + Const.Quad[i, 0], y + Const.Quad[i, 1]));
		}

        return outCoords;
    }
	
    public bool CanBuild(List<GridCoord> coords)
    {
        // An empty list passes; otherwise the first off-map or occupied coordinate fails the whole
        // footprint.
        bool canBuild = true;

        foreach (var coord in coords)
        {
            var key = MakeKey(coord.x, coord.y);

            if (!_cellsMap.ContainsKey(key) || null != _cellsMap[key].gridData)
            {
                canBuild = false;
                break;
            }
        }

        return canBuild;
    }

    public bool Build(SLGGOInfo info)
    {
        bool canBuild = false;

        // Nothing is recorded when info.control is null, and the result is false.
        if (null != info.control)
        {
            if (UpdateGridData(info, true))
            {
                var city = info as CityInfo;
                // Only the player's own city also sets the return-home position on the map form.
                if (city != null && city.IsMyCity())
                    slgMaplevel.slgMapForm.SetGoHomePos(info.GetPosition());

                canBuild = true;
            }
            else
                ssLogger.LogError(" Error SLGGOInfo Position " + info.wObjectID);
        }

        return canBuild;
    }

    public bool UpdateGridData(SLGGOInfo data, bool needcheck)
    {
        data.resBuildMesh = null;
        // RefreshCells rebuilds data.cells from the object's position. With needcheck, every cell
        // is tested before any is written, so a failed check leaves all cells untouched.
        data.RefreshCells(); // 通过坐标转格子

        List<FRI_CellItem> cells = data.cells;
        if (needcheck)
        {
            foreach (FRI_CellItem backItem in cells)
            {
                if (backItem == null || null != backItem.gridData)
                    return false;
            }
        }

        // When needcheck is false, ownership is overwritten without checking, which assumes every
        // entry in cells is non-null.
        foreach (FRI_CellItem backItem in cells)
        {
            backItem.gridData = data;
        }

        return true;
    }

    /// <summary>
    /// A null list does nothing and coordinates outside the map are skipped, so callers can pass
    /// footprints that spill over the edge.
    /// </summary>
    public void VisitorGrids(ref List<GridCoord> coords, Action<FRI_CellItem> call)
    {
        if(null == coords)
            return;

        foreach(var coord in coords)
        {
            long key = MakeKey(coord.x, coord.y);
            if(_cellsMap.ContainsKey(key))
            {
                call(_cellsMap[key]);
            }
        }
    }

    public GridCoord FindCanMovePlace()
    {
        GridCoord retCoord = null;
        float nearestDistance = float.MaxValue;
        List<GridCoord> gridsTemp = null;
        Vector2 originPos = new Vector2((float)width / 2, (float)height / 2 );
        
        // Tries every anchor except the last column and row and keeps the free footprint whose
        // anchor is nearest the map middle by squared distance; on a 10x10 map the middle is
        // (5,5). Ties keep the earlier anchor, and the result is null if no footprint is free.
        for (int i = 0; i < width - 1; ++i) //z 最后一列 x 最后一行不查找
        {
            for (int j = 0; j < height - 1; ++j)
            {
                GridCoord coord = new GridCoord(i, j);
                // GetNearGrids may clamp coord, but within these loop bounds it is already inside
                // 0..width-2 and 0..height-2.
                gridsTemp = GetNearGrids(ref coord);
                if (CanBuild(gridsTemp))
                {
                        Vector2 pos = new Vector2((float)i, (float)j);

                        float newDistance = (pos - originPos).sqrMagnitude; // 尽量接近主城中心
                        if (nearestDistance > newDistance)
                        {
                            retCoord = coord;
                            nearestDistance = newDistance;
                        }
                }
            }
        }
        
        return retCoord;
    }

    public GridCoord FindCanGetRes()
    {
        GridCoord retCoord = null;

        if (null == SLGMapLevel.slgMapData.MyCity)
            return retCoord;

        float nearestDistance = float.MaxValue;
        var cityCoords = SLGMapLevel.slgMapData.MyCity.coordsGet;
        // Assumes the city has at least one coordinate; distances are measured from its first one.
        Vector2 originPos = new Vector2((float)cityCoords[0].x, (float)cityCoords[0].y ); // 左下角格子
        
        for (int i = 0; i < width - 1; ++i)
        {
            for (int j = 0; j < height - 1; ++j)
            {
                GridCoord coord = new GridCoord(i, j);
                var cellItem = GetCellItem(coord);

                // Each cell is tested on its own, so for a resource spanning several cells the
                // nearest of those cells is returned. The last column and row are not scanned.
                if (null != cellItem && null != cellItem.gridData)
                {
                    var resData = cellItem.gridData as SlgResInfo;

                    if(null != resData && resData.config.bResType == (byte)ResType.ResType_M)
                    {
                        Vector2 pos = new Vector2((float)i, (float)j);

                        float newDistance = (pos - originPos).sqrMagnitude;
                        if (nearestDistance > newDistance)
                        {
                            retCoord = coord;
                            nearestDistance = newDistance;
                        }                        
                    }
                }
            }
        }
        
        return retCoord;
    }

    /// <summary>
    /// Same search as FindCanGetRes, but matching level-1 monsters instead of one resource type.
    /// The result is null if the city is missing or no match is found.
    /// </summary>
    public GridCoord FindOneLevelMonster()
    {
        GridCoord retCoord = null;

        if (null == SLGMapLevel.slgMapData.MyCity)
            return retCoord;
        
        float nearestDistance = float.MaxValue;
        var cityCoords = SLGMapLevel.slgMapData.MyCity.coordsGet;
        Vector2 originPos = new Vector2((float)cityCoords[0].x, (float)cityCoords[0].y ); // 左下角格子
        
        for (int i = 0; i < width - 1; ++i)
        {
            for (int j = 0; j < height - 1; ++j)
            {
                GridCoord coord = new GridCoord(i, j);
                var cellItem = GetCellItem(coord);
                
                if (null != cellItem && null != cellItem.gridData)
                {
                    var monsterData = cellItem.gridData as SlgMonsterInfo;
                    
                    if(null != monsterData && monsterData.config.MonsterLevel == 1)
                    {
                        Vector2 pos = new Vector2((float)i, (float)j);
                        
                        float newDistance = (pos - originPos).sqrMagnitude;
                        if (nearestDistance > newDistance)
                        {
                            retCoord = coord;
                            nearestDistance = newDistance;
                        }                        
                    }
                }
            }
        }
        
        return retCoord;
    }

    #region 出军队的处理
    public void RefreshTroopData(TroopsInfo data)
    {
        if (null == data)
            return;
		
		// RelatedData runs for every troop, but only troops in the two TP_FROM_SELF progress
		// states get a march line or an arrival effect.
		data.RelatedData( this );
		if ( data.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_BACK || data.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_GOON )
		{
			// Total travel time. For start 100, end 160 and server time 130 it is 60, the elapsed
			// time is 30, and EndTime becomes 59 with NowTime 30.
			float allTime = data.dwOverTime - data.dwStartTime;

			// Less than one second left counts as arrived: the arrival effect plays and the stored
			// march for this troop id is removed.
			if(((long)data.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec) < 1.0f)
			{
				SLGMapLevel.Instance.gridMap.ShowReachEffect(data);
                SLGMapLevel.slgMapData.RemoveMarch(data.TroopId);
			}
			else
			{
                // Elapsed time is clamped at zero, so a start time still in the future behaves
                // like a march that has just begun.
                float oldTime = Mathf.Max(0, (long)HeartBeat.Instance.CurrentServerSec - data.dwStartTime);

				if(oldTime < allTime)
				{
					/////< 原地不动的不要
					if( data.stStartPos.bPosX == data.stOverPos.bPosX && data.stStartPos.bPosY == data.stOverPos.bPosY ) return;
					
					// Marches with identical start and end tiles return before this point, so a
					// line is only built for a real move.
					ResPrefabObj backPrefab = Util.LoadPrefabObj("marchline");
					backPrefab.resObj.SetActive(true);
					
					Marchs marchs = Util.Add<Marchs>(backPrefab.resObj);
					marchs.Reset();
					
					marchs.resMarchLine = backPrefab;
					marchs.gridmapControl = this;
					marchs.coordSrc = new GridCoord(data.stStartPos.bPosX, data.stStartPos.bPosY);
					marchs.coordDest = new GridCoord(data.stOverPos.bPosX, data.stOverPos.bPosY);
					marchs._marchSprTemplate = _slgMaplevel.slgMapForm.marchroot_n_Marchspr;
                    marchs.EndTime = allTime - 1.0f;
                    marchs.NowTime = oldTime; //记录该battlemanager的开始时间
					marchs.uid = data.TroopId;
					marchs.LineColor = data.GetTroopsLineColor( this );
					marchs.Init();
					marchs.name = "march_" + data.TroopId;


                    List<ArmyMeshInfo> armyMeshInfo ;

                    // Portal troops take their meshes from the dark knight model index; all other
                    // troops derive them from the troop data.
                    if((PkgCS.TROOP_STATE)data.byTroopState == PkgCS.TROOP_STATE.TROOP_STATE_PORTAL)
                    {
                        var modelIndex = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(data.wTroopModel).DarkKnightModelIndex;
                        armyMeshInfo = SingleObj<ArmyMgr>.Inst.GetPortalArmyMeshInfoByModelIndex(modelIndex);
                    }
                    else
                    {
                        armyMeshInfo = SingleObj<ArmyMgr>.Inst.GetArmyMeshInfoByTroopsData(data);
                    }

                    // The march is stored under the troop id before its meshes are created.
                    SLGMapLevel.slgMapData.PushMarch(data.TroopId, marchs);

					marchs.CreateMarchs( armyMeshInfo);
				}
			}

		}
	}
    #endregion
    #region 采集进度条的处理
    public void RefreshGetingResTroopData()
    {
        // Only forwards to the map form's SetGetingResState.
        _slgMaplevel.slgMapForm.SetGetingResState();
    }
    #endregion
}
