/*
 * Builds lookup tables for towers from binary config files loaded through the resource data
 * module, and answers queries about tower names, star-up costs, attribute gains, level-up
 * experience, enhance-level icons and fighting values. The constructor loads the creation-cost
 * table, then calls OnDataUpdated, which reads each file by name, registers itself as that file's
 * reload callback and rebuilds the tables. Base rows fill the tower table first, and strengthen
 * rows are then attached only to towers already in it. Every query reads these tables, returning
 * 0, null or an empty string when a key is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;
using ETowerSkillType = PkgCS.ResETowerSkillType;


public class TowerDataManager : ResDataSingleton<TowerDataManager>
{
    /// <summary>
    /// Dictionary key for a tower's star-up rows; SortedDictionary finds and orders entries through
    /// CompareTo, so keys built separately with the same star level match and iterate from low star
    /// to high.
    /// </summary>
    public struct StrengthenKey : IComparable<StrengthenKey>
    {
        private UIntSimpleCryptoWrapper _StarLevel;

        public uint StarLevel
        {
            // A default-constructed key has no wrapper yet, so both accessors create one on first
            // use.
            get
            {
                if (_StarLevel == null)
                    _StarLevel = new UIntSimpleCryptoWrapper();
                return _StarLevel.Value;
            }
            set
            {
                if (_StarLevel == null)
                    _StarLevel = new UIntSimpleCryptoWrapper();
                _StarLevel.Value = value;
            }
        }

        public StrengthenKey(uint star) : this()
        {
            _StarLevel = new UIntSimpleCryptoWrapper();
            _StarLevel.Value = star;
        }

        public int CompareTo(StrengthenKey other)
        {
            // The sign of the difference gives the order, for example star 5 against star 3 yields
            // 2, so 5 sorts after 3.
            return (int)(this.StarLevel) - (int)(other.StarLevel);
        }
    }

    public class TowerInfo : UIItemData
    {
        /// <summary>
        /// Filled by copying one ResTowerInfo row in OnDataUpdated.
        /// </summary>
        public ResTowerCryptoInfo BaseInfo; // 塔基本配置信息.

        public SortedDictionary<UInt16, ResTowerUpgradeCryptoInfo> UpgradeInfo = new SortedDictionary<ushort, ResTowerUpgradeCryptoInfo>(); //塔强化信息
        public SortedDictionary<StrengthenKey, ResTowerStrengthenCryptoInfo> StrengthenInfo = new SortedDictionary<StrengthenKey, ResTowerStrengthenCryptoInfo>(); // 塔升星信息

        // 技能解锁信息（解锁技能和升星的关系）
        public Dictionary<ETowerSkillType, List<StrengthenKey>> SkillUnlockInfo =
            new Dictionary<ETowerSkillType, List<StrengthenKey>>();
    }

    private List<TowerInfo> mTowerInfoList = new List<TowerInfo>();
    private Dictionary<ushort, TowerInfo> mTowerInfoTable = new Dictionary<ushort, TowerInfo>();
    public List<TowerInfo> TowerInfoList { get { return mTowerInfoList; } }
    public Dictionary<ushort, TowerInfo> TowerInfoTable { get { return mTowerInfoTable; } }
    private Dictionary<ushort, RESINFO.ResSkillSettingInfo> mSkillSettingInfoTable = new Dictionary<ushort, RESINFO.ResSkillSettingInfo>();
    private Dictionary<int, RESINFO.TowerCreateCostConfig> mTowerCreateTable = new Dictionary<int, RESINFO.TowerCreateCostConfig>();
    public List<uint> NewTowerList = new List<uint>();
    public Dictionary<uint, RESINFO.ResTowerUpgradeInfo> TowerUpgradeInfo
    {
        get
        {
            return mTowerUpgradeInfo;
        }
    }

    private Dictionary<uint, RESINFO.ResTowerUpgradeInfo> mTowerUpgradeInfo = new Dictionary<uint, RESINFO.ResTowerUpgradeInfo>();
    private Dictionary<uint, RESINFO.ResTowerEnhanceLevelIconInfo> mTowerQualityIconInfo = new Dictionary<uint, RESINFO.ResTowerEnhanceLevelIconInfo>();

    public Dictionary<UInt16, RESINFO.ResTowerInfo> TowerConfigInfo { get { return mTowerConfigInfo; } }
    private Dictionary<UInt16, RESINFO.ResTowerInfo> mTowerConfigInfo = new Dictionary<UInt16, RESINFO.ResTowerInfo>();

    private Dictionary<uint, RESINFO.TowerSkillUnlockConditionInfo> mTowerSkillUnlockConditionInfos =
        new Dictionary<uint, RESINFO.TowerSkillUnlockConditionInfo>();

    /// <summary>
    /// The creation-cost file is given its own callback, which parses the bytes it receives rather
    /// than re-reading by name.
    /// </summary>
    public TowerDataManager()
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var towerCreateData = resDataModule.GetTdrData<RESINFO.TowerCreateCostConfig>("TowerCreateCostConfig.bin", OnTowerCreateDataUpdated);
        SetTowerCreateData(towerCreateData);
        OnDataUpdated(null);
    }

    /// <summary>
    /// inData is not read; each file is fetched again by name, and OnDataUpdated is passed as its
    /// callback so a change to any of these files rebuilds all tables.
    /// </summary>
    public void OnDataUpdated(byte[] inData)
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResTowerInfo[] TowerInfoConfig =
            resDataModule.GetTdrData<RESINFO.ResTowerInfo>("ResTowerInfo.bin", OnDataUpdated);
        RESINFO.ResTowerUpgradeInfo[] TowerUpgradeInfoConfig = resDataModule.GetTdrData<RESINFO.ResTowerUpgradeInfo>("ResTowerUpgradeInfo.bin", OnDataUpdated);
        RESINFO.ResTowerStrengthenInfo[] TowerStrengthenConfig = resDataModule.GetTdrData<RESINFO.ResTowerStrengthenInfo>("ResTowerStrengthenInfo.bin", OnDataUpdated);
        RESINFO.ResTowerEnhanceLevelIconInfo[] TowerQualityConfig = resDataModule.GetTdrData<RESINFO.ResTowerEnhanceLevelIconInfo>("ResTowerEnhanceLevelIconInfo.bin", OnDataUpdated);
        RESINFO.TowerSkillUnlockConditionInfo[] towerSkillUnlockConditionInfos =
            resDataModule.GetTdrData<RESINFO.TowerSkillUnlockConditionInfo>("SkillUnlockCondition.bin", OnDataUpdated);
        RESINFO.ResFightingCalculationConfig[] fightingConfigs =
            resDataModule.GetTdrData<RESINFO.ResFightingCalculationConfig>("FightingCalculationConfig.bin",
                OnDataUpdated);
        // Only these three are cleared. The upgrade, icon and unlock-condition tables overwrite by
        // key, so rows removed from the data stay after a reload.
        mTowerInfoTable.Clear();
        mTowerInfoList.Clear();
        mTowerConfigInfo.Clear();
        // Each base row yields one TowerInfo, kept both in list order and by wId; a later repeated
        // wId would replace the table entry but not the list entry.
        for (int i = 0; i < TowerInfoConfig.Length; ++i)
        {
            // Add throws on a repeated wId within one load.
            mTowerConfigInfo.Add(TowerInfoConfig[i].wId, TowerInfoConfig[i]);
            var info = TowerInfoConfig[i];
            var key = new TowerInfo
                      {
                          BaseInfo = new ResTowerCryptoInfo()
                      };
            key.BaseInfo.CopyFrom(info);
            mTowerInfoList.Add(key);
            mTowerInfoTable[info.wId] = key;
        }

        for (int i = 0; i < TowerUpgradeInfoConfig.Length; ++i)
        {
            var info = TowerUpgradeInfoConfig[i];
            if (mTowerUpgradeInfo.ContainsKey(info.wLevel))
            {
                mTowerUpgradeInfo[info.wLevel] = info;
            }
            else
            {
                mTowerUpgradeInfo.Add(info.wLevel, info);
            }
        }

        // Strengthen rows whose wId has no base row are dropped, so base rows must be loaded
        // before this loop runs.
        for (int i = 0; i < TowerStrengthenConfig.Length; ++i)
        {
            var info = TowerStrengthenConfig[i];
            TowerInfo tower;
            if (mTowerInfoTable.TryGetValue(info.wId, out tower))
            {
                var key = new StrengthenKey
                {
                    StarLevel = info.wStarLevel
                };
                tower.StrengthenInfo[key] = new ResTowerStrengthenCryptoInfo();
                tower.StrengthenInfo[key].CopyFrom(info);
                // A skill's list is indexed by skill level, each slot holding the star key that
                // unlocks that level; the list is padded with the current key up to
                // wUnlockSkillLevel, so with rows read in order, star 3 unlocking level 0 and then
                // star 5 unlocking level 2 gives [3, 5, 5]. A row for a level already covered adds
                // nothing.
                if (info.wUnlockSkill > 0)
                {
                    List<StrengthenKey> tplSkillInfo;
                    // if the skill is unlocked by the star-up, 
                    // then fill in more starlevel's record to make sure the quickquery
                    if (!tower.SkillUnlockInfo.TryGetValue((ETowerSkillType)info.wUnlockSkill, out tplSkillInfo))
                    {
                        tplSkillInfo = new List<StrengthenKey>();
                        tower.SkillUnlockInfo[(ETowerSkillType)info.wUnlockSkill] = tplSkillInfo;
                    }
                    
                    while (tplSkillInfo.Count < info.wUnlockSkillLevel + 1)
                    {
                        tplSkillInfo.Add(key);
                    }
                }
            }
        }

        for (int i = 0; i < TowerQualityConfig.Length; ++i)
        {
            var info = TowerQualityConfig[i];
            if (mTowerQualityIconInfo.ContainsKey(info.wEnhanceLevelColor))
            {
                mTowerQualityIconInfo[info.wEnhanceLevelColor] = info;
            }
            else
            {
                mTowerQualityIconInfo.Add(info.wEnhanceLevelColor, info);
            }
        }

        for (int i = 0; i < towerSkillUnlockConditionInfos.Length; ++i)
        {
            var info = towerSkillUnlockConditionInfos[i];
            if (mTowerSkillUnlockConditionInfos.ContainsKey(info.dwConditionId))
            {
                mTowerSkillUnlockConditionInfos[info.dwConditionId] = info;
            }
            else
            {
                mTowerSkillUnlockConditionInfos.Add(info.dwConditionId, info);
            }
        }

        // Skill settings are keyed by skill type, a later row with the same type replacing an
        // earlier one.
        RESINFO.ResSkillSettingInfo[] towerSkillConfig = resDataModule.GetTdrData<RESINFO.ResSkillSettingInfo>("ResSkillSettingInfo.bin", OnDataUpdated);
        mSkillSettingInfoTable.Clear();
        for (int i = 0; i < towerSkillConfig.Length; ++i)
        {
            var info = towerSkillConfig[i];
            mSkillSettingInfoTable[info.wSkillType] = info;
        }

        // Cleared before rebuilding so a reload does not append another copy of every row.
        mFightingCalculationTable.Clear();
        // Groups fighting rows per tower, keeping file order inside each list.
        foreach (var config in fightingConfigs)
        {
            ResFightingCalculationCryptoInfo key = new ResFightingCalculationCryptoInfo();
            key.CopyFrom(config);
            if (!mFightingCalculationTable.ContainsKey(key.TowerId))
            {
                mFightingCalculationTable[key.TowerId] = new List<ResFightingCalculationCryptoInfo>();
            }
            mFightingCalculationTable[key.TowerId].Add(key);
        }
    }

    readonly Dictionary<uint, List<RESINFO.ResFightingCalculationConfig>> _mFightingCalculationInfo = new Dictionary<uint, List<RESINFO.ResFightingCalculationConfig>>();
    private readonly Dictionary<uint, List<ResFightingCalculationCryptoInfo>> mFightingCalculationTable = new Dictionary<uint, List<ResFightingCalculationCryptoInfo>>();


    /// <summary>
    /// Returns the shared list itself, or null when the tower has no fighting rows.
    /// </summary>
    public List<ResFightingCalculationCryptoInfo> GetTowerFightingEntry(uint towerId)
    {
        return mFightingCalculationTable.ContainsKey(towerId) ? mFightingCalculationTable[towerId] : null;
    }

    /// <summary>
    /// Yields 0 for an unknown tower or when slot exceeds 5, enhance level exceeds 13 or enchant
    /// level exceeds 5; otherwise the value comes from the first row for that enhance level, and 0
    /// when none matches.
    /// </summary>
    public float GetTowerEquipmentEnchantFighting(uint towerId, uint towerEnhanceLevel, uint slotIndex, uint enchantLevel)
    {
        if (!mFightingCalculationTable.ContainsKey(towerId) ||
            slotIndex > 5u ||
            towerEnhanceLevel > 13u ||
            enchantLevel > 5u)
            return 0f;

        return mFightingCalculationTable[towerId]
            .Where(data => data.EnhanceLevel == towerEnhanceLevel)
            .Select(data => data.EquipmentEnchantFighting[slotIndex].astEnchant[enchantLevel].fFighting)
            .FirstOrDefault();
    }

    /// <summary>
    /// An empty string is returned when the level has no row or its row is null; otherwise the icon
    /// bytes are decoded as UTF-8.
    /// </summary>
    public string GetTowerEnhanceLevelIcon(uint enhancelevel)
    {
        if (!mTowerQualityIconInfo.ContainsKey(enhancelevel) ||
            mTowerQualityIconInfo[enhancelevel] == null)
            return string.Empty;
        return StringUtility.UTF8BytesToString(mTowerQualityIconInfo[enhancelevel].szEnhanceLevelIcon);
    }

    public void OnTowerCreateDataUpdated(byte[] inData)
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var towerCreateData = resDataModule.GetTdrData<RESINFO.TowerCreateCostConfig>(inData);
        SetTowerCreateData(towerCreateData);
    }

    /// <summary>
    /// Null input leaves the current table untouched; otherwise it is rebuilt, rows sharing a game
    /// mode keeping the last one.
    /// </summary>
    public void SetTowerCreateData(RESINFO.TowerCreateCostConfig[] data)
    {
        if (data != null)
        {
            mTowerCreateTable.Clear();
            for (int i = 0; i < data.Length; ++i)
            {
                mTowerCreateTable[data[i].iGameMode] = data[i];
            }
        }
    }

    /// <summary>
    /// Returns null when the tower type is not in the table.
    /// </summary>
    public TowerInfo GetTowerInfo(ushort towType)
    {
        TowerInfo info;
        mTowerInfoTable.TryGetValue(towType, out info);
        return info;
    }

    /// <summary>
    /// Scans every star row instead of looking up the key, so if several rows carried the star
    /// level the last in star order would win; the result is 0 for an unknown tower, a missing star
    /// level or an attribute type other than the three handled.
    /// </summary>
    public float GetTowerAttributeIncrease(ushort towerId, uint starLevel, EAttributeType attrtype)
    {
        float retValue = 0f;
        
        TowerInfo info;
        if (mTowerInfoTable.TryGetValue(towerId, out info))
        {
            var iter = info.StrengthenInfo.GetEnumerator();
            while (iter.MoveNext())
            {
                var tinfo = iter.Current.Value;
                if (tinfo != null && tinfo.wStarLevel == starLevel)
                {
                    switch (attrtype)
                    {
                        case EAttributeType.eStrength:
                            retValue = tinfo.fStrengthIncrease;
                            break;
                        case EAttributeType.eAgility:
                            retValue = tinfo.fAgilityIncrease;
                            break;
                        case EAttributeType.eIntelligence:
                            retValue = tinfo.fIntellectIncrease;
                            break;
                    }
                }
            }
        }

        return retValue;
    }

    /// <summary>
    /// Returns 0 when the tower or the star level has no row.
    /// </summary>
    public uint GetStrenghChipCount(ushort resId, uint starLvl)
    {
        if(mTowerInfoTable.ContainsKey(resId) &&
        mTowerInfoTable[resId] != null &&
        mTowerInfoTable[resId].StrengthenInfo != null)
        {
            StrengthenKey key = new StrengthenKey
            {
                StarLevel = starLvl
            };
            if (mTowerInfoTable[resId].StrengthenInfo.ContainsKey(key) &&
                mTowerInfoTable[resId].StrengthenInfo[key] != null)
                return mTowerInfoTable[resId].StrengthenInfo[key].wStrengthChipCount;
        }
        return 0;
    }

    /// <summary>
    /// True only when starLvl has a row and starLvl + 1 does not, for example rows for stars 1 to 5
    /// and starLvl 5; an unknown tower gives false.
    /// </summary>
    public bool IsReachMaxStar(uint resId, uint starLvl, uint strengthLvl)
    {
        ushort towerId = (ushort)resId;
        TowerInfo towerInfo;
        if(mTowerInfoTable.TryGetValue(towerId, out towerInfo) &&
        towerInfo != null &&
        towerInfo.StrengthenInfo != null)
        {
            var strengthenInfo = towerInfo.StrengthenInfo;
            if (strengthenInfo.ContainsKey(new StrengthenKey(starLvl)) &&
                !strengthenInfo.ContainsKey(new StrengthenKey(starLvl + 1)))
                return true;
        }
        return false;
    }

    // level从1开始，rank从1开始
    public uint GetTowerLevelUpInfo(uint level, uint rank)
    {
        RESINFO.ResTowerUpgradeInfo towerUpgradeInfo;
        if (mTowerUpgradeInfo.TryGetValue(level, out towerUpgradeInfo))
        {
            // rank picks one of the five experience columns, rank 3 returning dwExp3; an unknown
            // level returns 0.
            uint[] exp = new uint[] { towerUpgradeInfo.dwExp1, towerUpgradeInfo.dwExp2, towerUpgradeInfo.dwExp3, towerUpgradeInfo.dwExp4, towerUpgradeInfo.dwExp5 };
            return exp[rank - 1];
        }
        return 0;
    }

    public string GetTowerTypeSprite(uint type)
    {
        // Types 1, 2 and 3 map to distinct sprites, and any other value falls back to the type 1
        // sprite.
        switch (type)
        {
            case 1:
                return "interface_091";
            case 2:
                return "interface_093";
            case 3:
                return "interface_092";
        }
        return "interface_091";
    }

    public RESINFO.TowerSkillUnlockConditionInfo GetTowerSkillUnlockInfo(uint skillIndex)
    {
        RESINFO.TowerSkillUnlockConditionInfo unlockInfo;
        if (mTowerSkillUnlockConditionInfos.TryGetValue(skillIndex, out unlockInfo))
        {
            return unlockInfo;
        }
        return null;
    }

    /// <summary>
    /// The index is the enhance level, 0 to 13; each entry wraps the name in a colour tag, some
    /// with a +1 to +4 suffix.
    /// </summary>
    static readonly string[] TowerNameColorSuffix =
    {
        "[FFFFFF]{0}[-]",       //白色
        "[00FF00]{0}[-]",       //绿色
        "[00FF00]{0}+1[-]",
        "[007FFF]{0}[-]",       //蓝色
        "[007FFF]{0}+1[-]",
        "[007FFF]{0}+2[-]",
        "[FF00FF]{0}[-]",       //紫色
        "[FF00FF]{0}+1[-]",
        "[FF00FF]{0}+2[-]",
        "[FF00FF]{0}+3[-]",
        "[FF00FF]{0}+4[-]",
        "[FF9966]{0}[-]",       //橙色
        "[FF9966]{0}+1[-]",
        "[FF9966]{0}+2[-]",
    };

    /// <summary>
    /// The enhance level is used directly as the index, so it must lie between 0 and 13.
    /// </summary>
    public string GetTowerEnhanceLevelName(uint enhanceLevel, string towerName)
    {
        return string.Format(TowerNameColorSuffix[enhanceLevel], towerName);
    }

    /// <summary>
    /// Unknown towers give an empty string; names are stored as UTF-8 bytes.
    /// </summary>
    public string GetTowerName(ushort towerId)
    {
        return mTowerConfigInfo.ContainsKey(towerId) ? StringUtility.UTF8BytesToString(mTowerConfigInfo[towerId].szName) : "";
    }
}
