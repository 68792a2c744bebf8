/*
 * Keeps an ordered list of points forming a path, which may close into a loop, and caches its
 * total length in AllDis. The constructor stores the caller's list itself rather than a copy, so
 * joins that append also change that list. CombinLine splices another line onto either end,
 * reversing nodes as needed, and then recomputes the length. GetNode and BuildNodes read points
 * back and wrap the index on loops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 基础路线，用于构成其他类型的线路
/// </summary>

public class BaseLine
{
    /// <summary>
    /// This exposes the live list, so a caller that edits it leaves AllDis stale until the next
    /// join recomputes it.
    /// </summary>
    public List<Vector3> Nodes { get { return _nodes; } }
    public bool isLoop { get { return Loop; } }
    public int index {get{return _Index;}set{_Index=value;}}
    private int _Index;
    public float AllDis = 0;
    public Quaternion firstNodeRotaion;

    private List<Vector3> _nodes = null;
    private bool Loop = false;
    /// <summary>
    /// 生产线路
    /// </summary>
    public BaseLine(int index, List<Vector3> nodes, bool loop = false)
    {
        _nodes = nodes;
        Loop = loop;
        _Index = index;
        RefreshAllDis();
    }

    private void RefreshAllDis()
    {
        // This resets AllDis, then sums the full length again.
        AllDis = 0;
        // Only consecutive pairs are summed, so a loop's closing segment from the last node back
        // to the first is left out; three nodes give two segments.
        for (int i = 0; i < _nodes.Count - 1; i++)
        {
            AllDis += VDMath.GetDistanceTo2D(_nodes[i], _nodes[i + 1]);
        }
    }

    public int GetNodeCount()
    {
        return _nodes.Count;
    }

    List<Vector3> ReverseNodes()
    {
        List<Vector3> nodes = new List<Vector3>();
        for (int i = _nodes.Count - 1; i >= 0; i--)
        {
            nodes.Add(_nodes[i]);
        }
        return nodes;
    }

    /// <summary>
    /// 获取指定节点
    /// </summary>
    public bool GetNode(int index, out Vector3 node)
    {
        bool ret = false;
        node = Vector3.zero;

        // An index inside the list returns that node. Outside it the call fails with Vector3.zero,
        // unless the line loops; then the index wraps, so with 4 nodes index 6 gives node 2.
        if ((0 <= index) && (index < _nodes.Count))
        {
            node = _nodes[index];
            ret = true;
        }
        else if (Loop)
        {
            node = _nodes[index % _nodes.Count];
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// 显示此线
    /// </summary>
    public void ShowDebugInfo(Color color)
    {
        for (int i = 0; i < _nodes.Count - 1; i++)
            Debug.DrawLine(_nodes[i], _nodes[i + 1], color);
        if (Loop) Debug.DrawLine(_nodes[_nodes.Count - 1], _nodes[0], color);
    }

    public void CombinLine(BaseLine line, CombinType cmtp)
    {
        // Each mode names this line's end and then the other line's end. TailToHead appends the
        // other line as it is, HeadToHead puts it reversed in front, TailToTail appends it
        // reversed, and HeadToTail reverses this line and then appends the other reversed.
        if (cmtp == CombinType.TailToHead)
            _nodes.AddRange(line.Nodes);
        else if (cmtp == CombinType.HeadToHead)
        {
            List<Vector3> oldNodes = _nodes;
            _nodes = new List<Vector3>();
            _nodes.AddRange(line.ReverseNodes());
            _nodes.AddRange(oldNodes);
            // Clearing the old list also empties the caller's list when that list was the one
            // given to the constructor.
            oldNodes.Clear();
            oldNodes = null;
        }
        else if (cmtp == CombinType.TailToTail)
        {
            _nodes.AddRange(line.ReverseNodes());
        }
        else if (cmtp == CombinType.HeadToTail)
        {
            _nodes.Reverse();
            _nodes.AddRange(line.ReverseNodes());
        }

        // AllDis is recomputed, so after a join it holds the joined path's length.
        RefreshAllDis();
    }

    /// <summary>
    /// On a non-loop line this stops after the last node. On a loop it never ends.
    /// </summary>
    public IEnumerable BuildNodes()
    {
        int k = 0;
        bool isgo=true;
        Vector3 t;
        do
        {
            isgo = GetNode(k, out t);
            if (isgo) yield return t;
            ++k;
        }
        while (isgo);
    }
};
