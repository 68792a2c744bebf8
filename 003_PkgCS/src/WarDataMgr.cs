/*
 * Holds three level-keyed tables of building config rows, for the school field, the embassy and
 * the war hall, each loaded from its .bin resource in the constructor. Each table is rebuilt in
 * full by its Reset method, both at construction and whenever the resource module calls the
 * matching update callback with new bytes. Callers read either a single row by level, which gives
 * null when absent, or a list of every row except level 0. The two embassy helpers look up the
 * embassy's current level through CityMgr and read a count from that row.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using PkgCS;

public class WarDataMgr : ResDataSingleton<WarDataMgr>
{
    //校场-----------------------------------------------------------------------------------------
    private Dictionary<ushort, RESINFO.ResSchoolFieldConfig> _ResSchoolFieldConfigs = new Dictionary<ushort, RESINFO.ResSchoolFieldConfig>();
	//使馆-----------------------------------------------------------------------------------------
	private Dictionary<ushort, RESINFO.ResEmbassyConfig> _ResEmbassyConfigs = new Dictionary<ushort, RESINFO.ResEmbassyConfig>();
    
    //将领堂-----------------------------------------------------------------------------------------
    private Dictionary<ushort, RESINFO.ResWarHallConfig> _ResWarHallConfigs = new Dictionary<ushort, RESINFO.ResWarHallConfig>();

    public WarDataMgr()
    {
        ResDataModule mr_dataModule = Singleton<ResDataModule>.Instance();
        // Each load registers its update callback, so later data changes rebuild the same table
        // through the same Reset method.
        ResetResWarHallConfigInfo(mr_dataModule.GetTdrData<RESINFO.ResWarHallConfig>("ResWarHallConfig.bin", OnResWarHallConfigUpdated));
		ResetResEmbassyConfigInfo(mr_dataModule.GetTdrData<RESINFO.ResEmbassyConfig>("ResEmbassyConfig.bin", OnResEmbassyConfigUpdated));
        ResetResSchoolFieldConfigInfo(mr_dataModule.GetTdrData<RESINFO.ResSchoolFieldConfig>("ResSchoolFieldConfig.bin", OnResSchoolFieldConfigUpdated));
    }

    #region 校场-------------------------------------------------------------------------
    /// <summary>
    /// Receives raw bytes, parses them into rows and replaces the table.
    /// </summary>
    private void OnResSchoolFieldConfigUpdated(byte[] inData)
    {
        ResDataModule mr_dataModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResSchoolFieldConfig[] res = mr_dataModule.GetTdrData<RESINFO.ResSchoolFieldConfig>(inData);
        ResetResSchoolFieldConfigInfo(res);
    }

    private void ResetResSchoolFieldConfigInfo(RESINFO.ResSchoolFieldConfig[] inData)
    {
        // Clearing first drops levels that are absent from the new data. If two rows share a
        // wLevel, the later one wins.
        _ResSchoolFieldConfigs.Clear();
        foreach (RESINFO.ResSchoolFieldConfig resSchoolFieldConfig in inData)
        {
            _ResSchoolFieldConfigs[resSchoolFieldConfig.wLevel] = resSchoolFieldConfig;
        }
    }

    /// <summary>
    /// Returns null for a level with no row rather than throwing.
    /// </summary>
    public RESINFO.ResSchoolFieldConfig GetResSchoolFieldConfigByLevel(ushort level)
    {
        if (_ResSchoolFieldConfigs.ContainsKey(level))
        {
            return _ResSchoolFieldConfigs[level];
        }
        return null;
    }

    /// <summary>
    /// 取得排除等级为0的记录
    /// </summary>
    /// <returns></returns>
    public List<ResSchoolFieldConfig> GetResSchoolFieldConfigs()
    {
        List<ResSchoolFieldConfig> datas = new List<ResSchoolFieldConfig>();
        // Level 0 is skipped, so rows for levels 0, 1 and 2 yield a list of two. The order follows
        // the dictionary's key enumeration.
        foreach (ushort key in _ResSchoolFieldConfigs.Keys)
        {
            if (key == 0)
            {
                continue;
            }
            else
                datas.Add(_ResSchoolFieldConfigs[key]);
        }
        return datas;
    }

    #endregion

    //使馆-----------------------------------------------------------------------------------------
    #region 使馆-------------------------------------------------------------------------

    private void OnResEmbassyConfigUpdated(byte[] inData)
    {
        ResDataModule mr_dataModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResEmbassyConfig[] res = mr_dataModule.GetTdrData<RESINFO.ResEmbassyConfig>(inData);
        ResetResEmbassyConfigInfo(res);
    }

    private void ResetResEmbassyConfigInfo(RESINFO.ResEmbassyConfig[] inData)
    {
        _ResEmbassyConfigs.Clear();
        foreach (RESINFO.ResEmbassyConfig resEmbassyConfig in inData)
        {
            _ResEmbassyConfigs[resEmbassyConfig.wLevel] = resEmbassyConfig;
        }
    }

    /// <summary>
    /// 取得特定等级帮助数量
    /// </summary>
    /// <returns></returns>
    public int GetResEmbassyConfigHelpCountNum()
    {
        // Reads the embassy's current level from CityMgr and then the row for that level. That row
        // must exist, since dwHelpNum is read from it directly.
        ushort wLevel = SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
        RESINFO.ResEmbassyConfig res = ResDataSingleton<WarDataMgr>.Instance().GetResEmbassyConfigByLevel(wLevel);
        return (int)res.dwHelpNum;
    }
	
	/// <summary>
    /// 取得使馆可容纳awatar数
    /// </summary>
    /// <returns></returns>
    public uint GetEmbassyCanContainTowerNum()
    {
        ushort wLevel = SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
        RESINFO.ResEmbassyConfig res = ResDataSingleton<WarDataMgr>.Instance().GetResEmbassyConfigByLevel(wLevel);
        // Team capacity is the dwTeamNum of the row for the current embassy level, under the same
        // rule that the row must exist.
        return res.dwTeamNum;
    }

    public RESINFO.ResEmbassyConfig GetResEmbassyConfigByLevel(ushort level)
    {
        if (_ResEmbassyConfigs.ContainsKey(level))
        {
            return _ResEmbassyConfigs[level];
        }
        return null;
    }

    /// <summary>
    /// 取得排除等级为0的记录
    /// </summary>
    /// <returns></returns>
    public List<ResEmbassyConfig> GetResEmbassyConfigs()
    {
        List<ResEmbassyConfig> datas = new List<ResEmbassyConfig>();
        foreach (ushort key in _ResEmbassyConfigs.Keys)
        {
            if (key == 0)
            {
                continue;
            }
            else
                datas.Add(_ResEmbassyConfigs[key]);
        }
        return datas;
    }

    #endregion
    
    //将领堂-----------------------------------------------------------------------------------------
    #region 将领堂---------------------------------------------------------------------------
    private void OnResWarHallConfigUpdated(byte[] inData)
    {
        ResDataModule mr_dataModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResWarHallConfig[] res = mr_dataModule.GetTdrData<RESINFO.ResWarHallConfig>(inData);
        ResetResWarHallConfigInfo(res);
    }

    /// <summary>
    /// Same reset rule as the other tables: cleared first, and duplicate levels overwrite.
    /// </summary>
    private void ResetResWarHallConfigInfo(RESINFO.ResWarHallConfig[] inData)
    {
        _ResWarHallConfigs.Clear();
        foreach (RESINFO.ResWarHallConfig resWarHallConfig in inData)
        {
            _ResWarHallConfigs[resWarHallConfig.wLevel] = resWarHallConfig;
        }
    }

    public RESINFO.ResWarHallConfig GetResWarHallConfigByLevel(ushort level)
    {
        if (_ResWarHallConfigs.ContainsKey(level))
        {
            return _ResWarHallConfigs[level];
        }
        return null;
    }

    /// <summary>
    /// 取得排除等级为0的记录
    /// </summary>
    /// <returns></returns>
    public List<ResWarHallConfig> GetResWarHallConfigs()
    {
        // Like the other list getters, this excludes the level-0 row.
        List<ResWarHallConfig> datas = new List<ResWarHallConfig>();
        foreach (ushort key in _ResWarHallConfigs.Keys)
        {
            if (key == 0)
            {
                continue;
            }
            else
                datas.Add(_ResWarHallConfigs[key]);
        }
        return datas;
    }

    #endregion
}
