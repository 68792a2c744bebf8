/*
 * Keeps the most recently awakened form in a static field and clears it in OnDestroy, so Instance
 * is null when no form exists. Init copies the incoming lists and turns a null list into an empty
 * one, so sorting never reorders the caller's lists. List.Sort is not stable, so elites with equal
 * times may come out in either order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 塔防 PVP 战斗中的精英怪提示层（界面 "Pvpdotaui"）：记下双方精英怪的出生位置和出场列表。
/// </summary>
public class PvpDotaUI : Form
{
    static PvpDotaUI mInstance;
    public static PvpDotaUI Instance
    {
        get { return mInstance; }
    }

    private Vector3 mSelfElitePos;
    private Vector3 mRivalElitePos;
    private List<EliteNode> mSelfElites = new List<EliteNode>();
    private List<EliteNode> mRivalElites = new List<EliteNode>();

    private void Awake()
    {
        mInstance = this;
    }

    private void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    /// 战斗开始时由 PvpDotaFightForm 调用，列表按出场时间排序后保存。
    /// </summary>
    public void Init(Vector3 selfPos, Vector3 rivalPos, List<EliteNode> selfNodes, List<EliteNode> rivalNodes)
    {
        mSelfElitePos = selfPos;
        mRivalElitePos = rivalPos;
        mSelfElites = null != selfNodes ? new List<EliteNode>(selfNodes) : new List<EliteNode>();
        mRivalElites = null != rivalNodes ? new List<EliteNode>(rivalNodes) : new List<EliteNode>();
        mSelfElites.Sort((a, b) => a.time.CompareTo(b.time));
        mRivalElites.Sort((a, b) => a.time.CompareTo(b.time));
    }
}
