/*
 * Caches three army config tables from the resource module in dictionaries keyed by unit ID and
 * answers lookups on them. The constructor reads ArmyConfig.bin, ArmyUpgradeConfig.bin and
 * ArmySkillConfig.bin and registers an update callback for each. Each callback re-parses the new
 * bytes and calls the matching Reset method, which clears and refills its dictionary. Upgrade rows
 * are grouped by ID and searched by level, and those lookups feed resource costs and the hit-order
 * sort of packed army entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;


public class ArmyDataMgr : ResDataSingleton<ArmyDataMgr>
{
    /// <summary>
    /// One entry per wID; a repeated wID overwrites the earlier row, and the same holds for skill
    /// configs.
    /// </summary>
    readonly Dictionary<ushort, RESINFO.ArmyConfig> _ArmyConfigs = new Dictionary<ushort, RESINFO.ArmyConfig>();
    /// <summary>
    /// Holds every upgrade row sharing a wID, kept in table order, with one row expected per level.
    /// </summary>
    readonly Dictionary<ushort, List<RESINFO.ArmyUpgradeConfig>> _ArmyUpgradeConfigs = new Dictionary<ushort, List<RESINFO.ArmyUpgradeConfig>>();
    readonly Dictionary<ushort, RESINFO.ArmySkillConfig> _ArmySkillConfigs = new Dictionary<ushort, RESINFO.ArmySkillConfig>();

    public ArmyDataMgr()
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();

        // Each load passes its callback, so a later table update rebuilds the same dictionary
        // through the same Reset method.
        ResetArmyConfigInfo(resModule.GetTdrData<RESINFO.ArmyConfig>("ArmyConfig.bin", OnArmyConfigUpdated));
        ResetArmyUpgradeConfigInfo(resModule.GetTdrData<RESINFO.ArmyUpgradeConfig>("ArmyUpgradeConfig.bin", OnArmyUpgradeConfigUpdated));
        ResetArmySkillConfigInfo(resModule.GetTdrData<RESINFO.ArmySkillConfig>("ArmySkillConfig.bin", OnArmySkillConfigUpdated));
    }

    #region ArmyConfig
    void OnArmyConfigUpdated(byte[] inData)
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        RESINFO.ArmyConfig[] inTdrData = resModule.GetTdrData<RESINFO.ArmyConfig>(inData);
        ResetArmyConfigInfo(inTdrData);
    }

    void ResetArmyConfigInfo(RESINFO.ArmyConfig[] inData)
    {
        // Clearing first means rows dropped from an updated table do not linger.
        _ArmyConfigs.Clear();

        foreach (RESINFO.ArmyConfig item in inData)
        {
            _ArmyConfigs[item.wID] = item;
        }
    }

    /**
     * 通过ID 获取兵种基本配制
     */ 
    public RESINFO.ArmyConfig GetArmyConfigById(ushort id)
    {
        // An unknown ID yields null instead of throwing.
        return _ArmyConfigs.ContainsKey(id) ? _ArmyConfigs[id] : null;
    }
    #endregion

    #region ArmyUpgradeConfig
    void OnArmyUpgradeConfigUpdated(byte[] inData)
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        RESINFO.ArmyUpgradeConfig[] inTdrData = resModule.GetTdrData<RESINFO.ArmyUpgradeConfig>(inData);
        ResetArmyUpgradeConfigInfo(inTdrData);
    }
    void ResetArmyUpgradeConfigInfo(RESINFO.ArmyUpgradeConfig[] inData)
    {
        _ArmyUpgradeConfigs.Clear();

        foreach (RESINFO.ArmyUpgradeConfig item in inData)
        {
            // Lists are created per ID on first use, so an ID appears only when it has at least
            // one row.
            if(!_ArmyUpgradeConfigs.ContainsKey(item.wID))
                _ArmyUpgradeConfigs[item.wID] = new List<RESINFO.ArmyUpgradeConfig>();

            _ArmyUpgradeConfigs[item.wID].Add(item);
        }
    }
    /**
     * 通过ID 和 等级 获取兵种升级配制
     */
    public RESINFO.ArmyUpgradeConfig GetArmyUpgradeConfigByIdANDLevel(ushort id, byte level)
    {
        if (!_ArmyUpgradeConfigs.ContainsKey(id))
            return null;

        // Linear scan; if two rows share an ID and level, the first in table order wins.
        foreach (RESINFO.ArmyUpgradeConfig item in _ArmyUpgradeConfigs[id])
        {
            if (item.bLevel == level)
                return item;
        }

        return null;
    }
    #endregion

    #region ArmySkillCoinfig
    /**
     * 通过ID 获取兵种技能配制
     */
    public RESINFO.ArmySkillConfig GetArmySkillConfigById(ushort id)
    {
        return _ArmySkillConfigs.ContainsKey(id) ? _ArmySkillConfigs[id] : null;
    }

    void ResetArmySkillConfigInfo(RESINFO.ArmySkillConfig[] inData)
    {
        _ArmySkillConfigs.Clear();

        foreach (RESINFO.ArmySkillConfig item in inData)
        {
            _ArmySkillConfigs[item.wID] = item;
        }
    }

    void OnArmySkillConfigUpdated(byte[] inData)
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        RESINFO.ArmySkillConfig[] inTdrData = resModule.GetTdrData<RESINFO.ArmySkillConfig>(inData);
        ResetArmySkillConfigInfo(inTdrData);
    }
    #endregion

    //兵种须要的资源
    public uint GetArmyUse(ushort ID, int Level, PkgCS.ITEM_TYPE type)
    {
        // Returns zero when no upgrade config matches; a level above 255 wraps
        // when cast to byte.
        RESINFO.ArmyUpgradeConfig config = GetArmyUpgradeConfigByIdANDLevel(ID, (byte)Level);
        if (null == config)
            return 0;
        // Returns the count of the first consume entry whose bType equals the item type; types not
        // listed cost zero.
        foreach (RESINFO.ConsumeConfig cc in config.astConsumeConfigs)
        {
            if (cc.bType == (byte) type)
                return cc.dwNum;
        }

        return 0;
    }
	
    //兵种按释放顺序排序
	public void SortArmyList(ref List<int> armyList)
    {
        // A null or empty list is left untouched.
        if (null == armyList || armyList.Count <= 0)
            return;

        armyList.Sort((value1, value2) =>
                                    {
                                        // Each int packs the army ID above the low byte and the
                                        // level in the low byte; e.g. 0x0103 decodes to ID 1,
                                        // level 3, and the ushort cast keeps only bits 8 to 23 as
                                        // the ID.
                                        return CompareArmyHitOrder((ushort)(value1 >> 8), (byte)(value1 & 0xFF), (ushort)(value2 >> 8), (byte)(value2 & 0xFF));
                                    });
    }
	
	public int CompareArmyHitOrder(ushort armyId1, byte armyLevel1, ushort armyId2, byte armyLevel2)
    {
        RESINFO.ArmyUpgradeConfig armyUpgradeConfig1 = GetArmyUpgradeConfigByIdANDLevel(armyId1, armyLevel1);
        RESINFO.ArmyUpgradeConfig armyUpgradeConfig2 = GetArmyUpgradeConfigByIdANDLevel(armyId2, armyLevel2);
        // The result is the difference of the two iHitOrder values, so the sort runs ascending by
        // hit order; e.g. orders 2 and 5 give -3, placing the first army earlier. If either config
        // is missing, the pair compares equal.
        if (null != armyUpgradeConfig1 && null != armyUpgradeConfig2)
        {
            return armyUpgradeConfig1.iHitOrder - armyUpgradeConfig2.iHitOrder;
        }

        return 0;
    }


}
