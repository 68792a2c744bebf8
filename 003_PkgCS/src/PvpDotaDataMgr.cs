/*
 * Client-side state and static-table cache for a tower-defence PvP mode: ranking, challenge
 * counts, attack and defence tower lineups, and spawn data built from monster tables. At
 * construction, init pulls each binary table from ResDataModule and registers a callback per
 * table; the load and every later update go through one Reset method per table, which rebuilds the
 * lookup. The query methods turn those lookups into spawn batches and MonsterParam lists for a
 * battle. The network methods read and write lineups, ranks, combat results and replays on the
 * server, writing the results back into the public fields here. EnterGame, SaveGameData and the
 * replay path all read the PvpDotaTeamInfo objects, so one of them must be filled first.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;
using RESINFO;
using eRankType = PkgCS.eRankType;
using Assets.Scripts.Info;

/// <summary>
/// Singleton holding both mutable player PvP state (public fields set by network responses) and
/// dictionaries rebuilt from static tables; most lookups return null when an id is absent rather
/// than throwing.
/// </summary>
public class PvpDotaDataMgr :  ResDataSingleton< PvpDotaDataMgr>
{
	/// <summary>
	/// Constant tower-slot count, separate from the per-map bTowerCount that GetMapMaxTowerCnt
	/// reads from the map table.
	/// </summary>
	public readonly int MaxMapTowerCnt = 5;
    //挑战冷却
    public UInt64 ChallengeCD = 0;
    /// <summary>
    /// Remaining challenge attempts; RequestMyPvpMsg and RequestMyPvpMsgTwo recompute it from the
    /// server's buy and combat counts.
    /// </summary>
    public int ChallengeTimes = 5;
    /// <summary>
    /// Number of extra attempts already bought; GetBuyTimesCost uses it as the row id for the price
    /// of the next purchase.
    /// </summary>
    public int BuyChallengeTimesCnt = 0;
    /// <summary>
    /// Number of cooldown clears already used; GetClearCDCost uses it as the row id for the price
    /// of the next clear.
    /// </summary>
    public int ClearCDTimes = 0;
    /// <summary>
    /// Player's current rank from the server; on a win, SaveGameData subtracts the opponent's rank
    /// from it to get the rank change recorded in the replay.
    /// </summary>
    public uint PvpDotaRank = 0;
    public uint HightRank = 0;
    /// <summary>
    /// Full player record from the last GetMyselfData response.
    /// </summary>
    public PlayerData MyPvpDotaPlayerInfo = null;
    /// <summary>
    /// Opponent of the current challenge; SaveGameData reads its rank, name, level and VIP level,
    /// so it must be set before a combat ends.
    /// </summary>
    public DotaPVPRankingNode ChallengePlayerInfo = null;
    /// <summary>
    /// Server time of the last successful daily-rank fetch; MinValue means no fetch yet, which
    /// always fails the cache-window test in RequestDailyRank.
    /// </summary>
    public DateTime LastGetDailyRankTime = DateTime.MinValue;
    /// <summary>
    /// Cached daily rank response, reused by RequestDailyRank while it is still inside the current
    /// reward window.
    /// </summary>
    public CSPKG RankPkg = null;

    //封保阵容
    private List<uint> DefendTowerID = new List<uint>() { 101, 103, 105, 110, 112 };

    /// <summary>
    /// Defender side of the current or replayed battle; CombatEnd and SaveGameData read its openId,
    /// map, name and cards.
    /// </summary>
    public PvpDotaTeamInfo PvpDotaTeamInfoDefend = null;
    /// <summary>
    /// Attacker side, filled by GeneralFightInfo for a live fight or by RequestGetFullInfoResponse
    /// for a replay.
    /// </summary>
    public PvpDotaTeamInfo PvpDotaTeamInfoAttake = null;
    public uint MyPvpMapIdCombat = 1;

     /// <summary>
     /// Snapshot made by the MyPvpTeamCombat setter, the same length as the previous lineup, with 0
     /// in every slot whose tower is missing from the new lineup.
     /// </summary>
     public List<uint> LastMyPvpTeamCombat = new List<uint>();//上次战斗队伍
    private List<uint> m_MyPvpTeamCombat=null;
    /// <summary>
    /// Tower ids of the attack lineup, one per slot, with 0 for an empty slot; the setter also
    /// rebuilds LastMyPvpTeamCombat.
    /// </summary>
    public List<uint> MyPvpTeamCombat
    {
        get { return m_MyPvpTeamCombat; }
        set 
         {
             // On first assignment the old list is empty, so the snapshot below ends up empty too.
             if (m_MyPvpTeamCombat == null)
                 m_MyPvpTeamCombat = new List<uint>();
             LastMyPvpTeamCombat.Clear();
            // For each old slot, keep its tower id if it appears anywhere in the new lineup,
            // otherwise write 0; e.g. old [7,8,9] and new [9,7,4] give [7,0,9].
            for (int i = 0; i < m_MyPvpTeamCombat.Count; i++)
            {
                bool IsFind = false;
                for (int k = 0; k < value.Count; k++)
                {
                    if (m_MyPvpTeamCombat[i] == value[k])
                    {
                        IsFind = true;
                        break;
                    }
                }
                if (IsFind)
                    LastMyPvpTeamCombat.Add(m_MyPvpTeamCombat[i]);
                else
                    LastMyPvpTeamCombat.Add(0);
            }  
            // The new list is stored by reference, so later changes to the caller's list show up
            // here.
            m_MyPvpTeamCombat = value; 
        }
    }
    public uint MyPvpMapIdDefend = 1;
    /// <summary>
    /// Tower ids of the defence lineup in slot order, 0 for empty; filled from the server or after
    /// a successful team update.
    /// </summary>
    public List<uint> MyPvpTeamDefend = null;
    /// <summary>
    /// Battle random seed; GeneralFightInfo draws it for a live fight, a replay takes it from the
    /// server, and SaveGameData stores it in the replay as a ushort.
    /// </summary>
    public int RamdomSeek = 0;
    /// <summary>
    /// Set when a replay is loaded; EnterGame then builds the battle tower list from the attacker's
    /// replay cards.
    /// </summary>
    public bool isReplay = false;
    /// <summary>
    /// When set (and not replaying), EnterGame builds the battle towers from the defence lineup
    /// instead of the attack lineup.
    /// </summary>
    public bool isSetDefend = false;

    //data
    Dictionary< string, ResMonsterLevelInfo> _monsterLevelInfo = new Dictionary<string, ResMonsterLevelInfo>();
    /// <summary>
    /// Rows of the HP scaling table, kept in table order because lookup is by score range, not by
    /// key.
    /// </summary>
    ResMonsterHpInfo[] _monsterHpInfos = null;
    /// <summary>
    /// Refresh rows grouped by monster id; a monster id maps to every row that carries it, in table
    /// order.
    /// </summary>
    Dictionary<ushort, List<ResMonsterRefreshInfo>> _monsterRefreshInfos = new Dictionary<ushort, List<ResMonsterRefreshInfo>>();
    /// <summary>
    /// Only the first row of the drop table is kept; when it is null, GetBatchInfo and
    /// GetMonsterParamTable refuse to build anything.
    /// </summary>
    ResMonsterDropInfo _monsterDropInfo = null;
    Dictionary<uint, ResMonsterDropConfig> _monsterDropConfigs = new Dictionary<uint, ResMonsterDropConfig>();
    Dictionary<ushort,ResMonsterParamInfo> _monsterBackInfos = new Dictionary<ushort,ResMonsterParamInfo>();
    Dictionary<uint, ResDotaPvpDailyAward> _ResDotaPvpDailyAwards = new Dictionary<uint, ResDotaPvpDailyAward>();
    Dictionary<uint, ResDotaPvpCDReset> _ResDotaPvpCDResets = new Dictionary<uint, ResDotaPvpCDReset>();
    Dictionary<uint, ResDotaPvpBuyNum> _ResDotaPvpBuyNums = new Dictionary<uint, ResDotaPvpBuyNum>();
    Dictionary<uint, ResDotaPvpVIPAddBuyNum> _ResDotaPvpVIPAddBuyNums = new Dictionary<uint, ResDotaPvpVIPAddBuyNum>();
    Dictionary<uint, ResDotaPvPMapConfig> _pvpDotaMapConfigs = new Dictionary<uint, ResDotaPvPMapConfig>();
    Dictionary<uint, ResStudyMap> _ResStudyMaps = new Dictionary<uint, ResStudyMap>();
    Dictionary<int, PvpMapMonsterConfig> _pvpMapMonsterConfig = new Dictionary<int, PvpMapMonsterConfig>();
    Dictionary<int, PvpMapAttrConfig> _pvpMapAttrConfig = new Dictionary<int, PvpMapAttrConfig>();
    Dictionary<uint, ResRobitHeroTemp> _pvpRobitTemp = new Dictionary<uint, ResRobitHeroTemp>();
    ResDotaPvpInfo _ResDotaPvpInfo = null;
    ResDotaPvpRuleInfo _ResDotaPvpRuleInfo = null;
    /// <summary>
    /// Single rule row; null until the rule table has loaded.
    /// </summary>
    public ResDotaPvpRuleInfo ResDotaPvpRuleInfo { get { return _ResDotaPvpRuleInfo; } }

    public Dictionary<int, PvpMapAttrConfig > PvpMapAttrConfig{ get{ return _pvpMapAttrConfig;} }
    /// <summary>
    /// Returns null instead of throwing for an unknown id.
    /// </summary>
    public PvpMapAttrConfig GetPvpMapAttrConfigById(int Id)
    {
        return _pvpMapAttrConfig.ContainsKey(Id) ? _pvpMapAttrConfig[Id] : null;
    }
    public Dictionary<int, PvpMapMonsterConfig> PvpMapMonsterConfig { get { return _pvpMapMonsterConfig; } }
    public PvpMapMonsterConfig GetPvpMapMonsterConfigById(int Id)
    {
        return _pvpMapMonsterConfig.ContainsKey(Id) ? _pvpMapMonsterConfig[Id] : null;
    }
    /// <summary>
    /// Tables load during construction, so the singleton's lookups are filled as soon as it exists.
    /// </summary>
    public PvpDotaDataMgr()
    {
        init();
    }

    /// <summary>
    /// 获取己方阵容塔牌最高等级
    /// </summary>
    /// <returns></returns>
    public int GetCombatTowerMaxLevel()
    {
        // -1 is returned when no tower in the attack lineup is in the card pack, including when
        // every slot is 0.
        int MaxLevel = -1;
        // Needs MyPvpTeamCombat to be set, e.g. by RequestMyPvpMsg or GetMyCombatCardItem.
        foreach (var desNode in MyPvpTeamCombat)
        {
            if (CardPack.GetOwnedTowerCard(desNode) == null)
                continue;
            if (MaxLevel < CardPack.GetOwnedTowerCard(desNode).Level)
                MaxLevel = (int)CardPack.GetOwnedTowerCard(desNode).Level;
        }
        return MaxLevel;
    }
    #region init tdrs

    /// <summary>
    /// Builds the daily reward time from a comma-separated config string, where -1 in a field means
    /// "use the current server value"; dayOffset shifts the result, and -1 gives the previous day's
    /// boundary. Returns DateTime.MinValue if nothing parses.
    /// </summary>
    public DateTime GetGetRewardTime(int dayOffset = 0)
    {
        // Reads _ResDotaPvpInfo, so the info table has to be loaded before this is called.
        string validTime = StringUtility.UTF8BytesToString(_ResDotaPvpInfo.szValidRewardTime);
        string[] strs = validTime.Split(',');
        DateTime dt;

        // Current server time supplies the fields marked -1 and, in the three- or five-field
        // forms, the year.
        DateTime nowTime = HeartBeat.Instance.CurrentServerDateTime;
        // A string of five plain numbers (month, day, hour, minute, second) parses directly; any
        // -1 makes this fail and falls through to the branches below.
        if (DateTime.TryParseExact(validTime, @"M,d,H,m,s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
        {
            dt = dt.AddDays(dayOffset);
            return dt;
        }
        else if (strs.Length == 5)
        {
            // Five fields: the year comes from the server clock and each -1 is replaced by the
            // matching current field; e.g. "-1,-1,5,0,0" gives today at 05:00:00.
            string t = nowTime.Year + "," + (Convert.ToInt32(strs[0]) == -1 ? nowTime.Month : Convert.ToInt32(strs[0])) + "," + (Convert.ToInt32(strs[1]) == -1 ? nowTime.Day : Convert.ToInt32(strs[1])) + "," +
                (Convert.ToInt32(strs[2]) == -1 ? nowTime.Hour : Convert.ToInt32(strs[2])) + "," + (Convert.ToInt32(strs[3]) == -1 ? nowTime.Minute : Convert.ToInt32(strs[3])) + "," + (Convert.ToInt32(strs[4]) == -1 ? nowTime.Second : Convert.ToInt32(strs[4]));
            if (DateTime.TryParseExact(t, @"yyyy,M,d,H,m,s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
            {
                dt = dt.AddDays(dayOffset);
                return dt;
            }
        }
        else if (strs.Length == 6)
        {
            // Six fields: year through second, each -1 again taken from the current server time.
            string t = (Convert.ToInt32(strs[0]) == -1 ? nowTime.Year : Convert.ToInt32(strs[0])) + "," + (Convert.ToInt32(strs[1]) == -1 ? nowTime.Month : Convert.ToInt32(strs[1])) + "," + (Convert.ToInt32(strs[2]) == -1 ? nowTime.Day : Convert.ToInt32(strs[2])) + "," +
                (Convert.ToInt32(strs[3]) == -1 ? nowTime.Hour : Convert.ToInt32(strs[3])) + "," + (Convert.ToInt32(strs[4]) == -1 ? nowTime.Minute : Convert.ToInt32(strs[4])) + "," + (Convert.ToInt32(strs[5]) == -1 ? nowTime.Second : Convert.ToInt32(strs[5]));
            if (DateTime.TryParseExact(t, @"yyyy,M,d,H,m,s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
            {
                dt = dt.AddDays(dayOffset);
                return dt;
            }
        }
        else
        {
            // Any other count uses only the last three fields as hour, minute and second on
            // today's date; e.g. "5,0,0" gives today at 05:00:00.
            string t = nowTime.Year + "," + nowTime.Month + "," + nowTime.Day + "," + (Convert.ToInt32(strs[strs.Length - 3]) == -1 ? nowTime.Hour : Convert.ToInt32(strs[strs.Length - 3])) + "," + (Convert.ToInt32(strs[strs.Length - 2]) == -1 ? nowTime.Minute : Convert.ToInt32(strs[strs.Length - 2])) + "," + (Convert.ToInt32(strs[strs.Length - 1]) == -1 ? nowTime.Second : Convert.ToInt32(strs[strs.Length - 1]));
            if (DateTime.TryParseExact(t, @"yyyy,M,d,H,m,s", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
            {
                dt = dt.AddDays(dayOffset);
                return dt;
            }
        }


        return DateTime.MinValue;
    }
    /// <summary>
    /// Each table is fetched by file name with an update callback, then pushed through its Reset
    /// method, so the first load and later updates take the same path.
    /// </summary>
    private void init()
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        ResMonsterLevelInfo[] resMonsterInfos =  tdrDataModule.GetTdrData<ResMonsterLevelInfo>("ResMonsterLevelInfo.bin", OnResMonsterLevelInfoUpdated);
        ResMonsterHpInfo[] resMonsterHpInfo = tdrDataModule.GetTdrData<ResMonsterHpInfo>("ResMonsterHpInfo.bin", OnResMonsterHpInfoUpdated);
        ResMonsterRefreshInfo[] monsteRrefreshInfos =  tdrDataModule.GetTdrData<ResMonsterRefreshInfo>("ResMonsterRefreshInfo.bin", OnResMonsterRefreshInfoUpdated);
        ResMonsterDropInfo[] monsterDropInfos =  tdrDataModule.GetTdrData<ResMonsterDropInfo>("ResMonsterDropInfo.bin", OnResMonsterDropInfoUpdated);
        ResMonsterDropConfig[] monsterDropConfigs =  tdrDataModule.GetTdrData<ResMonsterDropConfig>("ResMonsterDropConfig.bin", OnResMonsterDropConfigUpdated);
        ResMonsterParamInfo[] monsterBackInfos = tdrDataModule.GetTdrData<ResMonsterParamInfo>("ResMonsterBackInfo.bin", OnResMonsterBackInfoUpdated);
        ResDotaPvPMapConfig[] pvpDotaMapInfos = tdrDataModule.GetTdrData<ResDotaPvPMapConfig>("ResDotaPvPMapConfig.bin", OnResPvpDotaMapUpdated);
        ResRobitHeroTemp[] pvpRobitTempinfos = tdrDataModule.GetTdrData<ResRobitHeroTemp>("ResRobitHeroTemp.bin", OnResPvpRobitTempUpdated);
        // The monster and map tables are filled first; the PvP info, cost, award, rule, study-map
        // and map-config tables follow, each reset right after it is fetched.
        ResetResMonsterLevelInfo(resMonsterInfos);
        ResetResMonsterHpInfo(resMonsterHpInfo);
        ResetResMonsterRefreshInfo(monsteRrefreshInfos);
        ResetResMonsterDropInfo(monsterDropInfos);
        ResetResMonsterDropConfig(monsterDropConfigs);
        ResetResMonsterBackInfo(monsterBackInfos);
        ResetPvpDotaMapInfo(pvpDotaMapInfos);
        ResetPvpRobitTempInfo(pvpRobitTempinfos);

        // _ResDotaPvpInfo is set here; GetGetRewardTime and GetPvpDotaFreeCombatTimes depend on
        // it.
        ResDotaPvpInfo[] resDotaPvpInfo = tdrDataModule.GetTdrData<ResDotaPvpInfo>("ResDotaPvpInfo.bin", OnResDotaPvpInfoUpdated);
        ResetResDotaPvpInfoInfo(resDotaPvpInfo);

        ResDotaPvpCDReset[] resDotaPvpCDReset = tdrDataModule.GetTdrData<ResDotaPvpCDReset>("ResDotaPvpCDReset.bin", OnResDotaPvpCDResetUpdated);
        ResetResDotaPvpCDResetInfo(resDotaPvpCDReset);

        ResDotaPvpBuyNum[] resDotaPvpBuyNum = tdrDataModule.GetTdrData<ResDotaPvpBuyNum>("ResDotaPvpBuyNum.bin", OnResDotaPvpBuyNumUpdated);
        ResetResDotaPvpBuyNumInfo(resDotaPvpBuyNum);

        ResDotaPvpVIPAddBuyNum[] resDotaPvpVIPAddBuyNum = tdrDataModule.GetTdrData<ResDotaPvpVIPAddBuyNum>("ResDotaPvpVIPAddBuyNum.bin", OnResDotaPvpVIPAddBuyNumUpdated);
        ResetResDotaPvpVIPAddBuyNumInfo(resDotaPvpVIPAddBuyNum);

        ResDotaPvpDailyAward[] resDotaPvpDailyAward = tdrDataModule.GetTdrData<ResDotaPvpDailyAward>("ResDotaPvpDailyAward.bin", OnResDotaPvpDailyAwardUpdated);
        ResetResDotaPvpDailyAwardInfo(resDotaPvpDailyAward);

        ResDotaPvpRuleInfo[] resDotaPvpRuleInfo = tdrDataModule.GetTdrData<ResDotaPvpRuleInfo>("ResDotaPvpRuleInfo.bin", OnResDotaPvpRuleInfoUpdated);
        ResetResDotaPvpRuleInfoInfo(resDotaPvpRuleInfo);

        ResStudyMap[] resStudyMap = tdrDataModule.GetTdrData<ResStudyMap>("ResStudyMap.bin", OnResStudyMapUpdated);
        ResetResStudyMapInfo(resStudyMap);

        PvpMapMonsterConfig[] PvpMapMonsterConfig = tdrDataModule.GetTdrData<PvpMapMonsterConfig>("PvpMapMonsterConfig.bin", OnPvpMapMonsterConfigUpdated);
        ResetPvpMapMonsterConfigInfo(PvpMapMonsterConfig);

        PvpMapAttrConfig[] PvpMapAttrConfig = tdrDataModule.GetTdrData<PvpMapAttrConfig>("PvpMapAttrConfig.bin", OnPvpMapAttrConfigUpdated);
        ResetPvpMapAttrConfigInfo(PvpMapAttrConfig);
    }

	//============================================================================
    private void OnResMonsterLevelInfoUpdated(System.Object inData)
    {   
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        // Update callbacks get raw bytes and decode them with the same row type before rebuilding
        // the lookup.
        var arr = tdrDataModule.GetTdrData<ResMonsterLevelInfo>((byte[])inData);
        ResetResMonsterLevelInfo(arr);
    }
    private void ResetResMonsterLevelInfo(ResMonsterLevelInfo[] inData)
    {
        // Cleared before refilling, so rows taken out of the table do not stay behind after an
        // update.
        _monsterLevelInfo.Clear();
        foreach (ResMonsterLevelInfo info in inData)
        {
            // Composite key "id_level", e.g. monster 12 at level 3 becomes "12_3";
            // GetMonsterLevelInfoByIDAndLevel builds the same form, and a later row with the same
            // pair replaces an earlier one.
            string key = info.wMonsterID + "_" + info.wLevel;
            _monsterLevelInfo[key] = info;
        }
    }
	//===============================================
	private void OnResMonsterHpInfoUpdated(System.Object inData)
	{
		ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
		var arr = tdrDataModule.GetTdrData<ResMonsterHpInfo>((byte[])inData);
		ResetResMonsterHpInfo(arr);
	}
	private void ResetResMonsterHpInfo(ResMonsterHpInfo[] inData)
	{	
		// The array is kept as is; GetMonsterHpInfoByAverScore scans it in this order.
		_monsterHpInfos = inData;
	}
    /// <summary>
    /// ResMonsterRefreshInfo.bin
    /// </summary>
    /// <param name="inData"></param>
    private void OnResMonsterRefreshInfoUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResMonsterRefreshInfo>((byte[])inData);
        ResetResMonsterRefreshInfo(arr);
    }

    private void ResetResMonsterRefreshInfo(ResMonsterRefreshInfo[] inData)
    {
        // Unlike the keyed tables, rows with the same monster id are all kept, in table order;
        // this order sets the order of batch entries and param entries.
        _monsterRefreshInfos.Clear();
        foreach (ResMonsterRefreshInfo info in inData)
        {
            if (!_monsterRefreshInfos.ContainsKey(info.wMonsterID))
                _monsterRefreshInfos[info.wMonsterID] = new List<ResMonsterRefreshInfo>();
            _monsterRefreshInfos[info.wMonsterID].Add(info);
        }
    }

    private void OnResMonsterDropInfoUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResMonsterDropInfo>((byte[])inData);
        ResetResMonsterDropInfo(arr);
    }
	private void ResetResMonsterDropInfo(ResMonsterDropInfo[] inData)
	{	
		// Null or empty input leaves no drop info, which turns off spawn generation.
		_monsterDropInfo = null;
		if ( inData != null && inData.Length >0 )
			_monsterDropInfo = inData[0];
	}
    /// <summary>
    /// ResMonsterDropConfig 
    /// </summary>
    /// <param name="inData"></param>
    private void OnResMonsterDropConfigUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResMonsterDropConfig>((byte[])inData);
        ResetResMonsterDropConfig(arr);
    }

	private void ResetResMonsterDropConfig(ResMonsterDropConfig[] inData)
	{
		_monsterDropConfigs.Clear();
		
		foreach(ResMonsterDropConfig info in inData)
		{	
			// Later rows with the same drop id replace earlier ones.
			_monsterDropConfigs[info.dwDropID] = info;
		}
	}
    /// <summary>
    /// ResMonsterBackInfo.bin
    /// </summary>
    /// <param name="inData"></param>
    private void OnResMonsterBackInfoUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResMonsterParamInfo>((byte[])inData);
        ResetResMonsterBackInfo(arr);
    }
    // ResDotaPvPMapConfig
    private void OnResPvpDotaMapUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvPMapConfig>((byte[])inData);
        ResetPvpDotaMapInfo(arr);
    }
    // ResRobitHeroTemp
    private void OnResPvpRobitTempUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResRobitHeroTemp>((byte[])inData);
        ResetPvpRobitTempInfo(arr);
    }
    private void OnResDotaPvpDailyAwardUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvpDailyAward>((byte[])inData);
        ResetResDotaPvpDailyAwardInfo(arr);
    }
    private void ResetResDotaPvpDailyAwardInfo(ResDotaPvpDailyAward[] inData)
    {
        _ResDotaPvpDailyAwards.Clear();
        foreach (ResDotaPvpDailyAward info in inData)
        {
            _ResDotaPvpDailyAwards[info.dwID] = info;
        }
    }
    public Dictionary<uint, ResDotaPvpDailyAward> GetDailyAwards()
    {
        return _ResDotaPvpDailyAwards;
    }

    /// <summary>
    /// Returns the first award row whose inclusive [start, end] rank range contains rank, in
    /// dictionary order; null if no range covers it.
    /// </summary>
    public ResDotaPvpDailyAward GetCurrentRankAward(uint rank)
    {
        foreach (ResDotaPvpDailyAward res in _ResDotaPvpDailyAwards.Values)
        {
            if (res.dwStartRank <= rank && rank <= res.dwEndRank)
                return res;
        }

        return null;
    }

    //  ResDotaPvpCDReset
    private void OnResDotaPvpCDResetUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvpCDReset>((byte[])inData);
        ResetResDotaPvpCDResetInfo(arr);
    }
    private void ResetResDotaPvpCDResetInfo(ResDotaPvpCDReset[] inData)
    {
        _ResDotaPvpCDResets.Clear();
        foreach (ResDotaPvpCDReset info in inData)
        {
            _ResDotaPvpCDResets[info.dwID] = info;
        }
    }

    // ResDotaPvpBuyNum
    private void OnResDotaPvpBuyNumUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvpBuyNum>((byte[])inData);
        ResetResDotaPvpBuyNumInfo(arr);
    }
    private void ResetResDotaPvpBuyNumInfo(ResDotaPvpBuyNum[] inData)
    {
        _ResDotaPvpBuyNums.Clear();
        foreach (ResDotaPvpBuyNum info in inData)
        {
            _ResDotaPvpBuyNums[info.dwID] = info;
        }
    }

    // ResDotaPvpVIPAddBuyNum
    private void OnResDotaPvpVIPAddBuyNumUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvpVIPAddBuyNum>((byte[])inData);
        ResetResDotaPvpVIPAddBuyNumInfo(arr);
    }
    private void ResetResDotaPvpVIPAddBuyNumInfo(ResDotaPvpVIPAddBuyNum[] inData)
    {
        _ResDotaPvpVIPAddBuyNums.Clear();
        foreach (ResDotaPvpVIPAddBuyNum info in inData)
        {
            _ResDotaPvpVIPAddBuyNums[info.dwID] = info;
        }
    }

    private void OnResStudyMapUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResStudyMap>((byte[])inData);
        ResetResStudyMapInfo(arr);
    }

    private void OnPvpMapMonsterConfigUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<PvpMapMonsterConfig>((byte[])inData);
        ResetPvpMapMonsterConfigInfo(arr);
    }
    private void OnPvpMapAttrConfigUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<PvpMapAttrConfig>((byte[])inData);
        ResetPvpMapAttrConfigInfo(arr);
    }
    private void ResetResStudyMapInfo(ResStudyMap[] inData)
    {
        _ResStudyMaps.Clear();
        foreach (ResStudyMap info in inData)
        {
            _ResStudyMaps[info.dwID] = info;
        }
    }

    private void ResetPvpMapMonsterConfigInfo(PvpMapMonsterConfig[] inData)
    {
        _pvpMapMonsterConfig.Clear();
        foreach (PvpMapMonsterConfig info in inData)
        {
            _pvpMapMonsterConfig[info.iID] = info;
        }
    }

    private void ResetPvpMapAttrConfigInfo(PvpMapAttrConfig[] inData)
    {
        _pvpMapAttrConfig.Clear();
        foreach (PvpMapAttrConfig info in inData)
        {
            _pvpMapAttrConfig[info.iID] = info;
        }
    }
    /// <summary>
    /// A fresh list in dictionary order, so callers can change it without touching the cache.
    /// </summary>
    public List<ResStudyMap> GetResStudyMaps()
    {
        List<ResStudyMap> lst = new List<ResStudyMap>();
        foreach (ResStudyMap info in _ResStudyMaps.Values)
        {
            lst.Add(info);
        }
        return lst;
    }

    public ResStudyMap GetResStudyMapById(uint id)
    {
        if (_ResStudyMaps.ContainsKey(id))
            return _ResStudyMaps[id];

        return null;
    }


    public Dictionary<uint, ResStudyMap> GetStudyMapConfigs()
    {
        return _ResStudyMaps;
    }

    /// <summary>
    /// First map whose unlock level equals level exactly; null when no map unlocks at that level.
    /// </summary>
    public ResStudyMap GetUnlockMapByLevel(uint level)
    {
        foreach (ResStudyMap info in _ResStudyMaps.Values)
        {
            if (info.bStudyMapLevel == level)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the map with the smallest unlock level strictly above level; e.g. with levels 1, 3, 6
    /// and level 3 it returns the level-6 map, and with level 6 it returns null.
    /// </summary>
    public ResStudyMap GetNextUnLockMapId(uint level)
    {
        ResStudyMap config = null;
        foreach (ResStudyMap info in _ResStudyMaps.Values)
        {
            if (info.bStudyMapLevel > level)
            {
                if (config == null || info.bStudyMapLevel < config.bStudyMapLevel)
                    config = info;
            }
        }

        if (config != null)
            return config;

        return null;
    }
  
	private void OnResDotaPvpInfoUpdated(System.Object inData)
	{
		ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
		var arr = tdrDataModule.GetTdrData<ResDotaPvpInfo>((byte[])inData);
		ResetResDotaPvpInfoInfo(arr);
	}
	private void ResetResDotaPvpInfoInfo(ResDotaPvpInfo[] inData)
	{	
		// Single-row table: only the first row is used.
		_ResDotaPvpInfo = inData[0];
	}

    private void OnResDotaPvpRuleInfoUpdated(System.Object inData)
    {
        ResDataModule tdrDataModule = Singleton<ResDataModule>.Instance();
        var arr = tdrDataModule.GetTdrData<ResDotaPvpRuleInfo>((byte[])inData);
        ResetResDotaPvpRuleInfoInfo(arr);
    }
    private void ResetResDotaPvpRuleInfoInfo(ResDotaPvpRuleInfo[] inData)
    {
        _ResDotaPvpRuleInfo = inData[0];
    }

    /// <summary>
    /// Falls back to 5 free daily attempts while the info table is not loaded.
    /// </summary>
    public int GetPvpDotaFreeCombatTimes()
    {
        if (_ResDotaPvpInfo != null)
            return _ResDotaPvpInfo.bDailyBtlMaxNum;
        return 5;
    }

    //==========================================================计算
    /// <summary>
    /// 获取VIP可购买次数
    /// </summary>
    /// <returns></returns>
    public int GetICanBuyChallengeTimes()
    {
        int vipLevel = PlayerVipInfo.CurrentVipLv;
        ResDotaPvpVIPAddBuyNum config = null;
        foreach (uint info in _ResDotaPvpVIPAddBuyNums.Keys)
        {
            if (vipLevel == _ResDotaPvpVIPAddBuyNums[info].dwID)
            {
                config = _ResDotaPvpVIPAddBuyNums[info];
                break;
            }
            else if (vipLevel > _ResDotaPvpVIPAddBuyNums[info].dwID)
            {
                if (config == null || _ResDotaPvpVIPAddBuyNums[info].dwVipLevel > config.dwVipLevel)
                    config = _ResDotaPvpVIPAddBuyNums[info];
            }
        }
        if (config != null)
            return config.bAddNum;
        return 0;
    }
    /// <summary>
    /// 最近一次购买消耗
    /// </summary>
    /// <returns></returns>
    public uint GetBuyTimesCost()
    {
        uint id = (uint)BuyChallengeTimesCnt;
        if (_ResDotaPvpBuyNums.ContainsKey(id))
            return _ResDotaPvpBuyNums[id].dwConsume;
        else
        {
            ResDotaPvpBuyNum config = null;
            foreach (ResDotaPvpBuyNum info in _ResDotaPvpBuyNums.Values)
            {
                if (id >= info.dwID)
                {
                    if (config == null || info.dwID > config.dwID)
                        config = info;
                }
            }
            if (config != null)
                return config.dwConsume;
        }
        return 0;
    }
    /// <summary>
    /// 清理CD花费
    /// </summary>
    /// <returns></returns>
    public uint GetClearCDCost()
    {
        uint id = (uint)ClearCDTimes;
        if (_ResDotaPvpCDResets.ContainsKey(id))
            return _ResDotaPvpCDResets[id].dwConsume;
        else
        {
            ResDotaPvpCDReset config = null;
            foreach (ResDotaPvpCDReset info in _ResDotaPvpCDResets.Values)
            {
                if (id >= info.dwID)
                {
                    if (config == null || info.dwID > config.dwID)
                        config = info;
                }
            }
            if (config != null)
                return config.dwConsume;
        }
        return 0;
    }
    //====================================================
    private void ResetPvpRobitTempInfo(ResRobitHeroTemp[] inData)
    {
        _pvpRobitTemp.Clear();
        foreach (ResRobitHeroTemp info in inData)
        {
            _pvpRobitTemp[info.dwID] = info;
        }
    }
    private void ResetPvpDotaMapInfo(ResDotaPvPMapConfig[] inData)
    {
        _pvpDotaMapConfigs.Clear();
        foreach (ResDotaPvPMapConfig info in inData)
        {
            _pvpDotaMapConfigs[info.dwID] = info;
        }
    }

    private void ResetResMonsterBackInfo(ResMonsterParamInfo[] inData)
    {
        _monsterBackInfos.Clear();
        foreach (ResMonsterParamInfo info in inData)
        {
            // Keyed by wIndex, the value a monster level row stores in wMonsterParamIndex;
            // BuildMonsterParam reads the HP increment list from here.
            _monsterBackInfos[info.wIndex] = info;
        }
    }
    #endregion

    #region api
    /// <summary>
    /// 根据怪物id和怪物等级获取对应怪物信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public ResMonsterLevelInfo GetMonsterLevelInfoByIDAndLevel(ushort id, ushort level)
    {
        // Same "id_level" key format as ResetResMonsterLevelInfo.
        string key = id +"_"+level;
        if (_monsterLevelInfo.ContainsKey(key))
            return _monsterLevelInfo[key];

        return null;
    }
    /// <summary>
    /// 获取怪物刷新组对应信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public List<ResMonsterRefreshInfo> GetMonsterRefreshInfoByID(ushort id)
    {
        if (_monsterRefreshInfos.ContainsKey(id))
            return _monsterRefreshInfos[id];

        return null;
    }
    /// <summary>
    /// 根据掉落组id 获取掉落信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ResMonsterDropConfig GetMonsterDropConfigByID(uint id)
    {
        if (_monsterDropConfigs.ContainsKey(id))
            return _monsterDropConfigs[id];

        return null;
    }


    /// <summary>
    /// 获取刷怪梯队信息
    /// </summary>
    /// <param name="monsterId"></param>
    /// <param name="beginIndex"></param>
    /// <returns></returns>
    public List<SpawnBatchInfo> GetBatchInfo(List<ushort> monsterId ,int beginIndex = 0,int paramindex = 0)
    {
        // Without drop info or a monster list, logs and returns null instead of an empty list.
        if (_monsterDropInfo == null || monsterId == null )
        {
            ssLogger.LogError("config error");
            return null;
        }
        List<SpawnBatchInfo> SpawnBatchInfos = new List<SpawnBatchInfo>();

        int bindex = beginIndex;
        int pindex = paramindex;
        foreach (ushort m in monsterId)
        {
            SpawnBatchInfo spawnBatchInfo = null;

            List<ResMonsterRefreshInfo> lst = GetMonsterRefreshInfoByID(m);
            if (lst == null)
                ssLogger.LogError("can't find ResMonsterRefreshInfo id = " + m);

            foreach (ResMonsterRefreshInfo refInfo in lst)
            {
                // The batch's start delay comes from the first refresh row of that monster only.
                if (spawnBatchInfo == null)
                {
                    spawnBatchInfo = new SpawnBatchInfo();
                    spawnBatchInfo.batchIndex = bindex;
                    spawnBatchInfo.startDelayMS = refInfo.iStartDelay;
                    List<BatchMonsterInfo> bminfos = new List<BatchMonsterInfo>();
                    spawnBatchInfo.batchMonsterInfo = bminfos;
                    SpawnBatchInfos.Add(spawnBatchInfo);
                }

                BatchMonsterInfo info = BuildBatchMonsterInfo(refInfo, bindex, pindex);
                spawnBatchInfo.batchMonsterInfo.Add(info);
                pindex++;
            }

            // The batch index advances once per monster id, not per refresh row.
            bindex++;
        }

        return SpawnBatchInfos;
    }

    /// <summary>
    /// Puts every elite's refresh rows into a single batch at beginIndex and appends a timing and
    /// display node to ListNode for each row. ListNode must not be null, and the monster data for
    /// MapID must have at least as many entries as LstElite, because it is indexed by elite
    /// position.
    /// </summary>
    public SpawnBatchInfo GetEliteBatchInfo(List<Elite> LstElite, int beginIndex = 0, int paramindex = 0, List<EliteNode> ListNode = null, int MapID = 0)
    {
        int pindex = paramindex;
        SpawnBatchInfo spawnBatchInfo = new SpawnBatchInfo();
        spawnBatchInfo.batchIndex = beginIndex;
        List<BatchMonsterInfo> bminfos = new List<BatchMonsterInfo>();
        spawnBatchInfo.batchMonsterInfo = bminfos;

        List<Monsterdata> monsterData = PvpConstFunc.AnalyMonsterData(MapID);
        for (int i = 0; i < LstElite.Count; i++)
        {
            Elite node = LstElite[i];
            List<ResMonsterRefreshInfo> lst = GetMonsterRefreshInfoByID((ushort)node.id);
            if (lst == null)
                ssLogger.LogError("can't find ResMonsterRefreshInfo id = " + node.id);

            foreach (ResMonsterRefreshInfo refInfo in lst)
            {
                BatchMonsterInfo info = BuildBatchMonsterInfo(refInfo, beginIndex, pindex);
                spawnBatchInfo.batchMonsterInfo.Add(info);
                EliteNode inNode = new EliteNode();
                // The node's time is the row's group delay, read from the BatchMonsterInfo just
                // built.
                inNode.time = info.curGroupDelayMS;
                inNode.szfarme = monsterData[i].szfarme;
                inNode.szname = monsterData[i].szname;
                ListNode.Add(inNode);
                pindex++;
            }
        }

        return spawnBatchInfo;
    }
    /// <summary>
    /// Copies the spawn fields of a refresh row; monsterParamIndex links the entry to its
    /// MonsterParam in the list built alongside.
    /// </summary>
    public BatchMonsterInfo BuildBatchMonsterInfo(ResMonsterRefreshInfo refreshInfo, int index, int monsterParamIndex)
    {
        BatchMonsterInfo refInfo = new BatchMonsterInfo()
        {
            batchIndex = index,
            monsterCnt = refreshInfo.bMonsterCnt,
            monsterParamIndex = monsterParamIndex,
            pathIndex = refreshInfo.wPathIndex,
            curGroupDelayMS = refreshInfo.iGroupDelay,
            eachMonsterDelayMS = refreshInfo.wEachDelay,
        };
        return refInfo;
    }


    /// <summary>
    /// One MonsterParam per refresh row of each monster at the given level, in the same nested
    /// order as GetBatchInfo. BatchIndex counts monster ids from 0 and picks the HP modulus, and
    /// the two scores pick the HP table row.
    /// </summary>
    public List<MonsterParam> GetMonsterParamTable(List<ushort> monsterId, ushort level, int score1, int score2)
    {
        List<MonsterParam> paramTable = new List<MonsterParam>();

        if (_monsterDropInfo == null || monsterId == null)
        {
            ssLogger.LogError("config error");
            return null;
        }

        ushort BatchIndex = 0;
        foreach (ushort m in monsterId)
        {
            // A missing level row gives null here, so BuildMonsterParam adds a null entry to keep
            // positions lined up.
            ResMonsterLevelInfo info = GetMonsterLevelInfoByIDAndLevel(m, level);

            List<ResMonsterRefreshInfo> lst = GetMonsterRefreshInfoByID(m);
            foreach(ResMonsterRefreshInfo refInfo in lst)
            {
                MonsterParam param = BuildMonsterParam(info,refInfo, BatchIndex, score1, score2);
                paramTable.Add(param);
            }
            BatchIndex++;
        }

        return paramTable;
    }

    /// <summary>
    /// Like GetMonsterParamTable, but for elites at EliteLV; each row's wEliteMonsterRatio is
    /// passed as an extra HP multiplier.
    /// </summary>
    public List<MonsterParam> GetEliteMonsterParamTable(List<Elite> LstElite, int EliteLV, int score1, int score2)
    {
        List<MonsterParam> paramTable = new List<MonsterParam>();
        ushort BatchIndex = 0;
        foreach (Elite m in LstElite)
        {
            ResMonsterLevelInfo info = GetMonsterLevelInfoByIDAndLevel((ushort)m.id, (ushort)EliteLV);

            List<ResMonsterRefreshInfo> lst = GetMonsterRefreshInfoByID((ushort)m.id);
            foreach (ResMonsterRefreshInfo refInfo in lst)
            {
                MonsterParam param = BuildMonsterParam(info, refInfo, BatchIndex, score1, score2, refInfo.wEliteMonsterRatio);
                paramTable.Add(param);
            }
        }
        return paramTable;
    }

    /// <summary>
    /// First HP row whose inclusive [min, max] score range contains averScore, in table order; null
    /// if none matches or the table is empty.
    /// </summary>
    public ResMonsterHpInfo GetMonsterHpInfoByAverScore(int averScore)
    {
        if (_monsterHpInfos != null && _monsterHpInfos.Length > 0)
        {
            foreach (ResMonsterHpInfo info in _monsterHpInfos)
            {
                if (info.dwFightstrengthMin <= averScore && info.dwFightstrengthMax >= averScore)
                    return info;
            }
        }
        return null;
    }

    public ResMonsterHpInfo GetMonsterHpInfoByFightScore(int score1 ,int score2)
    {
        // Floored mean of the two scores; e.g. 1001 and 1002 give 1001.
        int averScore = Mathf.FloorToInt((score1 + score2) * 1f / 2);
        return GetMonsterHpInfoByAverScore(averScore);
    }

    /// <summary>
    /// Builds battle stats from a monster level row. HP is the base HP, times an optional modulus
    /// from the HP table, times EliteMonsterRatio, rounded after each step. Returns null when the
    /// level row is missing.
    /// </summary>
    public MonsterParam BuildMonsterParam(ResMonsterLevelInfo resMonsterInfo, ResMonsterRefreshInfo refreshInfo, ushort BatchIndex, int score1,int score2, float EliteMonsterRatio = 1.0f)
    {
        MonsterParam info = new MonsterParam();
        if (resMonsterInfo == null)
            return null;

        info.MonsterLevel = resMonsterInfo.wLevel;
        info.BatchIndex = BatchIndex;
        info.AttackPercent = 0;
        info.GetCoin = resMonsterInfo.nGetCoin;
        info.Hp = resMonsterInfo.iHp;

        if (_monsterHpInfos != null && _monsterHpInfos.Length > 0)
        {
            ResMonsterHpInfo hpInfo = GetMonsterHpInfoByFightScore(score1,score2);
            if (hpInfo != null)
            {
                float modulus = 1.0f;
                // A modulus is used only while the batch index is below wValidCount - 1; later
                // batches reuse the last valid entry. E.g. with wValidCount 3, batches 0 and 1 use
                // their own entries and batch 2 onward uses entry 2.
                if (hpInfo.wValidCount != 0)
                {
                    if (hpInfo.wValidCount - 1 > BatchIndex)
                        modulus = hpInfo.HpModulus[BatchIndex] * 1.0f / VDMath.FixRatio;
                    else
                    {
                        modulus = hpInfo.HpModulus[hpInfo.wValidCount - 1] * 1.0f / VDMath.FixRatio;
                    }
                }
                // If no HP row matches the scores, HP keeps its base value at this step.
                info.Hp = Mathf.RoundToInt(info.Hp * modulus);
            }
        }
        info.Hp = Mathf.RoundToInt(info.Hp * EliteMonsterRatio);
        // MaxHp is taken after all scaling, so the monster spawns at full health.
        info.MaxHp = info.Hp;

        info.Speed = resMonsterInfo.fSpeed;
        info.AutoCampGroup = (resMonsterInfo.bAutoCampGroup == 1) ? true : false;
        info.sightRange = resMonsterInfo.fAlertRange;
        info.HpIncParam = new List<int>();
        info.iBuffHit = resMonsterInfo.iBuffHit;
        info.attackRage = resMonsterInfo.fAttackRange;
        // Byte-array strings are decoded as UTF-8; the mesh and the bundle name both come from
        // szMeshName.
        info.aiName = StringUtility.UTF8BytesToString(resMonsterInfo.szAI);
        info.meshName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName);
        info.bundleName = StringUtility.UTF8BytesToString(resMonsterInfo.szMeshName);
        info.Category = resMonsterInfo.iMonsterCategory;
        info.scale = resMonsterInfo.fScale;
        info.skillList[0] = (uint)resMonsterInfo.iSkill0;
        info.skillList[1] = (uint)resMonsterInfo.iSkill1;
        info.skillList[2] = (uint)resMonsterInfo.iSkill2;
        info.skillList[3] = (uint)resMonsterInfo.iSkill3;
        info.skillList[4] = (uint)resMonsterInfo.iSkill4;
        info.attackRage = resMonsterInfo.fAttackRange;

        info.physicalCrit = resMonsterInfo.iPhysicalCrit;
        info.magicalCrit = resMonsterInfo.iMagicCrit;

        info.DefenceExts[0] = resMonsterInfo.iPhysicalDefence;
        info.DefenceExts[1] = resMonsterInfo.iMagicDefence;
        info.DefenceExts[2] = resMonsterInfo.iFlameDefence;
        info.DefenceExts[3] = resMonsterInfo.iIceDefence;
        info.DefenceExts[4] = resMonsterInfo.iStormDefence;
        info.DefenceExts[5] = resMonsterInfo.iFlashDefence;
        info.DefenceExts[6] = resMonsterInfo.iPureDefence;
        info.DefenceExts[7] = resMonsterInfo.iPoisonDefence;
        info.DefenceExts[8] = resMonsterInfo.iChaosAttackPoint;

        info.AttackExts[8] = resMonsterInfo.iChaosAttackPoint;
        info.AttackExts[0] = resMonsterInfo.iPhysicalAttackPoint;
        info.AttackExts[1] = resMonsterInfo.iMagicAttackPoint;
        info.AttackExts[2] = resMonsterInfo.iFlameAttackPoint;
        info.AttackExts[3] = resMonsterInfo.iIceAttackPoint;
        info.AttackExts[4] = resMonsterInfo.iStormAttackPoint;
        info.AttackExts[5] = resMonsterInfo.iFlashAttackPoint;
        info.AttackExts[6] = resMonsterInfo.iPureAttackPoint;
        info.AttackExts[7] = resMonsterInfo.iPoisonAttackPoint;

        info.AttackExtsPenetration[8] = 0;
        info.AttackExtsPenetration[0] = resMonsterInfo.iPhysicalPenetration;
        info.AttackExtsPenetration[1] = resMonsterInfo.iMagicPenetration;
        info.AttackExtsPenetration[2] = resMonsterInfo.iFlamePenetration;
        info.AttackExtsPenetration[3] = resMonsterInfo.iIcePenetration;
        info.AttackExtsPenetration[4] = resMonsterInfo.iStormPenetration;
        info.AttackExtsPenetration[5] = resMonsterInfo.iFlashPenetration;
        info.AttackExtsPenetration[6] = resMonsterInfo.iPurePenetration;
        info.AttackExtsPenetration[7] = resMonsterInfo.iPoisonPenetration;

        info.ResistanceExts[0] = resMonsterInfo.iStunDefense;
        info.ResistanceExts[1] = resMonsterInfo.iSlowDefense;
        info.ResistanceExts[2] = resMonsterInfo.iSilenceDefense;
        info.ResistanceExts[3] = resMonsterInfo.iConfusionDefense;
        info.ResistanceExts[4] = resMonsterInfo.iBanishDefense;


        // The three trigger slots take their argument, probability and type from the numbered
        // fields 1 to 3.
        info.tri[0].argument = resMonsterInfo.iArgument1;
        info.tri[0].Prob = resMonsterInfo.iProb1;
        info.tri[0].type = resMonsterInfo.iType1;
        info.tri[1].argument = resMonsterInfo.iArgument2;
        info.tri[1].Prob = resMonsterInfo.iProb2;
        info.tri[1].type = resMonsterInfo.iType2;
        info.tri[2].argument = resMonsterInfo.iArgument3;
        info.tri[2].Prob = resMonsterInfo.iProb3;
        info.tri[2].type = resMonsterInfo.iType3;
        info.ai = (EFSMAI)resMonsterInfo.iFSMAI;



        // Index 0 means no extra HP increments; for any other index only the nonzero entries of
        // the param row are kept, and a missing row only logs a warning.
        if (resMonsterInfo.wMonsterParamIndex != 0)
        {
            if (_monsterBackInfos.ContainsKey(resMonsterInfo.wMonsterParamIndex))
            {
                ResMonsterParamInfo ri = _monsterBackInfos[resMonsterInfo.wMonsterParamIndex];
                int[] arr = ri.HpIncParam;
                for (int i = 0; i < arr.Length; ++i)
                {
                    if (arr[i] != 0)
                    {
                        info.HpIncParam.Add(arr[i]);
                    }
                }
            }
            else
            {
                ssLogger.LogWarning("Monster Param Index error, batch index:{0}",info.BatchIndex);
            }
        }

        return info;
    }

    /// <summary>
    /// Rolls one monster id for each of the first wValidCount drop ids of the drop row; a drop
    /// config that cannot be found adds 0.
    /// </summary>
    public List<ushort> GenaraPvpDotaMonsters()
    {
        List<ushort> arrs = new List<ushort>();
        if (_monsterDropInfo != null)
        {
            for (int i = 0; i < _monsterDropInfo.wValidCount; ++i)
            {
                ushort monsterId = GetBatchMonsterId(_monsterDropInfo.DropIDs[i]);
                arrs.Add(monsterId);
            }
        }

        return arrs;
    }

    /// <summary>
    /// 获取最大波数
    /// </summary>
    /// <returns></returns>
    public int GetMapCnt()
    {
        // Counts the map configs loaded; the summary above calls this the maximum wave count.
        return _pvpDotaMapConfigs.Keys.Count;
    }

    /// <summary>
    /// Weighted pick: a random value from 0 up to the total weight is compared with running sums of
    /// the detail weights. With weights 30 and 70, a roll of 30 gives the first monster and 31
    /// gives the second. Returns 0 if the config is missing or no sum reaches the roll.
    /// </summary>
    public ushort GetBatchMonsterId(uint id)
    {
        ResMonsterDropConfig info = GetMonsterDropConfigByID(id);

        if (info == null)
        {
            ssLogger.LogError(string.Format("can't find config in ResMonsterDropConfig,id={0}",id));
            return 0;
        }

        ushort monsterId = 0;
        uint allPro = info.dwTotalProbability;
        int rand = VDMath.Random(0, (int)allPro);
        uint addPro = 0;
        for (int i = 0; i < info.wValidCount; ++i)
        {
            ResMonsterDropDetailInfo dropDetail = info.astDropDetails[i];
            addPro += dropDetail.dwProbability;

            if (rand <= addPro)
            {
                monsterId = dropDetail.wMonsterID;
                break;
            }
        }


        return monsterId;
    }

    public List<ResDotaPvPMapConfig> GetMapConfigs()
    {
        List<ResDotaPvPMapConfig> list = new List<ResDotaPvPMapConfig>();
        foreach(ResDotaPvPMapConfig info in _pvpDotaMapConfigs.Values)
        {
            list.Add(info);
        }
        return list;
    }

    public ResDotaPvPMapConfig GetMapConfigById(uint id)
    {
        if (_pvpDotaMapConfigs.ContainsKey(id))
            return _pvpDotaMapConfigs[id];

        return null;
    }

    /// <summary>
    /// Fills a carousel with at least six entries by repeating the whole study-map list, e.g. four
    /// maps give eight entries. Each entry is enabled when nowLevel is at least the map's unlock
    /// level; an empty table gives an empty list.
    /// </summary>
    public List<System.Object> GetCycleMapData(ushort nowLevel)
    {
        List<ResStudyMap> Result = GetResStudyMaps();
        //add enpty card if nownum < max 
        List<ResStudyMap> result = new List<ResStudyMap>();
        if (Result.Count > 0)
        {
	        while (result.Count < 6)	        
	        {
	            foreach (ResStudyMap node in Result)
	            {
                    ResStudyMap info = node;
                    result.Add(info);
	            }	        
	        }  
        }
      
        
        List<System.Object> listData = new List<System.Object>();
        foreach (ResStudyMap node in result)
        {
            ResStudyMap info = node;
            UIMapData data = new UIMapData();
            data.config = info;
            data.IsEnable = nowLevel >= info.bStudyMapLevel;
            listData.Add(data);
        }
        return listData; 
    }

    /// <summary>
    /// 获取对应地图的最大塔数量
    /// </summary>
    /// <param name="mapId"></param>
    /// <returns></returns>
    public int GetMapMaxTowerCnt(uint mapId)
    {
        // 0 for an unknown map, so callers that size a lineup from it get an empty lineup.
        ResDotaPvPMapConfig info = GetMapConfigById(mapId);
        if (info != null)
            return info.bTowerCount;
        return 0;
    }

    public ResRobitHeroTemp GetRobitHeroTempById(uint id)
    {
        if (_pvpRobitTemp.ContainsKey(id))
            return _pvpRobitTemp[id];
        return null;
    }
    #endregion

    #region network

    /// <summary>
    /// Sends the stored attack or defence lineup for a map. Slot positions are 1-based and count
    /// empty slots, so [5,0,7] on a 3-tower map sends (5,1) and (7,3). On success only the map id
    /// is updated locally; the lineup lists stay as they are.
    /// </summary>
    public void RequsesSetTeamDatas(PvpDotaMapType type, uint mapId, Action callBack)
    {
        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDUpdateMapDataReq);

        UpdateMapReq req = stPkg.stBody.stDotaPVPUpdateMapReq;
        UpdateMap map = req.stData;
        map.bMapType = (byte)type;
        map.wMapID = (ushort)mapId;

        ResDotaPvPMapConfig config = GetMapConfigById(mapId);
        List<uint> lst;
        // Any type other than map_combat sends the defence lineup.
        if (type == PvpDotaMapType.map_combat)
            lst = MyPvpTeamCombat;
        else
            lst = MyPvpTeamDefend;
        if (config != null && lst != null)
        {
            byte index = 0;
            foreach (uint node in lst)
            {
                // Stops once as many towers have been written as the map allows.
                if (map.bHeroNumDefine == config.bTowerCount)
                    break;
                index++;
                // Empty slots are skipped but still advance the position counter.
                if (node == 0)
                    continue;
                map.astHeroDataDefine[map.bHeroNumDefine].dwID = node;
                map.astHeroDataDefine[map.bHeroNumDefine].bPagodaIndex = index;
                map.bHeroNumDefine++;
            }
        }
 
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                if (type == PvpDotaMapType.map_combat)
                {
                    MyPvpMapIdCombat = mapId;
                }
                else if (type == PvpDotaMapType.map_defend)
                {
                    MyPvpMapIdDefend = mapId;
                }
                if (callBack != null)
                    callBack();
            }
        });
    }



    /// <summary>
    /// Sends a lineup built from UI items, then on success stores the map id and a new tower-id
    /// list for the chosen side. For the attack side, setting MyPvpTeamCombat also refreshes
    /// LastMyPvpTeamCombat.
    /// </summary>
    public void RequsesSetTeamDatas(PvpDotaMapType type, uint mapId, List<UIItemData> items, Action callBack)
    {
        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDUpdateMapDataReq);

        UpdateMapReq req = stPkg.stBody.stDotaPVPUpdateMapReq;
        req.stData = BuildUpdateMap(type, mapId, items);

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {

                // The stored list has one tower id per TowerCard item in UI order; items that are
                // not TowerCards are dropped, not turned into 0 placeholders.
                List<uint> also = new List<uint>();
                foreach (UIItemData node in items)
                {
                    TowerCard card = node as TowerCard;
                    if (card != null)
                    {
                        also.Add(card.GetTowerId());
                    }
                }
                if (type == PvpDotaMapType.map_combat)
                {
                    MyPvpMapIdCombat = mapId;
                    MyPvpTeamCombat = also;
                }
                else if (type == PvpDotaMapType.map_defend)
                {
                    MyPvpMapIdDefend = mapId;
                    MyPvpTeamDefend = also;
                }
                if (callBack != null)
                    callBack();
            }
        },false);
    }

    /// <summary>
    /// Builds the map update from UI items: positions are 1-based over all items, empty or
    /// non-tower items only advance the position, and writing stops at the map's tower count. An
    /// unknown map id sends no towers.
    /// </summary>
    public UpdateMap BuildUpdateMap(PvpDotaMapType type,uint mapId, List<UIItemData> items)
    {
        UpdateMap map = new UpdateMap();
        map.bMapType = (byte)type;
        map.wMapID = (ushort)mapId;

        ResDotaPvPMapConfig config = GetMapConfigById(mapId);
        if (config != null)
        {
            byte index = 0;
            foreach (UIItemData node in items)
            {
                TowerCard card = node as TowerCard;
                if (map.bHeroNumDefine == config.bTowerCount)
                    break;
                index++;
                if (card == null || card.GetTowerId() == 0)
                    continue;
                // The sent id is the card's ResID, while the empty-slot check uses GetTowerId.
                map.astHeroDataDefine[map.bHeroNumDefine].dwID = card.ResID;
                map.astHeroDataDefine[map.bHeroNumDefine].bPagodaIndex = index;
                map.bHeroNumDefine++;
            }
        }

        return map;
    }

    /// <summary>
    /// Formats seconds as zero-padded H:M:S; hours are not wrapped at 24, e.g. 3725 gives
    /// "01:02:05" and 90000 gives "25:00:00".
    /// </summary>
    public static string GetTime(int seconds)
    {
        int hour = seconds / 60 / 60;
        int min = seconds / 60 % 60;
        int sec = seconds % 60;
        return string.Format("{0}:{1}:{2}",
            hour > 9 ? hour.ToString() : "0" + hour, min > 9 ? min.ToString() : "0" + min, sec > 9 ? sec.ToString() : "0" + sec);
    }

    /// <summary>
    /// Reuses the cached daily rank response only while both the last fetch and now fall strictly
    /// between yesterday's and today's reward times. E.g. with a 05:00 reward time, a fetch at
    /// 03:00 and a call at 04:00 use the cache, and a call at 05:30 fetches again.
    /// </summary>
    public void RequestDailyRank(CSMsgDelegate callBack)
    {
       if (RankPkg == null)
        {
            RequestRankData(eRankType.eRankTypeDaily, callBack);
        }
        else
        {
            DateTime now = HeartBeat.Instance.CurrentServerDateTime;
            DateTime getRewardTime = GetGetRewardTime();
            DateTime getRewardLastTime = GetGetRewardTime(-1);
            if (LastGetDailyRankTime < getRewardTime && now < getRewardTime && LastGetDailyRankTime > getRewardLastTime && now > getRewardLastTime)
            {
                callBack(CSMsgResult.NoError, RankPkg);
                return;
            }
            else
            {
                RequestRankData(eRankType.eRankTypeDaily, callBack);
            }
        }

        
    }

    //请求排行榜数据
    public void RequestRankData(eRankType type,  CSMsgDelegate callBack)
    {
        // Requests the first 20 entries of the list; the callback runs only on a successful
        // response.
        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetRankListReq);

        GetRankingListReq req = stPkg.stBody.stDotaPVPGetRankListReq;
        req.bListType =  (byte)type;
        req.bIsGoClient = 1;
        req.dwGetNum = 20;
        req.dwGetStartIndex = 0;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                // Only daily results are cached, together with the time they were fetched, for
                // RequestDailyRank.
                if (type == eRankType.eRankTypeDaily)
                {
                    LastGetDailyRankTime = HeartBeat.Instance.CurrentServerDateTime;
                    RankPkg = rspMsg;
                }
                callBack(result, rspMsg);
            }
        });
    }

    public void GetRankData(eRankType type, CSMsgDelegate callBack)
    {
        // Rank types other than daily and real-time match no case, so no request is made and the
        // callback is never called.
        switch (type)
        {
            case eRankType.eRankTypeDaily://请求每日排名
                RequestDailyRank(callBack);
                break;
            case eRankType.eRankTypeRealTime:
                RequestRankData(type, callBack);
                break;
        }
    }

    //排行时间
    public string GetTimePast(UInt64 time)
    {
        UInt64 now = HeartBeat.Instance.CurrentServerSec;
        UInt64 dis = now - time;
        if (dis != 0)
        {

            if (dis < 60)
                return string.Format("{0}秒前", dis);
            else if (dis < 3600)
                return string.Format("{0}分钟前", dis / 60);
            else if (dis < 3600*24)
                return string.Format("{0}小时前", dis / 3600);
            else
                return string.Format("{0}天前", dis / 3600/24);
        }
        else
        { return "未知"; }
    }
    //时间
    public string GetTime(UInt64 d)
    {
        if (d != 0)
        {
            if (d < 60)
                return string.Format("{0}秒", d);
            else if (d < 3600)
                return string.Format("{0}分钟", d / 60);
            else if (d < 3600 * 24)
                return string.Format("{0}小时", d / 3600);
            else
                return string.Format("{0}天", d / 3600 / 24);
        }
        else
        { return "未知"; }
    }
    #endregion

    //上阵塔数据
    public List<CardItem> GetMyCombatCardItem()
    {
        if (MyPvpTeamCombat == null)
        {
            MyPvpTeamCombat = PvpDotaManager.GeneraRamdomIds(GetMapMaxTowerCnt(MyPvpMapIdCombat));
        }
        List<CardItem> CardItemResult = new List<CardItem>();
        foreach (uint node in MyPvpTeamCombat)
        {
            if (node == 0)
            {
                CardItemResult.Add(null);
                continue;
            }
            TowerCard info = CardPack.GetOwnedTowerCard(node);
            if (info == null)
            {
                CardItemResult.Add(null);
                continue;
            }
            CardItem item = CardCreator.CreateCardItem(info);
            CardItemResult.Add(item);
        }
        return CardItemResult;
    }

    //上阵塔数据封保
    public List<CardItem> GetMyPvpTeamDefendCardItem()
    {
        List<CardItem> CardItemResult = new List<CardItem>();
        foreach (uint node in MyPvpTeamDefend)
        {
            if (node == 0)
            {
                CardItemResult.Add(null);
                continue;
            }
            TowerCard info = CardPack.GetOwnedTowerCard(node);
            if (info == null)
            {
                CardItemResult.Add(null);
                continue;
            }
            CardItem item = CardCreator.CreateCardItem(info);
            CardItemResult.Add(item);
        }
        return CardItemResult;
    }

    /// <summary>
    /// 生成战斗需要的数据
    /// </summary>
    public void GeneralFightInfo()
    {
        PvpDotaTeamInfoAttake = new PvpDotaTeamInfo();

        string nickname = Singleton<PlayerGameInfo>.Instance().Nickname;

        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            nickname = "Offline";
        }
        PvpDotaTeamInfoAttake.name = nickname;
        PvpDotaTeamInfoAttake.openId = StringUtility.StringToUTF8Bytes(MonoSingleton<SSNetwork>.Instance().LoginOpenID);
        PvpDotaTeamInfoAttake.mapIndex = MyPvpMapIdCombat;

        PvpDotaTeamInfoAttake.cardsInfo = GetMyCombatCardItem();
        // Unity's integer Range excludes the maximum, so the seed lies from 1 to 9999 and fits the
        // ushort it is saved as.
        RamdomSeek = UnityEngine.Random.Range(1, 10000);
    }


    /// <summary>
    ///  新：观看复仇记录当场录像
    /// </summary>
    /// <param name="id"></param>
    public void RequestPlayDotaPvpGame(byte[] id)
    {
        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetCombatVedioFullReq);
        GetCombatVedioFullReq req = stPkg.stBody.stDotaPVPGetCombatVedioFullReq;
        req.szFindUID = id;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, RequestGetFullInfoResponse);
    }


    /// <summary>
    /// 通过记录获取的信息 [复仇]
    /// </summary>
    void RequestGetFullInfoResponse(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            GetCombatVedioFullRes res = msg.stBody.stDotaPVPGetCombatVedioFullRes;

            string UID = StringUtility.UTF8BytesToString(res.szFindUID);
            if (string.IsNullOrEmpty(UID))
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("录像已过期"), null);
                return;
            }

            PvpDotaTeamInfoAttake = new PvpDotaTeamInfo();
            PvpDotaTeamInfoDefend = new PvpDotaTeamInfo();
            PvpDotaTeamInfoAttake.mapIndex = res.stCombatBaseData.wAtkMapID;
            PvpDotaTeamInfoAttake.name = StringUtility.UTF8BytesToString(res.stCombatBaseData.szRankerName1);
            PvpDotaTeamInfoAttake.level = res.stCombatBaseData.wAtkLevel;

            List<CardItem> cardItems = new List<CardItem>();
            for (int i = 0; i < res.stCombatBaseData.bAtkHeroNum; i++)
            {
                if (res.stCombatBaseData.astAtkCardBaseInfo[i].wID == 0)
                    cardItems.Add(null);
                else
                {
                    CardItem node = new CardItem();
                    node.stBaseInfo = res.stCombatBaseData.astAtkCardBaseInfo[i];
                    cardItems.Add(node);
                }
            }

            PvpDotaTeamInfoAttake.cardsInfo = cardItems;


            PvpDotaTeamInfoDefend.mapIndex = res.stCombatBaseData.wDefMapID;
            PvpDotaTeamInfoDefend.name = StringUtility.UTF8BytesToString(res.stCombatBaseData.szRankerName2);
            PvpDotaTeamInfoDefend.level = res.stCombatBaseData.wDefLevel;
            List<CardItem> def = new List<CardItem>();
            for (int i = 0; i < res.stCombatBaseData.bDefHeroNum; i++)
            {
                if (res.stCombatBaseData.astDefCardBaseInfo[i].wID == 0)
                    def.Add(null);
                else
                {
                    CardItem node = new CardItem();
                    node.stBaseInfo = res.stCombatBaseData.astDefCardBaseInfo[i];
                    def.Add(node);
                }
            }
            PvpDotaTeamInfoDefend.cardsInfo = def;
            RamdomSeek = res.stCombatBaseData.wRamdom;
            // Clears the previous combat result so it is not taken for this replay's result.
            EndRes = null;

            isReplay = true;
            EnterGame();
        }
    }


    /// <summary>
    /// Enters the battle level if the level table has id 6001, filling the battle tower list from
    /// the replay attacker, the defence lineup or the attack lineup in that order of priority.
    /// Empty slots are skipped. If the level is missing, nothing happens.
    /// </summary>
    public void EnterGame()
    {
        Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig Config = null;
        UInt16 levelid = 6001;
        if (ResDataSingleton<Assets.Scripts.Framework.ResDataModule.LevelDataManager>.Instance().LevelCryptoData.TryGetValue(levelid, out Config))
        {
            #region 进入战斗的地图
            CurrentLevelInfo.SetCurrentLevel(Config.wLevel);
            CurrentLevelInfo.TowersForBattle = new List<uint>();
            // The flags and lineups are read through the singleton instance.
            if (ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
            {
                foreach (var node in PvpDotaTeamInfoAttake.cardsInfo)
                {
                    if (node != null)
                        CurrentLevelInfo.TowersForBattle.Add(node.stBaseInfo.wID);
                }
            }
            else if (ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend)
            {
                foreach (var node in ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend)
                {
                    if (node != 0)
                        CurrentLevelInfo.TowersForBattle.Add(node);
                }
            }
            else
            {
                foreach (var node in ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat)
                {
                    if (node != 0)
                        CurrentLevelInfo.TowersForBattle.Add(node);
                }
            }
            #endregion
            MonoSingleton<GamePlayState>.Instance().Enter3DLevel(false, "LoadingForm");
        }
    }

    /// <summary>
    /// Copies a typed list into a list of the base UI type so it can be passed to
    /// BuildUpdateMap-style APIs.
    /// </summary>
    public List<UIItemData> GetItemDatas<T>(List<T> datas) where T:UIItemData
    {
        List<UIItemData> items = new List<UIItemData>();
        foreach (T node in datas)
        {
            items.Add(node);
        }

        return items;
    }

    #region end
    /// <summary>
    /// 战斗结束上传胜利/失败负责个跟新runk
    /// </summary>
    /// <param name="rut"></param>
    /// <param name="callback"></param>
    public void CombatEnd( FightResult rut, Action callback)
    {
        byte combatRut = 0;
        if (rut == FightResult.Result_Success)
            combatRut = 1;
        else
            combatRut = 2;
        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDEndCombatReq);

        EndCombatReq req = stPkg.stBody.stDotaPVPEndCombatReq;
        req.szOpenid = this.PvpDotaTeamInfoDefend.openId;
        req.bCombatType = combatRut;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                EndRes = rspMsg.stBody.stDotaPVPEndCombatRes;
                SaveGameData(combatRut, callback);

            }
        });
     
    }
    public EndCombatRes EndRes;

    /// <summary>
    /// Builds the replay record: entry 0 is the local player and entry 1 the opponent. On a win
    /// both get the rank difference with opposite signs; e.g. my rank 50 and the opponent's 20 give
    /// -30 for me and +30 for them. On a loss both get 0.
    /// </summary>
    private void SaveGameData(byte combatResult, Action callback)
    {
        #region 保存录像
        uint rankDif = 0;
        if (combatResult == 1)
            rankDif = PvpDotaRank - ChallengePlayerInfo.dwRanking;


        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDSaveCombatVedioReq);
        SaveCombatVedioReq req = stPkg.stBody.stDotaPVPSaveCombatVedioReq;
        req.szOpenid = this.PvpDotaTeamInfoDefend.openId;
       
        if (combatResult == 1)
        {
            // The result codes are swapped relative to CombatEnd: the local entry gets 2 on a win
            // and 1 on a loss, and the opponent entry gets the other code.
            req.astVedioBase[0].bCombatType = 2;
            req.astVedioBase[0].iRanking = -(int)rankDif;
        }
        else
        {
            req.astVedioBase[0].bCombatType = 1;
            req.astVedioBase[0].iRanking = 0;
        }
        
        req.astVedioBase[0].szRankerName = StringUtility.StringToUTF8Bytes(MonoSingleton<SSNetwork>.Instance().LoginOpenID);
        req.astVedioBase[0].bRankType = 1;
        req.astVedioBase[0].dwCombatBum = 0;
        req.astVedioBase[0].bLevel = (byte)Singleton<PlayerGameInfo>.Instance().Level.Value;
        req.astVedioBase[0].bVIPLevel = (byte)PlayerVipInfo.CurrentVipLv;
        req.astVedioBase[0].ullCreateTime = HeartBeat.Instance.CurrentServerSec;
        
        if (combatResult == 1)
        {
            req.astVedioBase[1].bCombatType = 1;
            req.astVedioBase[1].iRanking = (int)rankDif;
        }
        else
        {
            req.astVedioBase[1].bCombatType = 2;
            req.astVedioBase[1].iRanking = 0;
        }

        req.astVedioBase[1].szRankerName = ChallengePlayerInfo.szRankerName;
        req.astVedioBase[1].bRankType = ChallengePlayerInfo.bRankType;
        req.astVedioBase[1].dwCombatBum = ChallengePlayerInfo.dwCombatBum;
        req.astVedioBase[1].bLevel = ChallengePlayerInfo.bLevel;
        req.astVedioBase[1].bVIPLevel = ChallengePlayerInfo.bVIPLevel;
        // Both entries share one creation time.
        req.astVedioBase[1].ullCreateTime = req.astVedioBase[0].ullCreateTime;


        req.stVedioOther.wAtkMapID = (ushort)PvpDotaTeamInfoAttake.mapIndex;
        req.stVedioOther.wDefMapID = (ushort)PvpDotaTeamInfoDefend.mapIndex;
        req.stVedioOther.wRamdom = (ushort)RamdomSeek;
        req.stVedioOther.szRankerName1 = StringUtility.StringToUTF8Bytes(PvpDotaTeamInfoAttake.name);
        req.stVedioOther.szRankerName2 = StringUtility.StringToUTF8Bytes(PvpDotaTeamInfoDefend.name);
        req.stVedioOther.szRankerUrl1 = StringUtility.StringToUTF8Bytes(PvpDotaTeamInfoAttake.headUrl);
        req.stVedioOther.szRankerUrl2 = StringUtility.StringToUTF8Bytes(PvpDotaTeamInfoDefend.headUrl);
        req.stVedioOther.wAtkLevel = (ushort)Singleton<PlayerGameInfo>.Instance().Level.Value;
        req.stVedioOther.wDefLevel = ChallengePlayerInfo.bLevel;
        req.stVedioOther.bAtkHeroNum = (byte)PvpDotaTeamInfoAttake.cardsInfo.Count;
        req.stVedioOther.bDefHeroNum = (byte)PvpDotaTeamInfoDefend.cardsInfo.Count;

        // Attacker cards are written in tower build order: for each build position i, the first
        // card whose id equals the built tower id at i goes into slot i.
        int[] arr = LevelInfoCenter.Instance().levelHandle.GetTowerBuildIndex;

        for (int i = 0; i < req.stVedioOther.bAtkHeroNum; ++i)
        {
            for (int j = 0; j < PvpDotaTeamInfoAttake.cardsInfo.Count; ++j)
            {
                CardItem item = PvpDotaTeamInfoAttake.cardsInfo[j];
                if (item == null)
                    continue;
                if (item.stBaseInfo.wID == arr[i])
                {
                    req.stVedioOther.astAtkCardBaseInfo[i] = item.stBaseInfo;
                    break;
                }
            }
        }

        // Defender cards are copied by position; null slots keep the request's default entry.
        for (int i = 0; i < req.stVedioOther.bDefHeroNum; ++i)
        {
            CardItem item = PvpDotaTeamInfoDefend.cardsInfo[i];
            if (item == null)
                continue;

            req.stVedioOther.astDefCardBaseInfo[i] = item.stBaseInfo;
        }

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            // The callback runs only if the save succeeds.
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                if (callback != null)
                    callback();
            }
        });
        #endregion
    }

    #endregion
    #region ==My

    /// <summary>
    /// Loads the player's PvP record and sets the map ids, cooldown, counts, rank and lineups. If a
    /// side has no towers or no map, a default lineup is sent for it on map 1 or its current map.
    /// Each auto-setup continues with callback when IsMapDeilForm is set, otherwise with
    /// RequestMyPvpMsgTwo. Does nothing without a login openid.
    /// </summary>
    public void RequestMyPvpMsg(Action callback = null,bool IsMapDeilForm = false)
    {
        //请求玩家身上的地图数据
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            return;
        }

        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetMyselfDataReq);
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                bool IsContinue = false;
                GetMyselfDataRes res = rspMsg.stBody.stDotaPVPGetMyselfDataRes;

                PlayerData info = res.stPlayerData;
                MyPvpDotaPlayerInfo = info;
                MyPvpMapIdCombat = info.stBaseData.wUsedMapIDCombat;
                MyPvpMapIdDefend = info.stBaseData.wUsedMapIDDefine;
                ChallengeCD = info.stAppendData.dwCD;
                ClearCDTimes = info.stAppendData.bClearCnt;
                BuyChallengeTimesCnt = info.stAppendData.bBuyCnt;
                HightRank = info.stAppendData.dwHistoryRanking;
                int freeTimes = GetPvpDotaFreeCombatTimes();
                // Challenge count from the server counters: maxCnt is the free count times (bought
                // + 1), and ChallengeTimes is the free count minus (maxCnt minus combats used).
                int maxCnt = (info.stAppendData.bBuyCnt + 1) * freeTimes;
                ChallengeTimes = freeTimes - (maxCnt - info.stAppendData.bCombatCnt);
                PvpDotaRank = info.stBaseData.dwRanking;
                uint PvpDotaMapCombat = 0;
                // The local variable is reused to hold the defence map id here.
                if (info.stHeroData.bHeroNumDefine <= 0 || MyPvpMapIdDefend == 0)
                {
                    PvpDotaMapCombat = MyPvpMapIdDefend <= 0 ? 1 : MyPvpMapIdDefend;
                    IsContinue = true;
                    if(IsMapDeilForm)
                        SetPvpMapTeamInfo(PvpDotaMapType.map_defend, PvpDotaMapCombat, callback);
                    else
                        SetPvpMapTeamInfo(PvpDotaMapType.map_defend, PvpDotaMapCombat, RequestMyPvpMsgTwo);
                }
                else
                {
                    MyPvpTeamDefend = BuildTeamListByHeroEasyData(MyPvpMapIdDefend, info.stHeroData.bHeroNumDefine, info.stHeroData.astHeroDataDefine);
                }
                // Both sides can need setup; then two updates run and each calls its continuation
                // on its own, so callback or the follow-up request can run twice.
                if (info.stHeroData.bHeroNumCombat <= 0 || MyPvpMapIdCombat == 0)
                {
                    IsContinue = true;
                    PvpDotaMapCombat = MyPvpMapIdCombat;
                    if (IsMapDeilForm)
                        SetPvpMapTeamInfo(PvpDotaMapType.map_combat, PvpDotaMapCombat <= 0 ? 1 : PvpDotaMapCombat, callback);
                    else
                        SetPvpMapTeamInfo(PvpDotaMapType.map_combat, PvpDotaMapCombat <= 0 ? 1 : PvpDotaMapCombat, RequestMyPvpMsgTwo);
                }
                else
                {
                    MyPvpTeamCombat = BuildTeamListByHeroEasyData(MyPvpMapIdCombat, info.stHeroData.bHeroNumCombat, info.stHeroData.astHeroDataCombat);
                }

                // callback is called directly only when neither side needed a default lineup.
                if (callback != null && !IsContinue)
                    callback();
            }
        });
    }

    /// <summary>
    /// Reloads the same player fields after an auto-setup and rebuilds the attack lineup if one
    /// exists, then calls PvpDotaForm.ActionPvpDotaForm. The defence lineup is not rebuilt here.
    /// </summary>
    public void RequestMyPvpMsgTwo()
    {
        //请求玩家身上的地图数据
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            return;
        }

        CSPKG stPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetMyselfDataReq);
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stPkg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                GetMyselfDataRes res = rspMsg.stBody.stDotaPVPGetMyselfDataRes;

                PlayerData info = res.stPlayerData;
                MyPvpDotaPlayerInfo = info;
                MyPvpMapIdCombat = info.stBaseData.wUsedMapIDCombat;
                MyPvpMapIdDefend = info.stBaseData.wUsedMapIDDefine;
                ChallengeCD = info.stAppendData.dwCD;
                ClearCDTimes = info.stAppendData.bClearCnt;
                BuyChallengeTimesCnt = info.stAppendData.bBuyCnt;
                HightRank = info.stAppendData.dwHistoryRanking;
                int freeTimes = GetPvpDotaFreeCombatTimes();
                int maxCnt = (info.stAppendData.bBuyCnt + 1) * freeTimes;
                ChallengeTimes = freeTimes - (maxCnt - info.stAppendData.bCombatCnt);
                PvpDotaRank = info.stBaseData.dwRanking;
               
                if (info.stHeroData.bHeroNumCombat > 0 && MyPvpMapIdCombat != 0)
                {
                    MyPvpTeamCombat = BuildTeamListByHeroEasyData(MyPvpMapIdCombat, info.stHeroData.bHeroNumCombat, info.stHeroData.astHeroDataCombat);
                }
              
                PvpDotaForm.ActionPvpDotaForm();
            }
        });
    }

    /// <summary>
    /// Expands server hero entries into a slot list sized by the map's tower count, with 0 for
    /// empty slots; positions are 1-based and an out-of-range position is ignored. E.g. five slots
    /// with (12 at 2) and (15 at 5) give [0,12,0,0,15].
    /// </summary>
    private List<uint> BuildTeamListByHeroEasyData(uint mapId, uint heroCount, HeroEasyData[] heroes)
    {
        List<uint> team = new List<uint>();
        int maxCnt = GetMapMaxTowerCnt(mapId);
        for (int i = 0; i < maxCnt; i++)
        {
            team.Add(0);
        }
        for (int i = 0; i < heroCount; i++)
        {
            int pagodaIndex = heroes[i].bPagodaIndex;
            if (pagodaIndex <= team.Count)
                team[pagodaIndex - 1] = heroes[i].dwID;
        }
        return team;
    }

    //第一次开起地图需要 设置防止塔顺序
    private void SetPvpMapTeamInfo(PvpDotaMapType type, uint mapId, Action callBack)
    {
        //通过评分降序 取列表前5
        List<TowerCard> cards = GetCardsOrderByScore();
        List<UIItemData> items = new List<UIItemData>();
        foreach(TowerCard node in cards)
        {
            items.Add(node);
        }
        RequsesSetTeamDatas(type, mapId, items, delegate()
        { if (callBack != null) callBack(); });
    }

    //通过战力值排名
    private List<TowerCard> GetCardsOrderByScore()
    {
        // Sorts the owned-card list it receives in place, highest GetTowerFighting first, by
        // swapping pairs; each card is cast to TowerCard for the comparison.
        List<CardBase> cards = CardPack.GetAllOwnedCards();
        for (int i = 0; i < cards.Count; i++)
        {
            for (int j = cards.Count - 1; j > i; j--)
            {
                TowerCard record = cards[i] as TowerCard;
                TowerCard changeRecord = cards[j] as TowerCard;
                if (record.GetTowerFighting() < changeRecord.GetTowerFighting())
                {
                    CardBase temp = cards[i];
                    cards[i] = cards[j];
                    cards[j] = temp;
                }
            }

        }

        List<TowerCard> teamResult = new List<TowerCard>();
        // Keeps only cards whose ResID is in DefendTowerID, in score order.
        foreach(CardBase node in cards)
        {
            for (int i = 0; i < DefendTowerID.Count; i++)
            {
                if (node.ResID == DefendTowerID[i])
                    teamResult.Add(node as TowerCard);
            }
        }
        return teamResult;
    }

    #endregion

    #region else api

    /// <summary>
    /// 判断建筑信息是否满足
    /// </summary>
    /// <param name="info">解锁需求信息</param>
    /// <param name="config">当前地图</param>
    /// <returns></returns>
    public bool GetMapIsEnabel(BuildInfo info, ResStudyMap config)
    {
        if (info == null)
        {
            if (config.bStudyMapLevel <= 1)
                return true;
        }
        else
        {
            if (info.Level >= config.bStudyMapLevel)
                return true;
        }
        return false;
    }
    #endregion
}
