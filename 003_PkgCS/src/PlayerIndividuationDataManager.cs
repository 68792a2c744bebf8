/*
 * Loads the rename cost table from "ChangeNameCostConfig.bin" and answers what a rename costs
 * after a given number of earlier renames. ResetData keys each record by its changed count and is
 * used both at construction and on data updates. Both getters look for an exact row first. Without
 * one, they fall back to the row with the largest changed count below the requested one.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;

/// <summary>
/// One cost row: the changed count it applies from, the cost type and the cost value.
/// </summary>
public class ChangeNameCostConfig
{
    public uint ChangedCount;
    public uint CostType;
    public uint CostValue;

    public void CopyFrom(ResChangeNameCostConfig config)
    {
        ChangedCount = config.dwChangedCount;
        CostType = config.dwCostType;
        CostValue = config.dwCostValue;
    }
}

public class PlayerIndividuationDataManager : ResDataSingleton<PlayerIndividuationDataManager>
{
    readonly Dictionary<uint, ChangeNameCostConfig> _mChangeNameCostConfigs;

    public PlayerIndividuationDataManager()
    {
        _mChangeNameCostConfigs = new Dictionary<uint, ChangeNameCostConfig>();
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        ResChangeNameCostConfig[] itemConfigs = resModule.GetTdrData<ResChangeNameCostConfig>(@"ChangeNameCostConfig.bin", OnDataUpdated);
        ResetData(itemConfigs);
    }

    /// <summary>
    /// 资源更新时更新数据
    /// </summary>
    /// <param name="inData"></param>
    public void OnDataUpdated(byte[] inData)
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        ResChangeNameCostConfig[] itemConfigs = resModule.GetTdrData<ResChangeNameCostConfig>(inData);
        ResetData(itemConfigs);
    }


    /// <summary>
    /// 通过资源重新创建数据
    /// </summary>
    /// <param name="inData"></param>
    public void ResetData(ResChangeNameCostConfig[] inData)
    {
        // Rebuilds from scratch. The indexer assignment means a duplicated changed count keeps the
        // last record.
        _mChangeNameCostConfigs.Clear();
        foreach (var id in inData)
        {
            ChangeNameCostConfig config = new ChangeNameCostConfig();
            config.CopyFrom(id);
            _mChangeNameCostConfigs[id.dwChangedCount] = config;
        }
    }

    /// <summary>
    /// 通过已改次数查修改名字类型
    /// </summary>
    /// <param name="changedCount">已改次数</param>
    /// <returns></returns>
    public uint GetChangeNameCostType(uint changedCount)
    {           
        foreach (var config in _mChangeNameCostConfigs.Where(config => config.Key.Equals(changedCount)))
        {
            return config.Value.CostType;
        }
        uint maxChangedCount = _mChangeNameCostConfigs.Where(config => config.Key < changedCount).Select(config => config.Value).ToList().Max(a =>a.ChangedCount);
        return _mChangeNameCostConfigs[maxChangedCount].CostType;         
    }

    /// <summary>
    /// Same lookup rule as GetChangeNameCostType, returning the cost value instead of the type.
    /// </summary>
    public uint GetChangeNameCostValue(uint changedCount)
    {
        foreach (var config in _mChangeNameCostConfigs.Where(config => config.Key.Equals(changedCount)))
        {
            return config.Value.CostValue;
        }
        uint maxChangedCount = _mChangeNameCostConfigs.Where(config => config.Key < changedCount).Select(config => config.Value).ToList().Max(a => a.ChangedCount);
        return _mChangeNameCostConfigs[maxChangedCount].CostValue; 
    }
}
