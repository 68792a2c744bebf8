/*
 * Loads the camp config table and the camp upgrade table from binary resource files and indexes
 * them for lookup by camp id, and by camp id plus level. Each table is read in the constructor. It
 * is also rebuilt from scratch by a handler, passed to GetTdrData, that parses raw bytes into
 * entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using System;


public class MilitaryDataMgr : ResDataSingleton<MilitaryDataMgr>
{
    /// <summary>
    /// Camp config keyed by wID.
    /// </summary>
    private readonly Dictionary<ushort, RESINFO.MilitaryCampConfig> _MilitaryCampConfigs = new Dictionary<ushort, RESINFO.MilitaryCampConfig>();
    /// <summary>
    /// Upgrade config keyed by camp wID, then by wLevel.
    /// </summary>
    private readonly Dictionary<ushort, Dictionary<ushort, RESINFO.MilitaryCampUpgradeConfig>> _MilitaryCampUpgradeConfigs = new Dictionary<ushort, Dictionary<ushort, RESINFO.MilitaryCampUpgradeConfig>>();
    public MilitaryDataMgr()
    {
        ResDataModule module = Singleton<ResDataModule>.Instance();
        ResetMilitaryCampConfigInfo(module.GetTdrData<RESINFO.MilitaryCampConfig>("MilitaryCampConfig.bin", OnMilitaryCampConfigUpdated));
        ResetMilitaryCampUpgradeConfigInfo(module.GetTdrData<RESINFO.MilitaryCampUpgradeConfig>("MilitaryCampUpgradeConfig.bin", OnMilitaryCampUpgradeConfigUpdated));
    }

    private void OnMilitaryCampConfigUpdated(Byte[] inData)
    {
        ResDataModule module = Singleton<ResDataModule>.Instance();
        var data = module.GetTdrData<RESINFO.MilitaryCampConfig>(inData);
        ResetMilitaryCampConfigInfo(data);
    }

    /// <summary>
    /// Clears before filling so entries missing from a reload disappear; a duplicate wID keeps the
    /// last entry.
    /// </summary>
    private void ResetMilitaryCampConfigInfo(RESINFO.MilitaryCampConfig[] inData)
    {
        _MilitaryCampConfigs.Clear();
        foreach (var entry in inData)
        {
            _MilitaryCampConfigs[entry.wID] = entry;
        }
    }

    /// <summary>
    /// Returns null for an unknown id instead of throwing.
    /// </summary>
    public RESINFO.MilitaryCampConfig GetMilitaryCampConfigId(ushort id)
    {
        return _MilitaryCampConfigs.ContainsKey(id) ? _MilitaryCampConfigs[id] : null;
    }

    public List<RESINFO.MilitaryCampConfig> GetAllMilitaryCampConfigs()
    {
        // Builds a new list on each call, so callers can change it without touching the index.
        return _MilitaryCampConfigs.Values.ToList<RESINFO.MilitaryCampConfig>();
    }

    private void OnMilitaryCampUpgradeConfigUpdated(Byte[] inData)
    {
        ResDataModule module = Singleton<ResDataModule>.Instance();
        var data = module.GetTdrData<RESINFO.MilitaryCampUpgradeConfig>(inData);
        ResetMilitaryCampUpgradeConfigInfo(data);
    }

    private void ResetMilitaryCampUpgradeConfigInfo(RESINFO.MilitaryCampUpgradeConfig[] inData)
    {
        _MilitaryCampUpgradeConfigs.Clear();
        foreach (var entry in inData)
        {
            // Creates the per-camp level map the first time a camp id appears; a duplicate id and
            // level pair keeps the last entry.
            if (!_MilitaryCampUpgradeConfigs.ContainsKey(entry.wID))
                _MilitaryCampUpgradeConfigs[entry.wID] = new Dictionary<ushort, RESINFO.MilitaryCampUpgradeConfig>();
            _MilitaryCampUpgradeConfigs[entry.wID][entry.wLevel] = entry;
        }
    }

    /// <summary>
    /// Returns null when either the camp id or the level is missing, for example one level past the
    /// top.
    /// </summary>
    public RESINFO.MilitaryCampUpgradeConfig GetMilitaryCampUpgradeConfigIdAndLevel(ushort id, ushort level)
    {
        if (!_MilitaryCampUpgradeConfigs.ContainsKey(id)) return null;
        return _MilitaryCampUpgradeConfigs[id].ContainsKey(level) ? _MilitaryCampUpgradeConfigs[id][level] : null;
    }

    /// <summary>
    /// Returns null, not an empty list, for an unknown camp.
    /// </summary>
    public List<RESINFO.MilitaryCampUpgradeConfig> GetMilitaryCampUpgradeConfigsId(ushort id)
    {
        if (!_MilitaryCampUpgradeConfigs.ContainsKey(id))
            return null;
        return _MilitaryCampUpgradeConfigs[id].Values.ToList<RESINFO.MilitaryCampUpgradeConfig>();
    }
}
