/*
 * Maps between world positions and integer cells of a rectangular grid. InitGridMap must run
 * first: it builds a matrix that adds the map centre and then applies the rotation and scale,
 * keeps its inverse, and lists every cell. Cell indices are shifted by half the grid size so they
 * start at 0 instead of being centred on 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class GridAssister
{
	private int _width;
	private int _height;
	private Vector3 _mapCenter;
	private Vector3 _cellSize;
	
	private Quaternion _rotation;
	private Matrix4x4 _localToWorld;
	private Matrix4x4 _worldToLocal;
	private Vector3 _scale;
	
	private string _name;
	private GridCoord _coordOffset; // 从local坐标转网格坐标时需要偏移的距离, 由于网格坐标,没有负数坐标
	/// <summary>
	/// Filled with x as the outer loop and z inner, so a cell's list index is x * height + z.
	/// </summary>
	private List<GridCoord> _grids; // 顺序,先行后列,先低后高
	private float lastMoveBuild = 0f;

	public string name
	{
		get
		{
			return _name;
		}
	}

	public List<GridCoord> grids
	{
		get
		{
			return _grids;
		}
	}

	public int width
	{
		get
		{
			return _width;
		}
	}

	public int height
	{
		get
		{
			return _height;
		}
	}

	public Quaternion rotation
	{
		get
		{
			return _rotation;
		}
	}

	public Vector3 mapCenter
	{
		get
		{
			return _mapCenter;
		}
	}

	public Matrix4x4 localToWorld
	{
		get
		{
			return _localToWorld;
		}
	}

	public Matrix4x4 worldToLocal
	{
		get
		{
			return _worldToLocal;
		}
	}

	public Vector3 scale
	{
		get
		{
			return _scale;
		}
	}

	public void InitGridMap(string inname, Vector3 center, Quaternion inrot, Vector3 inscale, int inwidth, int inheight, Vector3 incellsize)
	{
		_cellSize = incellsize;
		_name = inname;
		_width = inwidth;
		_height = inheight;
		_mapCenter = center;
		_rotation = inrot;
		_scale = inscale;
		
		_localToWorld = Matrix4x4.TRS(_mapCenter, Quaternion.identity, Vector3.one);
		_localToWorld = Matrix4x4.TRS(Vector3.zero, rotation, scale) * _localToWorld;
		_worldToLocal = _localToWorld.inverse;

		// For a 5x4 grid the offset is (2,2), so local cell (-2,-2) becomes grid cell (0,0).
		_coordOffset = new GridCoord(
			(int)System.Math.Floor(width / 2.0f),
			(int)System.Math.Floor(height / 2.0f)
			);
	
		_grids = new List<GridCoord>();
		for (int x = 0; x < width; x++)
		{
			for (int z = 0; z < height; z++)
			{
				_grids.Add(new GridCoord(x, z));
			}
		}
	}

	public GridCoord WorldToGrid(Vector3 pos)
	{
		// Convert.ToInt32 rounds to nearest with ties to even, so 1.5 cells becomes 2 and 2.5 also
		// becomes 2; the result is not range-checked and can fall outside 0..width-1.
		Vector3 localpos = worldToLocal.MultiplyPoint3x4(pos);
		GridCoord coord = new GridCoord(
			System.Convert.ToInt32(localpos.x / _cellSize.x), 
			System.Convert.ToInt32(localpos.z / _cellSize.z)
		);
		
		return coord + _coordOffset;
	}

	/// <summary>
	/// Inverse of WorldToGrid for cell centres, with the coord's y used as local z.
	/// </summary>
	public Vector3 GridToWorld(GridCoord coord)
	{
		GridCoord localcoord = coord - _coordOffset;
		// Local y is 0; the centre height comes from localToWorld.
		Vector3 localpos = new Vector3(localcoord.x * _cellSize.x, 0f, localcoord.y * _cellSize.z);
		return localToWorld.MultiplyPoint3x4(localpos);
	}
}


/// <summary>
/// A GridCoord is a mutable pair of ints. + and - return new instances, and because == is not
/// overloaded it compares references.
/// </summary>
public class GridCoord
{
	public int x;
	public int y;

	public GridCoord(int inx, int iny)
	{ 
		x = inx;
		y = iny;
	}

	/// <summary>
	/// Produces text such as "X:3,Y:5".
	/// </summary>
	public string Serialize()
	{
		return "X:" + x + ",Y:" + y;
	}

	public static GridCoord operator +(GridCoord a, GridCoord b)
	{
		return new GridCoord(a.x + b.x, a.y + b.y);
	}

	public static GridCoord operator -(GridCoord a, GridCoord b)
	{
		return new GridCoord(a.x - b.x, a.y - b.y);
	}
}
