/*
 * Builds in-memory lookup tables from binary config files for gangs, their icons, donation-driven
 * technology, commodities, dungeons, dungeon drops, battle resources and monsters, and answers UI
 * queries from them. The constructor asks the resource module for each file with an update
 * callback, then rebuilds the matching table; each later callback decodes the new bytes and runs
 * the same reset method. Every reset clears its table before refilling it, so a table always
 * reflects only the latest data set. The technology helpers derive star counts, progress text and
 * unlock counts from per-level cumulative star-experience thresholds. The dungeon helpers turn
 * comma-separated config strings into dungeon id lists and daily trophy allocation times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
using RESINFO;
using UnityEngine;

/// <summary>
/// Singleton that owns every table below. Reads are plain dictionary lookups, and nothing here
/// locks, so the tables are read and replaced by whatever thread runs the load and update
/// callbacks.
/// </summary>
public class GangDataManager : ResDataSingleton<GangDataManager> {
    /// <summary>
    /// Gang config rows keyed by dwOpenClanLevel; callers only ever read one record from it through
    /// GetGangConfigData.
    /// </summary>
    private readonly Dictionary<uint, GangConfigData> _mGangConfigTable = new Dictionary<uint, GangConfigData>();
    /// <summary>
    /// Icon configs keyed by dwId; a repeated id keeps the last row loaded.
    /// </summary>
    private readonly Dictionary<uint, GangIconConfigData> _mGangIconConfigTable = new Dictionary<uint, GangIconConfigData>();
    /// <summary>
    /// Donation configs keyed by dwTechnologyClass, which GetGangDonateConfig looks up with its
    /// mainLevel argument.
    /// </summary>
    private readonly Dictionary<uint, GangDonateConfig> _mGangDonateConfigTable = new Dictionary<uint, GangDonateConfig>();
    /// <summary>
    /// Technology entries grouped by dwId, one list per technology index holding one entry per
    /// level; a level is found by scanning the list for a matching EntryLevel.
    /// </summary>
    private readonly Dictionary<uint, List<GangDonateEntryConfig>> _mGangDonateEntryConfigTable = new Dictionary<uint, List<GangDonateEntryConfig>>();
    /// <summary>
    /// Commodity configs keyed by dwId.
    /// </summary>
    private readonly Dictionary<uint, GangCommodityConfig> _mGangCommodityConfigTable = new Dictionary<uint, GangCommodityConfig>();
    /// <summary>
    /// Dungeon configs keyed by dwChapterId.
    /// </summary>
    private readonly Dictionary<uint, GangDungeonConfig> _mGangDungeonConfigTable = new Dictionary<uint, GangDungeonConfig>();
    /// <summary>
    /// Battle resource configs keyed by wID.
    /// </summary>
    private readonly Dictionary<uint, BattleResConfig> _mBattleResConfigTable = new Dictionary<uint, BattleResConfig>();
    /// <summary>
    /// Dungeon drop configs keyed by the DungeonId copied into each entry.
    /// </summary>
    private readonly Dictionary<uint, GangDungeonDropConfig> _mGangDungeonDropConfigTable = new Dictionary<uint, GangDungeonDropConfig>();
    /// <summary>
    /// Monster configs keyed by their ushort MonsterId.
    /// </summary>
    private readonly Dictionary<ushort,SlgMonsterConfig> _mSlgMonsterConfigTable = new Dictionary<ushort, SlgMonsterConfig>();
    /// <summary>
    /// Each load passes its file name and the callback that rebuilds the same table, so later data
    /// updates reuse the reset logic used here. The reset methods read inData.Length, so each load
    /// must return an array, even an empty one, and not null.
    /// </summary>
    public GangDataManager() {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();
        var arrayBytes = dataModule.GetTdrData<ResGangConfig>("GangConfig.bin", OnDataUpdated);
        ResetData(arrayBytes);
        var icons = dataModule.GetTdrData<ResGangIconConfig>("GangIconConfig.bin",OnIconUpdate);
        ResetGangIconData(icons);
        var donates = dataModule.GetTdrData<ResGangDonateConfig>("GangDonateConfig.bin",OnDonateDataUpdated);
        ResetGangDonateData(donates);
        var donateEntries = dataModule.GetTdrData<ResGangDonateEntryConfig>("GangDonateEntryConfig.bin", OnDonateEntryDataUpdated);
        ResetGangDonateEntryData(donateEntries);
        var commodities = dataModule.GetTdrData<ResGangCommodityConfig>("GangCommodityConfig.bin",OnCommodityDataUpdated);
        ResetGangCommodityData(commodities);
        var dungeons = dataModule.GetTdrData<ResGangDungeonConfig>("GangDungeonConfig.bin",OnDungeonDataUpdated);
        ResetGangDungeonData(dungeons);
        var battleRes = dataModule.GetTdrData<BattleResConfig>("BattleResConfig.bin", OnBattleResConfigUpdated);
        ResetBattleResConfigData(battleRes);
        var dungeonDrops = dataModule.GetTdrData<ResGangDungeonDropConfig>("ResGangDungeonDropConfig.bin",OnGangDungeonDropConfigUpdated);
        ResetGangDungeonDropConfigData(dungeonDrops);
        var monsterConfigArray = dataModule.GetTdrData<ResSlgMonsterConfig>("SlgMonsterConfig.bin",OnSlgMonsterDataUpdated);
        ResetSlgMonsterConfigData(monsterConfigArray);
    }

    /// <summary>
    /// Update callback: decodes the new bytes with the resource module and replaces the battle
    /// resource table.
    /// </summary>
    public void OnBattleResConfigUpdated(byte[] inData) {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();
        var arrayBytes = dataModule.GetTdrData<BattleResConfig>(inData);
        ResetBattleResConfigData(arrayBytes);
    }
    /// <summary>
    /// Clears first, so an empty array leaves the table empty and rows dropped from the data do not
    /// survive; duplicate wID values keep the last row.
    /// </summary>
    public void ResetBattleResConfigData(BattleResConfig[] inData) {
        _mBattleResConfigTable.Clear();
        if (inData.Length > 0) {
            foreach (var battleResConfig in inData) {
                _mBattleResConfigTable[battleResConfig.wID] = battleResConfig;
            }
        }
    }

    /// <summary>
    /// Returns null for an id that was never loaded.
    /// </summary>
    public BattleResConfig GetBattleResConfigById(uint id) {
        return _mBattleResConfigTable.ContainsKey(id) ? _mBattleResConfigTable[id] : null;
    }
 
    #region ResetData
    /// <summary>
    /// Copies each row into a GangConfigData keyed by its open clan level; rows sharing a level
    /// overwrite one another, the later row winning.
    /// </summary>
    public void ResetData(ResGangConfig[] inData)
    {
        _mGangConfigTable.Clear();
        for (int i = 0; i < inData.Length; i++)
        {
            GangConfigData v = new GangConfigData();
            v.CopyFrom(inData[i]);
            _mGangConfigTable[inData[i].dwOpenClanLevel ] = v;
        }
    }
    /// <summary>
    /// Update callback for the gang config file; same decode-then-reset path as the constructor.
    /// </summary>
    public void OnDataUpdated(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangConfig>(inData);
        ResetData(arrayBytes);
    }
    /// <summary>
    /// Update callback for the icon file; decodes and replaces the icon table.
    /// </summary>
    public void OnIconUpdate(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangIconConfig>(inData);
        ResetGangIconData(arrayBytes);
    }
	
	/// <summary>
	/// Update callback for the donation file.
	/// </summary>
	public void OnDonateDataUpdated(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangDonateConfig>(inData);
        ResetGangDonateData(arrayBytes);
    }
	
	/// <summary>
	/// Update callback for the technology entry file.
	/// </summary>
	public void OnDonateEntryDataUpdated(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangDonateEntryConfig>(inData);
        ResetGangDonateEntryData(arrayBytes);
    }

    /// <summary>
    /// Rebuilds the icon table from scratch; duplicate ids keep the later row.
    /// </summary>
    public void ResetGangIconData(ResGangIconConfig[] inData)
    {
        _mGangIconConfigTable.Clear();
        for (int i = 0; i < inData.Length; i++)
        {
            GangIconConfigData v = new GangIconConfigData();
            v.CopyFrom(inData[i]);
            _mGangIconConfigTable[inData[i].dwId] = v;
        }
    }
	
	/// <summary>
	/// Rebuilds the donation table keyed by technology class; duplicate classes keep the later row.
	/// </summary>
	public void ResetGangDonateData(ResGangDonateConfig[] inData)
    {
        _mGangDonateConfigTable.Clear();
        for (int i = 0; i < inData.Length; i++)
        {
            GangDonateConfig v = new GangDonateConfig();
            v.CopyFrom(inData[i]);
            _mGangDonateConfigTable[inData[i].dwTechnologyClass] = v;
        }
    }

    /// <summary>
    /// Unlike the other resets this groups rows instead of overwriting: rows sharing a dwId are
    /// appended to one list in file order, so every level of a technology stays reachable.
    /// </summary>
    public void ResetGangDonateEntryData(ResGangDonateEntryConfig[] inData) {
        _mGangDonateEntryConfigTable.Clear();
        if (inData.Length > 0) {
            ResGangDonateEntryConfig[] donateEntries = new ResGangDonateEntryConfig[inData.Length];
            for (int i = 0; i < inData.Length; i++) {
                donateEntries[i] = inData[i];
                GangDonateEntryConfig v = new GangDonateEntryConfig();
                v.CopyFrom(inData[i]);

                // Creates the list the first time an index appears; later rows for the same index
                // are appended to it.
                if (!_mGangDonateEntryConfigTable.ContainsKey(donateEntries[i].dwId)) {
                    _mGangDonateEntryConfigTable[donateEntries[i].dwId] = new List<GangDonateEntryConfig>();
                }
                _mGangDonateEntryConfigTable[donateEntries[i].dwId].Add(v);
            }
        }
    }
	
	/// <summary>
	/// Update callback for the commodity file.
	/// </summary>
	public void OnCommodityDataUpdated(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangCommodityConfig>(inData);
        ResetGangCommodityData(arrayBytes);
    }

    /// <summary>
    /// Rebuilds the dungeon table keyed by chapter id; duplicate chapters keep the later row.
    /// </summary>
    public void ResetGangDungeonData(ResGangDungeonConfig[] inData)
    {
        _mGangDungeonConfigTable.Clear();
        if (inData.Length > 0)
        {
            var gangCommodityInfos = new ResGangDungeonConfig[inData.Length];
            for (var i = 0; i < inData.Length; i++)
            {
                gangCommodityInfos[i] = inData[i];
                var v = new GangDungeonConfig();
                v.CopyFrom(inData[i]);
                _mGangDungeonConfigTable[inData[i].dwChapterId] = v;
            }
        }
    }

    /// <summary>
    /// Rebuilds the drop table keyed by the DungeonId read from the copied entry, not from the raw
    /// row.
    /// </summary>
    public void ResetGangDungeonDropConfigData(ResGangDungeonDropConfig[] inData) {
        _mGangDungeonDropConfigTable.Clear();
        if (inData.Length  > 0) {
            for (int i = 0; i < inData.Length; i++) {
                GangDungeonDropConfig v = new GangDungeonDropConfig();
                v.CopyFrom(inData[i]);
                _mGangDungeonDropConfigTable[v.DungeonId] = v;
            }
        }
    }
    /// <summary>
    /// Rebuilds the monster table keyed by MonsterId from the copied entry; duplicates keep the
    /// later row.
    /// </summary>
    public void ResetSlgMonsterConfigData(ResSlgMonsterConfig[] inData)
    {
        _mSlgMonsterConfigTable.Clear();
        if(inData.Length > 0)
        {
            for (int i = 0; i < inData.Length; i++)
            {
                SlgMonsterConfig v = new SlgMonsterConfig();
                v.CopyFrom(inData[i]);
                _mSlgMonsterConfigTable[v.MonsterId] = v;
            }
        }
    }

    /// <summary>
    /// Returns null when the monster id is not in the table.
    /// </summary>
    public SlgMonsterConfig GetSlgMonsterConfigById(ushort id)
    {
        return _mSlgMonsterConfigTable.ContainsKey(id) ? _mSlgMonsterConfigTable[id] : null;
    }
    #endregion ResetData

    /// <summary>
    /// Returns null when no drop config exists for the dungeon.
    /// </summary>
    public GangDungeonDropConfig GetGangDungeonDropConfigByDungeonId(uint dungeonId) {
        return _mGangDungeonDropConfigTable.ContainsKey(dungeonId) ? _mGangDungeonDropConfigTable[dungeonId] : null;
    }
    #region GangCommodityConfig
    /// <summary>
    /// TryGetValue leaves the out value at its default on a miss, so an unknown id yields that
    /// default.
    /// </summary>
    public GangCommodityConfig GetGangCommodityConfig(uint id)
    {
        GangCommodityConfig v;
        _mGangCommodityConfigTable.TryGetValue(id, out v);
        return v;
    }
    /// <summary>
    /// Returns a new list on each call, so callers may modify it without touching the table.
    /// </summary>
    public List<GangCommodityConfig> GetGangCommodityConfigs()
    {
        return _mGangCommodityConfigTable.Select(config => config.Value).ToList();
    }
    #endregion

    #region GangIconConfigData
    /// <summary>
    /// A missing index yields the default value from TryGetValue.
    /// </summary>
    public GangIconConfigData GetGangIconData(uint index)
    {
        GangIconConfigData data;
        _mGangIconConfigTable.TryGetValue(index, out data);
        return data;
    }

    /// <summary>
    /// Returns a fresh list of all loaded icons.
    /// </summary>
    public List<GangIconConfigData> GetGangIconConfigDatas()
    {
        return _mGangIconConfigTable.Select(icon => icon.Value).ToList();
    }
    #endregion
    /// <summary>
    /// Fetches the move constants directly from the resource module on every call with no update
    /// callback, so nothing is cached in this class.
    /// </summary>
    public MoveGangConst[] GetMoveConst()
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();
        return dataModule.GetTdrData<MoveGangConst>("MoveGangConst.bin", null);

    }

    /// <summary>
    /// Returns the first non-null record the dictionary enumerates, or null when no gang config is
    /// loaded; the level keys play no part in the choice.
    /// </summary>
    public GangConfigData GetGangConfigData() {
        return _mGangConfigTable.Values.FirstOrDefault(config => config != null);
    }
    #region GangFunc
    #region ResDataFunc
    /// <summary>
    /// Update callback for the dungeon file.
    /// </summary>
    public void OnDungeonDataUpdated(byte[] inData) {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();

        var arrayBytes = dataModule.GetTdrData<ResGangDungeonConfig>(inData);
        ResetGangDungeonData(arrayBytes);
    }
    /// <summary>
    /// Update callback for the dungeon drop file.
    /// </summary>
    public void OnGangDungeonDropConfigUpdated(byte[] inData) {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();
        var arrayBytes = dataModule.GetTdrData<ResGangDungeonDropConfig>(inData);
        ResetGangDungeonDropConfigData(arrayBytes);
    }
    /// <summary>
    /// Update callback for the monster file.
    /// </summary>
    public void OnSlgMonsterDataUpdated(byte[] inData)
    {
        ResDataModule dataModule = Singleton<ResDataModule>.Instance();
        var arrayBytes  = dataModule.GetTdrData<ResSlgMonsterConfig>(inData);
        ResetSlgMonsterConfigData(arrayBytes);
    }
    #endregion ResDataFunc
    /// <summary>
    /// Rebuilds the commodity table keyed by dwId; duplicate ids keep the later row.
    /// </summary>
    public void ResetGangCommodityData(ResGangCommodityConfig[] inData) {
        _mGangCommodityConfigTable.Clear();
        if (inData.Length > 0) {
            ResGangCommodityConfig[] gangCommodityInfos = new ResGangCommodityConfig[inData.Length];
            for (int i = 0; i < inData.Length; i++) {
                gangCommodityInfos[i] = inData[i];
                GangCommodityConfig v = new GangCommodityConfig();
                v.CopyFrom(inData[i]);
                _mGangCommodityConfigTable[inData[i].dwId] = v;
            }
        }
    }
    /// <summary>
    /// Maps a member position code to a display label; codes 1 and 2 get colour-tagged labels, and
    /// 0 or any unknown code falls back to the plain label.
    /// </summary>
    public string GetPositionDesc(uint position) {
        switch (position) {
            case 0:
                return "成员";
            case 1:
                return "[9FD853]长老[-]";
            case 2:
                return "[FFA200]盟主[-]";
        }
        return "成员";

    }
    #region GangTechFuncs
    /// <summary>
    /// Looks the donation config up by its technology class key; a miss yields the default value.
    /// </summary>
    public GangDonateConfig GetGangDonateConfig(uint mainLevel) {
        GangDonateConfig v;
        _mGangDonateConfigTable.TryGetValue(mainLevel, out v);
        return v;
    }
   /// <summary>
   /// Finds the entry whose EntryLevel equals level within the list for index; returns null when
   /// the index is unknown or no entry has that level.
   /// </summary>
   public GangDonateEntryConfig GetGangDonateEntryConfig(uint index, uint level) {
        return _mGangDonateEntryConfigTable.ContainsKey(index) ? _mGangDonateEntryConfigTable[index].FirstOrDefault(info => info.EntryLevel == level) : null;
    }
   /// <summary>
   /// Each technology index contributes one less than the number of its entries, so an index with
   /// four level entries adds 3 to the total.
   /// </summary>
   public int GetTotalTechCount() {
        return _mGangDonateEntryConfigTable.Values.Sum(data => (data.Count() - 1));
    }

   /// <summary>
   /// Compares the gang's developed technology count with the medium and high unlock thresholds and
   /// counts entries with a non-zero EntryLevel. Below the medium threshold only MainLevel 1
   /// entries count; from medium, MainLevel 1 and 2 count; once both are reached, every main level
   /// counts. With thresholds 10 and 20 and 15 developed, only MainLevel 1 and 2 entries are
   /// counted. With no gang config loaded both thresholds are 0, so everything is counted.
   /// </summary>
   public int GetTotalUnlockedTechCount() {
       bool unlockMediumTechTreeEntry = GangInfo.GetDevelopedTechCount() >= GetUnlockMediumTechLevel();
       bool unlockHighTechTreeEntry = GangInfo.GetDevelopedTechCount() >= GetUnlockHighTechLevel();
       if (unlockMediumTechTreeEntry) {
           if (unlockHighTechTreeEntry) {
               return _mGangDonateEntryConfigTable.Values.Sum(entry => entry.Count(e => e.EntryLevel != 0));
           } else {
               return _mGangDonateEntryConfigTable.Values.Sum(entry => entry.Count(e => (e.MainLevel == 2 && e.EntryLevel != 0) || (e.MainLevel == 1 && e.EntryLevel != 0)));
           }
       } else {
           return _mGangDonateEntryConfigTable.Values.Sum(entry => entry.Count(e => e.MainLevel == 1 && e.EntryLevel != 0));
       }
    }

    /// <summary>
    /// Returns the configured TotalStars for the technology level, or 0 when no such entry exists.
    /// </summary>
    public int GetSingleTechTotalStarCount(uint techIndex, uint techLevel) {
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        return (int)(entryData == null ? 0 : entryData.TotalStars);
    }
    /// <summary>
    /// StarExp holds five per-star segments, read from index 0 to 4, whose running sums are the
    /// thresholds for stars 1 to 5. The star count is the number of thresholds exp has reached,
    /// capped at TotalStars. With segments 100, 200, 300, 400 and 500, exp 350 lies in [300, 600)
    /// and gives 2 stars; exp 1500 or more gives 5.
    /// </summary>
    public int GetSingleTechCurrentStarCount(uint techIndex, uint techLevel, uint exp) {
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return 0;
        }
        if (exp < entryData.StarExp[0]) {
            return Mathf.Min(0, GetSingleTechTotalStarCount(techIndex,techLevel));
        } 
        if (entryData.StarExp[0] <= exp && exp < entryData.StarExp[0] + entryData.StarExp[1]) {
            return Mathf.Min(1, GetSingleTechTotalStarCount(techIndex, techLevel));
        } 
        if (entryData.StarExp[0] + entryData.StarExp[1] <= exp && exp < entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2]) {
            return Mathf.Min(2, GetSingleTechTotalStarCount(techIndex, techLevel));
        } 
        if (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] <= exp && exp < entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3]) {
            return Mathf.Min(3, GetSingleTechTotalStarCount(techIndex, techLevel));
        } 
        if (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] <= exp && exp < entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4]) {
            return Mathf.Min(4, GetSingleTechTotalStarCount(techIndex, techLevel));
        } 
        if (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4] <= exp) {
            return Mathf.Min(5, GetSingleTechTotalStarCount(techIndex, techLevel));
        }
        return 0;
    }
    /// <summary>
    /// Shows exp against the cumulative threshold of the next star, using the same segments. With
    /// segments 100, 200, 300, 400, 500 and exp 350, the count is 2 and the text is "350 / 600". At
    /// 5 stars both sides show the full total of 1500. The star count is computed before the null
    /// check, but a missing entry returns "0 / 0" either way.
    /// </summary>
    public string GetGangTechCurrentDisplayExp(uint techIndex, uint techLevel, uint exp) {
        int current = GetSingleTechCurrentStarCount(techIndex, techLevel, exp);
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return "0 / 0";
        }
        switch (current) {
            case 0:
                return exp + " / " + entryData.StarExp[0];
            case 1:
                return exp + " / " + (entryData.StarExp[0] + entryData.StarExp[1]);
            case 2:
                return exp + " / " + (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2]);
            case 3:
                return exp + "/ " + (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3]);
            case 4:
                return exp + "/ " + (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4]);
            case 5:
                return (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4]) + " / " + (entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4]);
        }
        return "0 / 0";
    }
    /// <summary>
    /// Returns the experience gained within the current star segment while TotalStars leaves room
    /// for another star. Otherwise it returns the size of the segment just completed. With segments
    /// 100, 200, 300, 400, 500, exp 350 and TotalStars 5, the result is 350 - 100 - 200 = 50. If
    /// TotalStars were 2, the result would instead be 200.
    /// </summary>
    public uint GetGangTechDevelopCurrentStarExp(uint techIndex, uint techLevel, uint exp) {
        int current = GetSingleTechCurrentStarCount(techIndex, techLevel, exp);
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return 0;
        }
        switch (current) {
            case 0:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 0 ? exp : 0;
            case 1:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 1 ? exp - entryData.StarExp[0] : entryData.StarExp[0];

            case 2:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 2 ? exp - entryData.StarExp[0] - entryData.StarExp[1] : entryData.StarExp[1];
            case 3:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 3 ? exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2] : entryData.StarExp[2];
            case 4:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 4 ? exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2] - entryData.StarExp[3] : entryData.StarExp[3];
            case 5:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 5 ? exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2] - entryData.StarExp[3] - entryData.StarExp[4] : entryData.StarExp[4];
        }
        return 0;
    }
    /// <summary>
    /// A star value of 6 is treated as 5. When TotalStars covers the requested star, the method
    /// returns that star's own segment size. Otherwise it returns the previous segment, so star 3
    /// gives 300 with TotalStars 5 but 200 with TotalStars 2. Star 0, or anything above 6, gives 0.
    /// </summary>
    public uint GetGangTechStarExp(uint techIndex, uint techLevel, uint star) {
        if (star == 6) {
            star = 5;
        }
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return 0;
        }
        switch (star) {
            case 1:
                return GetSingleTechTotalStarCount(techIndex, techLevel) >= 1 ? entryData.StarExp[0] : 0;
            case 2:
                return GetSingleTechTotalStarCount(techIndex, techLevel) >= 2 ? entryData.StarExp[1] : entryData.StarExp[0];
            case 3:
                return GetSingleTechTotalStarCount(techIndex, techLevel) >= 3 ? entryData.StarExp[2] : entryData.StarExp[1];
            case 4:
                return GetSingleTechTotalStarCount(techIndex, techLevel) >= 4 ? entryData.StarExp[3] : entryData.StarExp[2];
            case 5:
                return GetSingleTechTotalStarCount(techIndex, techLevel) >= 5 ? entryData.StarExp[4] : entryData.StarExp[3];
        }
        return 0;
    }
    /// <summary>
    /// Gives the fraction of the current star segment already filled, or 1 once TotalStars allows
    /// no further star. With segments 100, 200, 300, 400, 500 and exp 350, the result is (350 -
    /// 300) / 300, about 0.167. The uint subtraction happens before the float cast, and exp is at
    /// least the subtracted sum in each branch reached.
    /// </summary>
    public float GetGangTechDevelopProgressPercent(uint techIndex, uint techLevel, uint exp) {
        int current = GetSingleTechCurrentStarCount(techIndex, techLevel, exp);
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return 0;
        }
        switch (current) {
            case 0:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 0 ? exp / (float)entryData.StarExp[0] : 1;
            case 1:
            return GetSingleTechTotalStarCount(techIndex, techLevel) > 1 ? (exp - entryData.StarExp[0]) / (float)entryData.StarExp[1] : 1;
            case 2:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 2 ? (exp - entryData.StarExp[0] - entryData.StarExp[1]) / (float)entryData.StarExp[2] : 1;
            case 3:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 3 ? (exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2]) / (float)entryData.StarExp[3] : 1;
            case 4:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 4 ? (exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2] - entryData.StarExp[3]) / (float)entryData.StarExp[4] : 1;
            case 5:
                return GetSingleTechTotalStarCount(techIndex, techLevel) > 5 ? (exp - entryData.StarExp[0] - entryData.StarExp[1] - entryData.StarExp[2] - entryData.StarExp[3] - entryData.StarExp[4]) / (float)entryData.StarExp[4] : 1;
        }
        return 0;
    }
    /// <summary>
    /// Upgrading needs exp at or above the sum of all five segments and an entry for the next
    /// level; an unknown current level returns false.
    /// </summary>
    public bool IsGangTechCanUpgrade(uint techIndex, uint techLevel, uint techExp) {
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) return false;
        return techExp >= entryData.StarExp[0] + entryData.StarExp[1] + entryData.StarExp[2] + entryData.StarExp[3] + entryData.StarExp[4] && GetGangDonateEntryConfig(techIndex, techLevel + 1) != null;
    }
    /// <summary>
    /// True only when the current level exists and level + 1 has no entry, so an unknown level is
    /// not reported as maxed.
    /// </summary>
    public bool IsGangTechReachMaxLevel(uint techIndex, uint techLevel) {
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) return false;
        return GetGangDonateEntryConfig(techIndex, techLevel + 1) == null;
    }
    /// <summary>
    /// Fixed label per effect type for the technology UI; any type not listed returns an empty
    /// string.
    /// </summary>
    public string GetGangTechEffectTypeDesc(ABSKILL_FUNC_DEF effectType) {
        switch (effectType) {
            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_WOOD_PLUS:
                return "木材产出加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_IRON_PLUS:
                return"铁矿产出加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_CRSYTAL_PLUS:
                return"水晶产出加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_DEPOT_PLUS:
                return"仓库保护加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_SPEED_PLUS:
                return"建造速度加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_HEALTH_PLUS:
                return"健康值恢复加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_WEAR_PLUS:
                return"装备耐久恢复加成";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_MARCH_PLUS:
                return"行军速度加成";

            case ABSKILL_FUNC_DEF.GDET_MEMBER01_COUNT:
                return"增加联盟人数";

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATE_COUNT:
                return"增加集结进攻的队员空位";

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATEHERO_COUNT:
                return"增加战争大厅可以容纳集结部队的英雄数量";

            case ABSKILL_FUNC_DEF.GDET_ORELEVEL_COUNT:
                return"提升搜索高级矿的几率";

            case ABSKILL_FUNC_DEF.GDET_FLOWER_COUNT:
                return"增加献花次数";

            case ABSKILL_FUNC_DEF.GDET_HELP_SPEED:
                return"增加帮助减少的时间";

            case ABSKILL_FUNC_DEF.GDET_FOOTMANATK_GROWTH:
                return"提升全体联盟成员的步兵、枪兵兵种伤害";

            case ABSKILL_FUNC_DEF.GDET_CAVALRYATK_GROWTH:
                return"提升全体联盟成员的骑兵、弓骑兵兵种伤害";

            case ABSKILL_FUNC_DEF.GDET_ARCHERATK_GROWTH:
                return"提升全体联盟成员的弓兵、弩兵兵种伤害";

            case ABSKILL_FUNC_DEF.GDET_VEHICULARATK_GROWTH:
                return"提升全体联盟成员的投石战车、冲锋战车兵种伤害";

            case ABSKILL_FUNC_DEF.GDET_FOOTMANDEF_GROWTH:
                return"降低敌方步兵、枪兵兵种造成的伤害";

            case ABSKILL_FUNC_DEF.GDET_CAVALRYDEF_GROWTH:
                return"降低敌方骑兵、弓骑兵兵种造成的伤害";

            case ABSKILL_FUNC_DEF.GDET_ARCHERDEF_GROWTH:
                return"降低敌方弓兵、弩兵兵种造成的伤害";

            case ABSKILL_FUNC_DEF.GDET_VEHICULARDEF_GROWTH:
                return"降低敌方投石战车、冲锋战车兵种造成的伤害";

            case ABSKILL_FUNC_DEF.GDET_STUDY_SPEED:
                return"加快科技研究速度";

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATE_SPEED:
                return"增加集结军队的行军速度";

            case ABSKILL_FUNC_DEF.GDET_EQUIPMENT_SPEED:
                return"锻造装备时间缩短";

            case ABSKILL_FUNC_DEF.GDET_HELP_COUNT:
                return"增加帮助次数";

            default:
                return "";
        }
    }
    /// <summary>
    /// Selects effect value 1, 2 or 3 of the level entry; any other index, or a missing entry,
    /// gives 0.
    /// </summary>
    public uint GetGangEffectValue(uint techIndex, uint techLevel, uint effectIndex) {
        GangDonateEntryConfig entryData = GetGangDonateEntryConfig(techIndex, techLevel);
        if (entryData == null) {
            return 0;
        }
        switch (effectIndex) {
            case 1:
                return entryData.Effect1Value;
            case 2:
                return entryData.Effect2Value;
            case 3:
                return entryData.Effect3Value;
        }
        return 0;

    }
    /// <summary>
    /// Percentage effects are stored in hundredths of a percent, so 250 shows as "+2.5%".
    /// Count-style effects print the raw number, as in "+3". Unlisted types return a localized
    /// placeholder from the language manager.
    /// </summary>
    public string GetGangTechEffectValueDesc(ABSKILL_FUNC_DEF effectType, uint effectValue) {
        switch (effectType) {
            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_WOOD_PLUS:
                return "+" + effectValue/100f +"%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_IRON_PLUS:
                return "+" + effectValue / 100f +"%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_CRSYTAL_PLUS:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_DEPOT_PLUS:
                return "+" + effectValue;

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_SPEED_PLUS:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_HEALTH_PLUS:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_WEAR_PLUS:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.ABSKILL_FUNC_MARCH_PLUS:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_MEMBER01_COUNT:
                return "+" + effectValue;

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATE_COUNT:
                return "+" + effectValue;

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATEHERO_COUNT:
                return "+" + effectValue ;

            case ABSKILL_FUNC_DEF.GDET_ORELEVEL_COUNT:
                return "+" + effectValue;

            case ABSKILL_FUNC_DEF.GDET_FLOWER_COUNT:
                return "+" + effectValue;

            case ABSKILL_FUNC_DEF.GDET_HELP_SPEED:
                return "+" + effectValue ;

            case ABSKILL_FUNC_DEF.GDET_FOOTMANATK_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_CAVALRYATK_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_ARCHERATK_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_VEHICULARATK_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_FOOTMANDEF_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_CAVALRYDEF_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_ARCHERDEF_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_VEHICULARDEF_GROWTH:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_STUDY_SPEED:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_CONCENTRATE_SPEED:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_EQUIPMENT_SPEED:
                return "+" + effectValue / 100f + "%";

            case ABSKILL_FUNC_DEF.GDET_HELP_COUNT:
                return "+" + effectValue;

            default:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂未开放");
        }
    }
    /// <summary>
    /// Threshold of developed technologies that opens MainLevel 2 entries, read from the single
    /// gang config record; 0 when none is loaded.
    /// </summary>
    public uint GetUnlockMediumTechLevel() {
        GangConfigData data = GetGangConfigData();
        return data != null ? data.DonateUnlockMediumTechLevel : 0;
    }
    /// <summary>
    /// Threshold that opens every main level; 0 when no gang config is loaded.
    /// </summary>
    public uint GetUnlockHighTechLevel() {
        GangConfigData data = GetGangConfigData();
        return data != null ? data.DonateUnlockHighTechLevel : 0;
    }
    #endregion GangTechFuncs
    #region GangDungeonFuncs
    /// <summary>
    /// A missing chapter yields the default value from TryGetValue.
    /// </summary>
    public GangDungeonConfig GetGangDungeonConfig(uint chapterId) {
        GangDungeonConfig v;
        _mGangDungeonConfigTable.TryGetValue(chapterId, out v);
        return v;
    }
    /// <summary>
    /// Returns a new list of every dungeon config in the table.
    /// </summary>
    public List<GangDungeonConfig> GetAllGangDungoen() {
        return _mGangDungeonConfigTable.Select(config => config.Value).ToList();
    }

    /// <summary>
    /// Splits the chapter's comma-separated dungeon ids and keeps only those that parse as uint.
    /// "101, 102" gives [101, 102], because surrounding spaces are accepted. An unknown chapter or
    /// an empty string gives an empty list.
    /// </summary>
    public List<uint> GetGangDungeonWave(uint chapterId) {
        List<uint> result = new List<uint>();
        GangDungeonConfig config;
        if (!_mGangDungeonConfigTable.TryGetValue(chapterId,out config)) return result;
        string[] ids = config.ChapterDungeonId.Split(',');
        foreach (var id in ids) {
            uint dungeonId;
            if (uint.TryParse(id, out dungeonId)) {
                result.Add(dungeonId);
            }
        }
        return result;
    }

    /// <summary>
    /// Builds the trophy allocation times for one day as seconds since midnight, starting from
    /// midnight of the current server date. Begin and end times are "hour,minute,second" strings,
    /// and each needs at least three comma-separated fields or the indexing throws. A field that
    /// fails to parse counts as 0. With begin "20,0,0", end "21,0,0" and an interval of 1800, the
    /// result is 72000, 73800 and 75600. An end time earlier than the begin time gives an empty
    /// list.
    /// </summary>
    public List<int> GetGangDungeonTrophyAllocationTimePoint() {
        List<int> result = new List<int>();
        GangConfigData data = GetGangConfigData();
        if (data == null) return result;
        DateTime dateTime = new DateTime(HeartBeat.Instance.CurrentServerDateTime.Year, HeartBeat.Instance.CurrentServerDateTime.Month, HeartBeat.Instance.CurrentServerDateTime.Day, 0, 0, 0);
        int beginHour;
        int.TryParse(data.DungeonTrophyAllocateBeginTime.Split(',')[0],out beginHour);
        int beginMinute;
        int.TryParse(data.DungeonTrophyAllocateBeginTime.Split(',')[1], out beginMinute);
        int beginSecond;
        int.TryParse(data.DungeonTrophyAllocateBeginTime.Split(',')[2], out beginSecond);
        int endHour;
        int.TryParse(data.DungeonTrophyAllocateEndTime.Split(',')[0], out endHour);
        int endMinute;
        int.TryParse(data.DungeonTrophyAllocateEndTime.Split(',')[1], out endMinute);
        int endSecond;
        int.TryParse(data.DungeonTrophyAllocateEndTime.Split(',')[2], out endSecond);
        DateTime beginTime = dateTime.AddSeconds(beginHour * 3600 + beginMinute * 60 + beginSecond);
        DateTime endTime = dateTime.AddSeconds(endHour * 3600 + endMinute * 60 + endSecond);
        // The comparison is inclusive, so an end time that falls exactly on a step is also
        // recorded.
        while (DateTime.Compare(beginTime, endTime) <= 0) {
            result.Add(beginTime.Hour*3600 + beginTime.Minute*60 + beginTime.Second);
            beginTime = beginTime.AddSeconds(data.DungeonTrophyAllocateInterval);
        }
        return result;

    }

    #endregion GangDungeonFuncs
    #endregion GangFunc
}
