/*
 * Tracks the hospital's cure queue and its per-level settings. The constructor loads
 * ClinicConfig.bin keyed by level, and the getters for speed-up, army team count and concurrent
 * cures look up the current hospital building level from CityMgr in that table. Decode rebuilds
 * the queue from a server packet. GetCureList, GetCureInfo and CanFight read the queue against the
 * heartbeat server time, and GetCureList also cures and drops entries that are done.
 */
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
public class ClinicInfo
{
    public uint ID = 0;
    public float Fight = 0;
    public uint EndTime = 0;
    public uint CureTime = 0;
}

public class ClinicMgr : SingleObj<ClinicMgr>
{
    /// <summary>
    /// Sum of all queued cure durations; each Decode resets and rebuilds it.
    /// </summary>
    uint MaxTime = 0;

    #region new Fields
    private Dictionary<uint, ClinicConfig> mClinicConfigList;
    private Dictionary<uint, ClinicInfo> mClinicList;
    #endregion

    public uint GetMaxTime()
    {
        return MaxTime;
    }
    List<int> mCacheClinicList = new List<int>();
    public List<int> CacheClinicList
    {
        get
        {
            return mCacheClinicList;
        }
        set
        {
            mCacheClinicList = value;
        }
    }

    public Dictionary<uint, ClinicInfo> ClinicList
    {
        get { return mClinicList; }
    }

    public Dictionary<uint, ClinicConfig> ClinicConfigList
    {
        get { return mClinicConfigList; }
    }

    public ClinicMgr()
    {
        mClinicList = new Dictionary<uint, ClinicInfo>();
        mClinicConfigList = new Dictionary<uint, ClinicConfig>();

        ClinicConfig[] clinicList = Singleton<ResDataModule>.Instance().GetTdrData<ClinicConfig>("ClinicConfig.bin");

        foreach (ClinicConfig item in clinicList)
        {
            // Only the first config row for a level is kept; later rows with the same wLevel are
            // skipped.
            if (!mClinicConfigList.ContainsKey(item.wLevel))
            {
                mClinicConfigList.Add(item.wLevel, item);
            }
        }
    }

    /// <summary>
    /// Cures run one after another, so each tower's EndTime is the packet start time plus its own
    /// duration and those of every tower before it. For example, dwTime 1000 with towers of 60 and
    /// 120 seconds gives EndTimes 1060 and 1180 and a MaxTime of 180. A repeated wResId in one
    /// packet makes Dictionary.Add throw.
    /// </summary>
    public void Decode(ComDtHospital data)
    {
        if (data == null)
            return;
        mClinicList.Clear();
        ClinicInfo info = null;
        MaxTime = 0;
        uint endTime = data.dwTime;
        for (int i = 0; i < data.bCnt; ++i)
        {
            info = new ClinicInfo();
            endTime += data.astTowers[i].dwTime;
            info.Fight = data.astTowers[i].dwFighting;
            info.EndTime = endTime;
            info.ID = data.astTowers[i].wResId;
            info.CureTime = data.astTowers[i].dwTime;
            MaxTime += data.astTowers[i].dwTime;
            mClinicList.Add(info.ID, info);
        }
    }

    /// <summary>
    /// Returns the first entry found during enumeration whose cure has not yet ended, or null when
    /// nothing is pending.
    /// </summary>
    public ClinicInfo GetCureInfo()
    {
        foreach (ClinicInfo item in mClinicList.Values)
        {
            if (item.EndTime > HeartBeat.Instance.CurrentServerSec)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Splits the queue in two. Towers still curing and below their maximum army stay and are
    /// returned; the rest are cured through CureTower and removed. Removal waits for the second
    /// loop because changing a Dictionary while enumerating it throws.
    /// </summary>
    public List<uint> GetCureList()
    {

        List<uint> list = new List<uint>();
        List<uint> cureList = new List<uint>();
        foreach (ClinicInfo item in mClinicList.Values)
        {
            TowerCard tower = CardPack.GetOwnedTowerCard(item.ID);
            if (item.EndTime > HeartBeat.Instance.CurrentServerSec && tower.GetMaxArmyNum() > tower.GetHaveArmyNum())
            {
                list.Add(item.ID);
            }
            else
            {
                tower.CureTower();
                cureList.Add(item.ID);
            }
        }
        foreach (uint item in cureList)
        {
            if (mClinicList.ContainsKey(item))
                mClinicList.Remove(item);
        }
        return list;
    }

    /// <summary>
    /// Falls back to 0 when no config row matches the current hospital level. GetArmyTeamHeroNum
    /// does the same, and GetMaxCureNum falls back to 1.
    /// </summary>
    public float GetAcc()
    {
        float Acc = 0;
        ushort hospitalLevel = CityMgr.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
        ClinicConfig config = null;
        if (mClinicConfigList.TryGetValue(hospitalLevel, out config))
        {
            Acc = config.wAcc;
        }
        return Acc;
    }

    public ushort GetArmyTeamHeroNum()
    {
        ushort wArmyTeamNum = 0;
        ushort hospitalLevel = CityMgr.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
        ClinicConfig config;
        if (mClinicConfigList.TryGetValue(hospitalLevel, out config))
        {
            wArmyTeamNum = config.wArmyTeamNum;
        }
        return wArmyTeamNum;
    }
    /// <summary>
    /// 最多同时治疗数
    /// </summary>
    /// <returns></returns>
    public int GetMaxCureNum()
    {
        int cureNum = 1;
        ushort hospitalLevel = CityMgr.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
        ClinicConfig config = null;
        if (mClinicConfigList.TryGetValue(hospitalLevel, out config))
        {
            cureNum = config.wNum;
        }
        return cureNum;
    }

    public int GetCureListTime()
    {
        long Time = 0;
        foreach (ClinicInfo item in mClinicList.Values)
        {
            // Subtracting in long keeps a past EndTime negative instead of wrapping around as
            // uint; the next line clamps it to 0.
            Time = item.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            if (Time < 0) Time = 0;
        }

        return (int)Time;
    }

    /// <summary>
    /// Maps a count of cure slots to the level of the first config found with that wNum, or returns
    /// 0 if no level offers it.
    /// </summary>
    public int GetPosLevel(int pos)
    {
        foreach (ClinicConfig item in mClinicConfigList.Values)
        {
            if (item.wNum == pos) return item.wLevel;
        }
        return 0;
    }

    /// <summary>
    /// A tower that is still in the cure queue cannot fight.
    /// </summary>
    public bool CanFight(int Towerid)
    {
        foreach (ClinicInfo item in mClinicList.Values)
        {
            if (Towerid == item.ID) return false;
        }

        return true;
    }
}
