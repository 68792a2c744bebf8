/*
 * Holds one cell of a grid map: its box geometry and coordinate, an optional SLGGOInfo occupant,
 * whether its grid cube is shown, and its decoration transforms. Changing showGrid or gridData
 * marks the cell dirty. Tick advances the occupant with the control's frame, and Refresh hands the
 * cell to the owning GridMap through UpdateCell, which builds the occupant's mesh and creates,
 * removes or tints the cube.
 */
using UnityEngine;
using System.Collections.Generic;

public class FRI_CellItem : FrameRefreshItem<GridMap>
{
    public static Color moveColor = new Color(129 / 255.0f, 189 / 255.0f, 39 / 255.0f);
    public static Color clickColor = Color.white;
    public static Color blockColor = Color.red;
    public GridMapControl mapControl
    {
        get
        {
            // Uses as, so this is null when the frame interface is not a GridMapControl.
            return frameInterface as GridMapControl;
        }
    }

    Grid _gridCell;

    Transform _cube;

    public ResPrefabObj resCubePrefab;

    public Transform cube
    {
        get { return _cube; }
        set { _cube = value; }
    }

    public Grid gridCell
    {
        get { return _gridCell; }
    }

    private bool _showGrid = false;

    SLGGOInfo _gridData;

    //color Grid Set
    public Color gridColor
    {
        get
        {
            // An empty cell shows moveColor while the control's grids list is non-empty and
            // clickColor otherwise; an occupied cell is red.
            if (null == _gridData)
            {
                if (mapControl.grids.Count > 0)
                    return moveColor;
                else
                    return clickColor;
            }
            else
                return Color.red;
        }
    }

    // 网格信息
    public bool showGrid
    {
        get
        {
            return _showGrid;
        }
        set
        {
            _showGrid = value;
            // Setting dirty lets the next refresh create or remove the cube; GridMap.UpdateCell
            // clears it once the cell has been handled.
            dirty = true;
        }
    }

    public SLGGOInfo gridData
    {
        get 
        {
            return _gridData;
        }

        set
        {
            _gridData = value;
            dirty = true;
        }
    }

    //===================================================
    public FRI_CellItem(GridMapControl ufi, Vector3 center, Vector3 size, int cx, int cy)
        : base(ufi)
    {
        _gridCell = new Grid();
        _gridCell.center = center;
        _gridCell.size = size;
        _gridCell.coord = new GridCoord(cx, cy);
        // Starting dirty makes the first refresh pass process the new cell.
        dirty = true;

        decos = new List<Transform>();
    }

    //取得cell在世界空间的中心位置
    public Vector3 GetCellPosition()
    {
        // The local centre goes through the control's local-to-world matrix and is lifted 0.1
        // units.
        return mapControl.localToWorld.MultiplyPoint3x4(gridCell.center) + Vector3.up * 0.1f;
    }

    public override void Tick()
    {
        if (null != gridData)
        {
            gridData.Update(mapControl.frame);
        }
    }

    public override void Refresh()
    {
        if (null != item)
        {
            item.UpdateCell(this);
        }
    }

    List<Transform> decos;
    public void PushDeco(Transform deco)
    {
        decos.Add(deco);
    }

    public void SetDecoEnable(bool enable)
    {
        foreach (var deco in decos)
        {
            // Null entries, including destroyed Unity objects, are skipped.
            if(null != deco)
                deco.gameObject.SetActive(enable);
        }
    }
}
