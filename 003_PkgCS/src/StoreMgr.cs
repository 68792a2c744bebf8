/*
 * Caches per-store state keyed by store id: refresh time, remaining refresh count, version and
 * item list. Setters insert or overwrite. Getters return zero, DateTime.MinValue or null for
 * unknown ids. GetStoreRefresh decides whether a store's items must be fetched again by comparing
 * HeartBeat's server time with the cached refresh time.
 */
using System;
using System.Collections.Generic;

public class StoreMgr : SingleObj<StoreMgr>
{
    private Dictionary<uint, DateTime> RefreashTime = new Dictionary<uint, DateTime>();
    private Dictionary<uint, uint> RefreashNum = new Dictionary<uint, uint>();
    private Dictionary<uint, uint> StoreVersion = new Dictionary<uint, uint>();
    private Dictionary<uint, List<StoreItemCell>> StoreList = new Dictionary<uint, List<StoreItemCell>>();

    /// <summary>
    /// 设置商店刷新时间
    /// </summary>
    /// <param name="id"></param>
    /// <param name="time"></param>
    public void SetStoreRefreshTime(uint id, DateTime time)
    {
        if (RefreashTime.ContainsKey(id))
            RefreashTime[id] = time;
        else
            RefreashTime.Add(id, time);
    }


    /// <summary>
    /// 移除已有数据
    /// </summary>
    /// <param name="id"></param>
    public void RemoveStoreInfo(uint id)
    {
        // Only the item list is dropped; the store's time, count and version stay cached.
        if (StoreList.ContainsKey(id))
            StoreList.Remove(id);
    }


    /// <summary>
    /// 设置商店刷新次数
    /// </summary>
    /// <param name="id"></param>
    /// <param name="num"></param>
    public void SetStoreRefreshNum(uint id, uint num)
    {
        if (RefreashNum.ContainsKey(id))
            RefreashNum[id] = num;
        else
            RefreashNum.Add(id, num);
    }

    /// <summary>
    /// 获取商店剩余刷新次数
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public uint GetStoreRefreshNum(uint id)
    {
        uint val = 0;
        RefreashNum.TryGetValue(id, out val);
        return val;
    }


    public void SetStoreVersion(uint id, uint v)
    {
        if (StoreVersion.ContainsKey(id))
            StoreVersion[id] = v;
        else
            StoreVersion.Add(id, v);
    }


    public uint GetStoreVersion(uint id)
    {
        uint val = 0;
        StoreVersion.TryGetValue(id, out val);
        return val;
    }


    /// <summary>
    /// 获取商店刷新时间
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public DateTime GetStpreRefreshTime(uint id)
    {
        DateTime time = DateTime.MinValue;
        RefreashTime.TryGetValue(id, out time);
        return time;
    }


    /// <summary>
    /// 更新商店物品
    /// </summary>
    /// <param name="id"></param>
    public void UpdateStoreItem(uint id, List<StoreItemCell> items)
    {
        // An existing id stores the caller's list itself, while a new id gets a copy of its
        // elements, so later changes to the caller's list show up only in the first case.
        if (StoreList.ContainsKey(id))
            StoreList[id] = items;
        else
        {
            StoreList.Add(id, null);
            StoreList[id] = new List<StoreItemCell>();
            foreach (StoreItemCell cell in items)
            {
                StoreList[id].Add(cell);
            }
        }
    }

    /// <summary>
    /// 检测刷新信息
    /// </summary>
    /// <param name="id"></param>
    public bool GetStoreRefresh(uint id)
    {
        bool needRefresh = false;
        // A store with no cached items always needs a refresh; one with items but no recorded time
        // compares against DateTime.MinValue and so also needs one.
        if (!StoreList.ContainsKey(id))
            needRefresh = true;

        else
        {
            DateTime time = DateTime.MinValue;
            if (RefreashTime.ContainsKey(id))
                RefreashTime.TryGetValue(id, out time);

            if (HeartBeat.Instance.CurrentServerDateTime > time)
                needRefresh = true;
        }

        return needRefresh;
    }


    /// <summary>
    /// 获取商品
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public List<StoreItemCell> GetStoreItemList(uint id)
    {
        List<StoreItemCell> list;
        // Null for a store never updated or removed by RemoveStoreInfo.
        StoreList.TryGetValue(id, out list);

        return list;
    }
}
