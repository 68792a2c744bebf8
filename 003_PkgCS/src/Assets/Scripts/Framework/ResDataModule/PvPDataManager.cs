/*
 * Holds the PvP configuration tables in memory and answers lookups over them: level-and-star rows
 * grouped by validity window, king-rank award bands, summon monsters, AI configs, tower-field
 * weights, the mode config, and reward and box rows. The constructor asks the shared resource
 * module for each table and passes it a matching On... or on... method that takes raw bytes,
 * parses them and applies the same Reset... step the constructor uses, so startup and later
 * updates rebuild state the same way. ResetData turns the PvP info rows into a time-window index,
 * per-window level/star maps and per-window award lists, and most getters read these by window
 * slot. Tower-field weights are filtered by level and stay empty until
 * LoadLevelPVPTowerFieldWeight has been called.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Assets.Scripts.Common;
using RESINFO;

namespace Assets.Scripts.Framework.ResDataModule
{
    public class PvPDataManager : ResDataSingleton<PvPDataManager>
    {
        /// <summary>
        /// Unix epoch in UTC; ResetData subtracts its ticks from each parsed time to get seconds
        /// since 1970.
        /// </summary>
        public static readonly DateTime LocalOrgTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// 28800 seconds, subtracted from every converted window start and end in ResetData.
        /// </summary>
        public static readonly long LocalTimeOffset = 8 * 3600;
        
        /// <summary>
        /// A validity window in seconds, used as the key of mPvPInfoIndex; as a struct without an
        /// Equals override, two keys are equal only when both start and end match.
        /// </summary>
        struct TimeStartToEnd
        {
            public ulong start, end;
        }
        /// <summary>
        /// Maps each distinct window to its slot in mPvPInfoLevelStarMaps and mPvPAwardList; that
        /// slot number is the "index" argument taken by the getters below.
        /// </summary>
        Dictionary<TimeStartToEnd, int> mPvPInfoIndex = null;
        
        /// <summary>
        /// One map per window slot, keyed by level * 100 + star, so level 3 star 2 is stored under
        /// key 302.
        /// </summary>
        Dictionary<short, ResPvPInfo>[] mPvPInfoLevelStarMaps = null;
        /// <summary>
        /// Per window slot, one row per distinct bLevel, ordered by level ascending; rebuilt on
        /// every ResetData.
        /// </summary>
        ResPvPInfo[][] mPvPAwardList = null;
        /// <summary>
        /// King-rank award bands with inclusive wStartRank..wEndRank; null until a load returns
        /// data.
        /// </summary>
        ResPvpKingRankAwardConfig[] mKingRankAwardData = null;

        private ResPvPInfo[] mPvpData;
        private PVPSummonMonstConfig[] mPvpSummonMonsterData;
        private PVPMonkeyModeConfig mPvpMonkeyModeConfig;
        public PVPMonkeyModeConfig ModeConfig { get { return mPvpMonkeyModeConfig; } }
        private List<PVPTowerFieldWeight> mPvPTowerFieldWeightData;
        private List<PVPAIConfig> mPvPAIConfigData;
        private int[] mPvpLevelIds;

        private ResPvPBoxConfig[] mPvPBoxData;
        private ResPvPRewardConfig[] mPvPRewardData;

        /// <summary>
        /// Largest start or end rank over all king bands; recomputed only when a band table is
        /// loaded.
        /// </summary>
        int mMaxKingRank = 0;

        /// <summary>
        /// Each GetTdrData call receives the method that later re-parses that table's bytes, and
        /// its returned rows then go through the same Reset step that method uses. King-rank bands
        /// are loaded by calling their update method with null, which makes it read the file.
        /// Tower-field weights are not loaded here.
        /// </summary>
        public PvPDataManager()
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();

            var pvpData = dataModule.GetTdrData<ResPvPInfo>("ResPvPInfo.bin", OnDataUpdated);
            var pvpLevelConfigData = dataModule.GetTdrData<ResPvPLevelConfig>("ResPvPLevelConfig.bin", OnPvpLevelConfigDataUpdated);
            var pvpSummonData = dataModule.GetTdrData<ResPvPSummonMonstConfig>("ResPvPSummonMonstConfig.bin", OnPvpSummonMonsterDataUpdated);
            var pvpAiConfig = dataModule.GetTdrData<ResPvPAIConfig>("ResPvPAIConfig.bin", OnPvpAiConfigDataUpdated);
            var pvpMonkeyModeConfig = dataModule.GetTdrData<ResPvPMonkeyModeConfig>("ResPvPMonkeyModeConfig.bin", OnPvpMonkeyModeDataUpdated);
            var pvpRewardConfig = dataModule.GetTdrData<ResPvPRewardConfig>("ResPvPMonkeyRewardConfig.bin", onPvpRewardDataUpdate);
            var pvpBoxConfig = dataModule.GetTdrData<ResPvPBoxConfig>("ResPvPMonkeyBoxConfig.bin", onPvpBoxDataUpdate);
            OnKingRankAwardConfigUpdate(null);

            ResetData(pvpData);
            ResetPvpLevelConfigData(pvpLevelConfigData);
            ResetPvpSummonMonsterData(pvpSummonData);
            ResetPvpAiConfigData(pvpAiConfig);
            ResetPvpMonkeyModeData(pvpMonkeyModeConfig);
            ResetPvpRewardData(pvpRewardConfig);
            ResetPvpBoxData(pvpBoxConfig);
        }

        /// <summary>
        /// Null input means the initial load: read the file and pass this method as its update
        /// handler; non-null bytes are parsed directly. MaxKingRank then becomes the maximum of
        /// every band's start and end, e.g. bands 1-10 and 11-50 give 50; if the parsed table is
        /// null the previous maximum is left as it was.
        /// </summary>
        public void OnKingRankAwardConfigUpdate(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            if (inData == null)
            {
                mKingRankAwardData = dataModule.GetTdrData<ResPvpKingRankAwardConfig>("ResPvpKingRankAwardConfig.bin", OnKingRankAwardConfigUpdate);
            }
            else
            {
                mKingRankAwardData = dataModule.GetTdrData<ResPvpKingRankAwardConfig>(inData);
            }
            if (mKingRankAwardData != null)
            {
                // Reset first so that a smaller table after an update lowers the maximum instead
                // of keeping the old one.
                mMaxKingRank = 0;
                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    mMaxKingRank = Mathf.Max(mMaxKingRank, mKingRankAwardData[i].wStartRank);
                    mMaxKingRank = Mathf.Max(mMaxKingRank, mKingRankAwardData[i].wEndRank);
                }
            }
        }

        /// <summary>
        /// Has to run before the tower-field getters, because mPvPTowerFieldWeightData is null
        /// until then; only rows whose wLevelID equals levelId are kept.
        /// </summary>
        public void LoadLevelPVPTowerFieldWeight(int levelId)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            var pvpTowerFieldData = dataModule.GetTdrData<ResPvPTowerFieldWeight>("ResPvPTowerFieldWeight.bin", OnPvpTowerFieldWeightDataUpdated);
            ResetPvpTowerFieldWeightData(pvpTowerFieldData,levelId);
        }

        public void OnDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPInfo[] pvPInfoData = dataModule.GetTdrData<ResPvPInfo>(inData);
            ResetData(pvPInfoData);
        }

        public void OnPvpLevelConfigDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPLevelConfig[] pvpLevelConfigData = dataModule.GetTdrData<ResPvPLevelConfig>(inData);
            ResetPvpLevelConfigData(pvpLevelConfigData);
        }

        public void OnPvpSummonMonsterDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPSummonMonstConfig[] pvpSummonData = dataModule.GetTdrData<ResPvPSummonMonstConfig>(inData);
            ResetPvpSummonMonsterData(pvpSummonData);
        }

        /// <summary>
        /// The level filter is recovered from the first stored weight, so when nothing is stored
        /// yet, or no row matched the level, the update is ignored.
        /// </summary>
        public void OnPvpTowerFieldWeightDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPTowerFieldWeight[] pvpTowerFieldData = dataModule.GetTdrData<ResPvPTowerFieldWeight>(inData);
            if(mPvPTowerFieldWeightData!=null && mPvPTowerFieldWeightData.Count> 0)
            {
                ResetPvpTowerFieldWeightData(pvpTowerFieldData, mPvPTowerFieldWeightData[0].wLevelID);
            }
        }

        public void OnPvpAiConfigDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPAIConfig[] pvpAiConfig = dataModule.GetTdrData<ResPvPAIConfig>(inData);
            ResetPvpAiConfigData(pvpAiConfig);
        }

        public void OnPvpMonkeyModeDataUpdated(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPMonkeyModeConfig[] pvpMonkeyModeConfig = dataModule.GetTdrData<ResPvPMonkeyModeConfig>(inData);
            ResetPvpMonkeyModeData(pvpMonkeyModeConfig);
        }

        /// <summary>
        /// Builds every time-window structure into local collections and assigns the fields only at
        /// the end. Rows are walked in order and a new window is computed only when a row's start
        /// or end text differs from the previous row's, so rows sharing a window are expected to
        /// sit next to each other.
        /// </summary>
        public void ResetData(ResPvPInfo[] inData)
        {
            mPvpData = inData;

            DateTime time = new DateTime();
            TimeStartToEnd startToend;

            int currentIndex = 0;
            byte[] szValidtimeStart = null, szValidTimeEnd = null;

            Dictionary<TimeStartToEnd, int> indexMap = new Dictionary<TimeStartToEnd, int>();
            List<Dictionary<short, ResPvPInfo>> maps = new List<Dictionary<short,ResPvPInfo>>();
            for (int i = 0; i < mPvpData.Length; i++)
            {
                ResPvPInfo data = mPvpData[i];
                short key = (short) (mPvpData[i].bLevel * 100 + mPvpData[i].bStar);
                // Byte-wise comparison with the previous row's text; the null checks force the
                // first row into this branch.
                if (szValidtimeStart == null || szValidTimeEnd == null || !StringUtility.strcmp(ref szValidtimeStart, ref data.szValidTimeStart) || !StringUtility.strcmp(ref szValidTimeEnd, ref data.szValidTimeEnd))
                {
                    szValidtimeStart = data.szValidTimeStart;
                    szValidTimeEnd = data.szValidTimeEnd;

                    string strTimeStart = StringUtility.UTF8BytesToString(szValidtimeStart);
                    string strTimeEnd = StringUtility.UTF8BytesToString(szValidTimeEnd);

                    StringUtility.ParseDateTime(strTimeStart, ref time);
                    // Seconds since 1970 minus 28800; for example a parsed 1970-01-02 00:00 gives
                    // 86400 - 28800 = 57600.
                    long nStartTime = (time.Ticks - LocalOrgTime.Ticks) / TimeSpan.TicksPerSecond - LocalTimeOffset;
                    startToend.start = (ulong)nStartTime;
                    StringUtility.ParseDateTime(strTimeEnd, ref time);
                    long nEndTime = (time.Ticks - LocalOrgTime.Ticks) / TimeSpan.TicksPerSecond - LocalTimeOffset;
                    startToend.end = (ulong)nEndTime;

                    // A window seen earlier reuses its slot so the following adjacent rows join
                    // that map; a new window gets a fresh map seeded with the current row.
                    if (indexMap.ContainsKey(startToend) == false)
                    {
                        Dictionary<short, ResPvPInfo> newMap = new Dictionary<short, ResPvPInfo>(); 
                        newMap.Add(key, mPvpData[i]);
                        maps.Add(newMap);
                        indexMap.Add(startToend, maps.Count - 1);
                        currentIndex = maps.Count - 1;
                    }
                    else
                    {
                        currentIndex = indexMap[startToend];
                    }
                }
                else
                {
                    Dictionary<short, ResPvPInfo> map = maps[currentIndex];
                    if (map.ContainsKey(key) == false)
                    {
                        map.Add(key, mPvpData[i]);
                    }
                    else
                    {
                        // Two rows in one window share the same level and star key; the later row
                        // is not added, only logged.
                        ssLogger.LogError("PvP data error");
                    }
                }
            }
            mPvPInfoLevelStarMaps = maps.ToArray();
            mPvPInfoIndex = indexMap;
            // Second pass: per window keep one row per bLevel; SortedList orders them by level, so
            // each award list comes out ascending by level.
            mPvPAwardList = new ResPvPInfo[mPvPInfoLevelStarMaps.Length][];
            for (int i = 0; i < mPvPInfoLevelStarMaps.Length; i++)
            {
                SortedList<int, ResPvPInfo> byLevel = new SortedList<int, ResPvPInfo>();
                Dictionary<short, ResPvPInfo> map = mPvPInfoLevelStarMaps[i];
                foreach (ResPvPInfo data in map.Values)
                {
                    if (byLevel.ContainsKey(data.bLevel) == false)
                    {
                        byLevel.Add(data.bLevel, data);
                    }
                }
                mPvPAwardList[i] = new ResPvPInfo[byLevel.Count];
                byLevel.Values.CopyTo(mPvPAwardList[i], 0);
            }
        }

        /// <summary>
        /// Reads only the first row, whose nLevelNum says how many LevelID entries to copy. An
        /// empty table or a count of zero or less keeps the previous mPvpLevelIds.
        /// </summary>
        public void ResetPvpLevelConfigData(ResPvPLevelConfig[] inData)
        {
            if (inData.Length > 0)
            {
                int levelNum = inData[0].nLevelNum;
                if (levelNum > 0)
                {
                    mPvpLevelIds = new int[levelNum];
                    for (int i = 0; i < levelNum; i++)
                    {
                        mPvpLevelIds[i] = inData[0].LevelID[i];
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the array with one wrapper per row, filled by CopyFrom in row order;
        /// GetPvpSummonMonsterData(int) relies on that order for its fast path.
        /// </summary>
        public void ResetPvpSummonMonsterData(ResPvPSummonMonstConfig[] inData)
        {
            mPvpSummonMonsterData = new PVPSummonMonstConfig[inData.Length];
            for (int i = 0; i < inData.Length; i++)
            {
                mPvpSummonMonsterData[i] = new PVPSummonMonstConfig();
                mPvpSummonMonsterData[i].CopyFrom(inData[i]);
            }
        }

        /// <summary>
        /// The capacity of 50 only presizes the list; the result replaces the stored list even when
        /// no row matches.
        /// </summary>
        public void ResetPvpTowerFieldWeightData(ResPvPTowerFieldWeight[] inData,int levelId)
        {
            List<PVPTowerFieldWeight> weights = new List<PVPTowerFieldWeight>(50);
            for (int i = 0; i < inData.Length; i++)
            {
                if(inData[i].wLevelID == levelId)
                {
                    PVPTowerFieldWeight data = new PVPTowerFieldWeight();
                    data.CopyFrom(inData[i]);
                    weights.Add(data);
                }
            }
            mPvPTowerFieldWeightData = weights;
        }
        /// <summary>
        /// One PVPAIConfig per row in row order; GetAIConfig indexes this list directly.
        /// </summary>
        public void ResetPvpAiConfigData(ResPvPAIConfig[] inData)
        {
            List<PVPAIConfig> aiConfigs = new List<PVPAIConfig>();
            for (int i = 0; i < inData.Length; i++)
            {
                PVPAIConfig data = new PVPAIConfig();
                data.CopyFrom(inData[i]);
                aiConfigs.Add(data);
            }
            mPvPAIConfigData = aiConfigs;
        }

        /// <summary>
        /// Only the first row is used, so the table needs at least one row.
        /// </summary>
        public void ResetPvpMonkeyModeData(ResPvPMonkeyModeConfig[] inData)
        {
            mPvpMonkeyModeConfig = new PVPMonkeyModeConfig();
            mPvpMonkeyModeConfig.CopyFrom(inData[0]);
        }
        /// <summary>
        /// Windows are half-open: a time equal to start matches, one equal to end does not. Returns
        /// the slot of the first containing window met while enumerating, or -1 when none contains
        /// it; the time must be in the same shifted seconds ResetData produced.
        /// </summary>
        public int GetPvPInfoIndexByTime(ulong time)
        {
            int ret = -1;
            foreach (var key in mPvPInfoIndex.Keys)
            {
                if (time >= key.start && time < key.end)
                {
                    ret = mPvPInfoIndex[key];
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Null for an out-of-range slot or when no row has that level and star; e.g. level 2 star
        /// 5 looks up key 205.
        /// </summary>
        public ResPvPInfo GetPvPInfoByLevelStar(int index, int level, int star)
        {
            if (index < 0 || index >= mPvPInfoLevelStarMaps.Length)
            {
                return null;
            }
            short key = (short) (level * 100 + star);
            if (mPvPInfoLevelStarMaps[index].ContainsKey(key))
            {
                return mPvPInfoLevelStarMaps[index][key];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Probes stars 0 to 5 for the level and returns the largest bStar found; 0 when the slot
        /// is out of range or no star exists. Stars of 6 or more are never checked.
        /// </summary>
        public int GetPvPTotalStarByLevel(int index, int level)
        {
            int ret = 0;
            if ( index >= 0 && index < mPvPInfoLevelStarMaps.Length)
            {
                Dictionary<short, ResPvPInfo> data = mPvPInfoLevelStarMaps[index];
                for (int star = 0; star < 6; star++)
                {
                    ResPvPInfo starInfo = null;

                    short key = (short)(level * 100 + star);
                    data.TryGetValue(key, out starInfo);

                    if (starInfo != null)
                    {
                        if (starInfo.bStar > ret)
                        {
                            ret = starInfo.bStar;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the stored array itself, not a copy; index -1, which the king lookups pass when
        /// no band matches, gives null.
        /// </summary>
        public ResPvPInfo[] GetPvPRankAwardList(int index)
        {
            if (index >= 0 && index < mPvPAwardList.Length)
            {
                return mPvPAwardList[index];
            }
            return null;
        }

        /// <summary>
        /// Builds a single summary entry from the first band's start to the last band's end, with
        /// the rank text formatted with an empty argument; both award values come from the first
        /// band. Null when no bands are loaded or either end rank is 0 or less.
        /// </summary>
        public ResPvPInfoExt[] GetPvPKingAwardDailyList()
        {
            if (mKingRankAwardData != null && mKingRankAwardData.Length > 0)
            {
                ResPvPInfoExt[] pvpInfoArray = new ResPvPInfoExt[1];

                int index = 0;
                ResPvPInfoExt data = new ResPvPInfoExt();
                string rankStr = string.Format(Localization.Get("PVP_AwardRankText_King"), "");
                data.szRankText = StringUtility.StringToUTF8Bytes(rankStr);
                data.nDailyAward = (short)mKingRankAwardData[index].dwDailyAward;
                data.nRankAward = (short)mKingRankAwardData[index].dwMonthAward;
                data.bLevel = 0;
                data.StartRank = mKingRankAwardData[index].wStartRank;
                data.EndRank = mKingRankAwardData[mKingRankAwardData.Length-1].wEndRank;
                data.IsKingRank = true;

                if (data.StartRank <= 0 || data.EndRank <= 0)
                    return null;

                pvpInfoArray[index] = data;
                return pvpInfoArray;
            }

            return null;
        }
        /// <summary>
        /// One entry per band; the text shows "(5)" for a single-rank band and "(4-10)" for a
        /// range. Bands with a start or end rank of 0 or less are skipped, so the result can be
        /// empty; null only when no bands are loaded.
        /// </summary>
        public ResPvPInfoExt[] GetPvPKingAwardList()
        {
            if (mKingRankAwardData != null && mKingRankAwardData.Length > 0)
            {
                List<ResPvPInfoExt> pvpInfoList = new List<ResPvPInfoExt>();

                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    ResPvPInfoExt data = new ResPvPInfoExt();
                    string rankStr;
                    if (mKingRankAwardData[i].wStartRank == mKingRankAwardData[i].wEndRank)
                    {
                        rankStr = string.Format(Localization.Get("PVP_AwardRankText_King"), "(" + mKingRankAwardData[i].wStartRank + ")");
                        data.szRankText = StringUtility.StringToUTF8Bytes(rankStr);
                    }
                    else
                    {
                        rankStr = string.Format(Localization.Get("PVP_AwardRankText_King"), "(" + mKingRankAwardData[i].wStartRank + "-" + mKingRankAwardData[i].wEndRank + ")");
                        data.szRankText = StringUtility.StringToUTF8Bytes(rankStr);
                    }

                    data.nDailyAward = (short)mKingRankAwardData[i].dwDailyAward;
                    data.nRankAward = (short)mKingRankAwardData[i].dwMonthAward;
                    data.bLevel = 0;
                    data.StartRank = mKingRankAwardData[i].wStartRank;
                    data.EndRank = mKingRankAwardData[i].wEndRank;
                    data.IsKingRank = true;

                    if (data.StartRank <= 0 || data.EndRank <= 0)
                        continue;
                    
                    pvpInfoList.Add(data);
                }
                return pvpInfoList.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Finds the first band with start &lt;= rank &lt;= end and uses its dwMonthAward as a
        /// window slot; e.g. rank 7 in band 4-10 with dwMonthAward 2 returns the award list of slot
        /// 2. No matching band leaves -1, which yields null.
        /// </summary>
        public ResPvPInfo[] GetPvPKingMonthAwardList(int rank)
        {
            if (mKingRankAwardData != null)
            {
                int index = -1;
                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    if (rank >= mKingRankAwardData[i].wStartRank && rank <= mKingRankAwardData[i].wEndRank)
                    {
                        index = (int)mKingRankAwardData[i].dwMonthAward;
                        break;
                    }
                }
                return GetPvPRankAwardList(index);
            }
            return null;
        }

        /// <summary>
        /// Same search as the monthly lookup, but the band's dwDailyAward is the slot.
        /// </summary>
        public ResPvPInfo[] GetPvPKingDailyAwardList(int rank)
        {
            if (mKingRankAwardData != null)
            {
                int index = -1;
                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    if (rank >= mKingRankAwardData[i].wStartRank && rank <= mKingRankAwardData[i].wEndRank)
                    {
                        index = (int)mKingRankAwardData[i].dwDailyAward;
                        break;
                    }
                }
                return GetPvPRankAwardList(index);
            }
            return null;
        }

        /// <summary>
        /// Returns the matching band's dwMonthAward, -1 when no band contains the rank, and 0 when
        /// no band table is loaded.
        /// </summary>
        public int GetPvPKingMonthAwardId(int rank)
        {
            if (mKingRankAwardData != null)
            {
                int index = -1;
                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    if (rank >= mKingRankAwardData[i].wStartRank && rank <= mKingRankAwardData[i].wEndRank)
                    {
                        index = (int)mKingRankAwardData[i].dwMonthAward;
                        break;
                    }
                }
                return index;
            }
            return 0;
        }

        /// <summary>
        /// Daily counterpart, with the same -1 and 0 results.
        /// </summary>
        public int GetPvPKingDailyAwardId(int rank)
        {
            if (mKingRankAwardData != null)
            {
                int index = -1;
                for (int i = 0; i < mKingRankAwardData.Length; i++)
                {
                    if (rank >= mKingRankAwardData[i].wStartRank && rank <= mKingRankAwardData[i].wEndRank)
                    {
                        index = (int)mKingRankAwardData[i].dwDailyAward;
                        break;
                    }
                }
                return index;
            }
            return 0;
        }

        /// <summary>
        /// Linear search of the slot's level-sorted list; 0 when the slot is out of range or no row
        /// has that level.
        /// </summary>
        public int GetPvPRankAward(int index, int level)
        {
            int award = 0;
            if (index >= 0 && index < mPvPAwardList.Length)
            {
                ResPvPInfo[] data = mPvPAwardList[index];
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].bLevel == level)
                    {
                        award = data[i].nRankAward;
                        break;
                    }
                }
            }
            return award;
        }

        /// <summary>
        /// Same search as GetPvPRankAward, returning nDailyAward.
        /// </summary>
        public int GetPvPRankAwardDaily(int index, int level)
        {
            int award = 0;
            if (index >= 0 && index < mPvPAwardList.Length)
            {
                ResPvPInfo[] data = mPvPAwardList[index];
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].bLevel == level)
                    {
                        award = data[i].nDailyAward;
                        break;
                    }
                }
            }
            return award;
        }

        /// <summary>
        /// Reverse lookup from slot to window by scanning the keys; 0 when no window has that slot.
        /// </summary>
        public ulong GetPvPActiveStartTime(int index)
        {
            ulong ret = 0;
            foreach (KeyValuePair<TimeStartToEnd, int> pair in mPvPInfoIndex)
            {
                if (index == pair.Value)
                {
                    ret = pair.Key.start;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Exclusive end of the slot's window, as GetPvPInfoIndexByTime treats it; 0 when not
        /// found.
        /// </summary>
        public ulong GetPvPActiveEndTime(int index)
        {
            ulong ret = 0;
            foreach (KeyValuePair<TimeStartToEnd, int> pair in mPvPInfoIndex)
            {
                if (index == pair.Value)
                {
                    ret = pair.Key.end;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Shared array, null until a level config with a positive count has been read.
        /// </summary>
        public int[] GetPvPLevelIds()
        {
            return mPvpLevelIds;
        }

        public PVPSummonMonstConfig[] GetPvpSummonMonsterData()
        {
            return mPvpSummonMonsterData;
        }

        /// <summary>
        /// Tries slot id - 1 first, which fits rows stored in ID order from 1; e.g. id 5 checks
        /// slot 4. If that slot's wID differs, logs a warning and scans all rows; null when no row
        /// has the id.
        /// </summary>
        public PVPSummonMonstConfig GetPvpSummonMonsterData(int id)
        {
            PVPSummonMonstConfig config = null;

            int n = id - 1;
            if (n >= 0 && n < mPvpSummonMonsterData.Length)
            {
                if (mPvpSummonMonsterData[n].wID == id)
                {
                    config = mPvpSummonMonsterData[n];
                }
            }

            if (config == null)
            {
                ssLogger.LogWarning("SummonMonsterData does not matched index");
                for (int i = 0; i < mPvpSummonMonsterData.Length; ++i)
                {
                    if (mPvpSummonMonsterData[i].wID == id)
                    {
                        config = mPvpSummonMonsterData[i];
                        break;
                    }
                }
            }

            return config;
        }

        public List<PVPTowerFieldWeight> GetPVPTowerFieldWeight()
        {
            return mPvPTowerFieldWeightData;
        }

        /// <summary>
        /// Same fast path and fallback scan as the summon lookup, on bTowerFieldID within the
        /// weights of the level loaded last.
        /// </summary>
        public PVPTowerFieldWeight GetPVPTowerFieldWeight(int towerFieldID)
        {
            PVPTowerFieldWeight config = null;

            int n = towerFieldID - 1;
            if (n >= 0 && n < mPvPTowerFieldWeightData.Count)
            {
                if (mPvPTowerFieldWeightData[n].bTowerFieldID == towerFieldID)
                {
                    config = mPvPTowerFieldWeightData[n];
                }
            }

            if (config == null)
            {
                ssLogger.LogWarning("TowerFieldID does not matched index");
                for (int i = 0; i < mPvPTowerFieldWeightData.Count; ++i)
                {
                    if (mPvPTowerFieldWeightData[i].bTowerFieldID == towerFieldID)
                    {
                        config = mPvPTowerFieldWeightData[i];
                        break;
                    }
                }
            }

            return config;
        }

        /// <summary>
        /// Reads the list built by ResetPvpAiConfigData, which each AI table update replaces.
        /// </summary>
        public int GetAIConfigCount()
        {
            return mPvPAIConfigData.Count;
        }

        public PVPAIConfig GetAIConfig(int index)
        {
            if (index >= 0 && index < mPvPAIConfigData.Count)
            {
                return mPvPAIConfigData[index];
            }
            return null;
        }

        /// <summary>
        /// Stores the parsed array as it is; getPvpReward scans it.
        /// </summary>
        public void ResetPvpRewardData(ResPvPRewardConfig[] inData)
        {
            mPvPRewardData = inData;
        }

        public void ResetPvpBoxData(ResPvPBoxConfig[] inData)
        {
            mPvPBoxData = inData;
        }

        /// <summary>
        /// Assigns the field directly, which has the same effect as ResetPvpRewardData.
        /// </summary>
        public void onPvpRewardDataUpdate(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPRewardConfig[] pvpRewardData = dataModule.GetTdrData<ResPvPRewardConfig>(inData);
            mPvPRewardData = pvpRewardData;
        }

        public void onPvpBoxDataUpdate(byte[] inData)
        {
            ResDataModule dataModule = Singleton<ResDataModule>.Instance();
            ResPvPBoxConfig[] pvpBoxData = dataModule.GetTdrData<ResPvPBoxConfig>(inData);
            mPvPBoxData = pvpBoxData;
        }

        /// <summary>
        /// Linear scan by bID returning the first match, or null.
        /// </summary>
        public ResPvPRewardConfig getPvpReward(uint id)
        {
            ResPvPRewardConfig data = null;
            for (int i = 0; i < mPvPRewardData.Length; ++i)
            {
                if (mPvPRewardData[i].bID == id)
                {
                    data = mPvPRewardData[i];
                    break;
                }
            }
            return data;
        }

        /// <summary>
        /// Linear scan by bID returning the first match, or null.
        /// </summary>
        public ResPvPBoxConfig getPvpBoxConfig(uint id)
        {
            ResPvPBoxConfig data = null;
            for (int i = 0; i < mPvPBoxData.Length; ++i)
            {
                if (mPvPBoxData[i].bID == id)
                {
                    data = mPvPBoxData[i];
                    break;
                }

            }
            return data;
        }
    
        public int MaxKingRank
        {
            get { return mMaxKingRank; }
        }

        /// <summary>
        /// pvpScore / 1000 &gt; 0 uses integer division, so a score of at least 1000 is needed (999
        /// gives 0); the rank must also lie in 1..MaxKingRank.
        /// </summary>
        public bool IsInKingRank(int rank, int pvpScore)
        {
            int times = pvpScore / 1000;
            return times >0 && (rank <= MaxKingRank && rank > 0);
        }

        /// <summary>
        /// King players keep their rank; others have MaxKingRank subtracted, e.g. with MaxKingRank
        /// 50 a rank of 60 shows as 10.
        /// </summary>
        public int GetDisplayRank(int rank,int pvpScore)
        {
            return IsInKingRank(rank, pvpScore) ? rank : rank - ResDataSingleton<PvPDataManager>.Instance().MaxKingRank;
        }

        public string GetTextTitleName(bool isKing)
        {
            return isKing ? "text_king" : "text";
        }

        public string GetRankBgName(bool isKing)
        {
            return isKing ? "king" : "legend";
        }
    }
}
