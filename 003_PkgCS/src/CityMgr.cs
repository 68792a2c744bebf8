/*
 * Keeps the client's model of the player's city: static tables loaded once in the constructor,
 * plus per-position building records and per-index worker records rebuilt from server messages.
 * DecodeCityInfo and DecodeWorker fill mBuildInfoList and mWorkerList. BuildCity, UpdateCity and
 * the two mesh-load callbacks then turn those records into meshes under the scene's building root,
 * with progress bars, level signs and upgrade arrows. The lookup and unlock methods answer level,
 * count and limit questions by scanning the same tables; limit keys below 1000 are building types,
 * and keys from 1000 up are player VIP or role limits. BuildCity, UpdateCity, CreateTips and
 * OnEmbassyBuildOver return early unless the loaded scene is named cjtest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RESINFO;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class CityMgr : SingleObj<CityMgr>
{
    /// <summary>
    /// Cached cast of LevelInfoCenter's current level handle. The camera methods re-read it before
    /// each use, so it is null whenever the current level is not a CityMap.
    /// </summary>
    CityMap cityHandel = null;
    /// <summary>
    /// First row of CityConfig.bin, or null when that table is empty. GetResToDiamond,
    /// ActiveFreeAction, IsBuildFunctionOpen and GetOreLoadScale read from it, so they need it set.
    /// </summary>
    private CityConfig mCityConfig;
    /// <summary>
    /// buid config
    /// </summary>
    private Dictionary<uint, BuildConfig> mBuildConfigList;
    /// <summary>
    /// build up config
    /// </summary>
    private List<BuildUpConfig> mBuildUpConfigList;
    /// <summary>
    /// castle up
    /// </summary>
    private Dictionary<ushort, CastleConfig> mCastleConfigs;
    /// <summary>
    /// player build info
    /// </summary>
    private Dictionary<ushort, BuildInfo> mBuildInfoList;
    /// <summary>
    /// npc工人list
    /// </summary>
    private Dictionary<int, WorkerInfo> mWorkerList;
    /// <summary>
    /// Filled by DecodeCityInfo with each record whose level rose, or which arrived new with a
    /// level above 0. Nothing here empties it except ClearLevelUpBuildings, so entries pile up
    /// across decodes until a caller clears them.
    /// </summary>
    private List<BuildInfo> _levelUpBuildings = new List<BuildInfo>();

    public Action EnterCityCallBack;

    private readonly List<BUILDING_TYPE_DEF> _lockBuildings = new List<BUILDING_TYPE_DEF>();

    public bool IsBuildingLock(BUILDING_TYPE_DEF type)
    {
        return _lockBuildings.Contains(type);
    }
    /// <summary>
    /// Hands out the live list, not a copy, so a caller holding it sees later additions and the
    /// effect of ClearLevelUpBuildings.
    /// </summary>
    public List<BuildInfo> GetLevelUpBuildings()
    {
        return _levelUpBuildings;
    }
    public void ClearLevelUpBuildings()
    {
        _levelUpBuildings.Clear();
    }
    /// <summary>
    /// Loads four tables through ResDataModule. For castle and build configs, the first row with a
    /// given key wins and later duplicates are dropped. Every build-up row is kept in file order,
    /// which matters because GetBuildUpConfig returns the first row matching a type and level.
    /// Player building and worker state starts empty and is filled only by the decode methods.
    /// </summary>
    public CityMgr()
    {
        CityConfig[] configs = Singleton<ResDataModule>.Instance().GetTdrData<CityConfig>("CityConfig.bin", null);
        // Only the first row is used; an empty table leaves mCityConfig null.
        if (configs.Length > 0) mCityConfig = configs[0];

        mCastleConfigs = new Dictionary<ushort, CastleConfig>();
        CastleConfig[] listsCastle = Singleton<ResDataModule>.Instance().GetTdrData<CastleConfig>("CastleConfig.bin", null);
        foreach (CastleConfig config in listsCastle)
        {
            // Duplicate castle levels are ignored, so the earliest row for a level is the one used
            // by GetCanCreateNum.
            if (!mCastleConfigs.ContainsKey(config.wLevel))
            {
                mCastleConfigs.Add(config.wLevel, config);
            }
        }

        mBuildConfigList = new Dictionary<uint, BuildConfig>();
        BuildConfig[] list = Singleton<ResDataModule>.Instance().GetTdrData<BuildConfig>("BuildConfig.bin", null);
        foreach (BuildConfig config in list)
        {
            if (!mBuildConfigList.ContainsKey(config.dwID))
            {
                mBuildConfigList.Add(config.dwID, config);
            }
        }

        // Stored as a list rather than a map because rows are identified by the pair (type,
        // level); every lookup scans it linearly.
        mBuildUpConfigList = new List<BuildUpConfig>();

        BuildUpConfig[] listUp = Singleton<ResDataModule>.Instance().GetTdrData<BuildUpConfig>("BuildUpConfig.bin", null);
        foreach (BuildUpConfig config in listUp)
        {
            mBuildUpConfigList.Add(config);
        }

        mBuildInfoList = new Dictionary<ushort, BuildInfo>();

        mWorkerList = new Dictionary<int, WorkerInfo>();
    }

    public CityConfig CityConfig
    {
        get
        {
            return mCityConfig;
        }
    }

    public Dictionary<uint, BuildConfig> BuildConfigList
    {
        get
        {
            return mBuildConfigList;
        }
    }

    /// <summary>
    /// The setter swaps the whole dictionary. Every method reads the field, so a replacement takes
    /// effect everywhere at once.
    /// </summary>
    public Dictionary<ushort, BuildInfo> BuildInfoList
    {
        get
        {
            return mBuildInfoList;
        }
        set
        {
            mBuildInfoList = value;
        }
    }

    /// <summary>
    /// Null until BuildCity has found the building root in the scene; GetBuildingByPos depends on
    /// it.
    /// </summary>
    public Transform BuildTransform
    {
        get
        {
            return mBuildTransform;
        }
    }

    public Dictionary<int, WorkerInfo> WorkerList
    {
        get
        {
            return mWorkerList;
        }
    }

    public Dictionary<ushort, CastleConfig> CastleConfigs
    {
        get
        {
            return mCastleConfigs;
        }
    }

    /// <summary>
    /// Merges one server building record into mBuildInfoList, keyed by position. Order: detect a
    /// level-up, copy the fields, play the effect and record the level-up, hand type-specific
    /// sub-data to other managers, attach static config, choose the model, store the record, and
    /// finally set up the worker entry when an NPC index is given. Example: a stored level of 3
    /// with an incoming iLevel of 4 counts as a level-up; a new position arriving at level 0 does
    /// not.
    /// </summary>
    public void DecodeCityInfo(ComDtBuilding data)
    {
        if (data == null)
            return;

        BuildInfo info = null;
        bool bLvUp = false;
        // The server position is cast to ushort, and that value is the dictionary key and the
        // scene node name.
        if (mBuildInfoList.TryGetValue((ushort)data.iPostion, out info))
        {
            if (info.Level < data.iLevel)
                bLvUp = true;//升级完成
        }
        else
        {
            // A new record is a fresh object, while an existing one is changed in place, so
            // references held elsewhere (such as in _levelUpBuildings) see the new values.
            info = new BuildInfo();
            if (data.iLevel > 0)
                bLvUp = true;
        }
        info.ID = data.dwLandNumber;
        info.Pos = (ushort)data.iPostion;
        info.Level = (ushort)data.iLevel;
        info.Type = (BUILDING_TYPE_DEF)data.bBdType;
        info.NpcIndex = data.iNPCIndex;
        info.State = (BUILDING_STATE_DEF)data.bState;
        info.EndTime = data.dwCdTime;
        // Any nonzero invite byte counts as true.
        info.IsInvite = data.bIsInvite == 0 ? false : true;
        // LvUpEffect looks the position up in mBuildInfoList. An existing record is already
        // updated above, so the effect sees the new level. A brand-new record is not stored until
        // later in this method, so for it LvUpEffect finds nothing and plays no effect.
        if (bLvUp)
        {
            LvUpEffect((ushort)data.iPostion);
        }
        
        if (bLvUp)
        {
            _levelUpBuildings.Add(info);
        }


        // Each type reads its own member of the stBdData sub-record. Types whose case only breaks
        // carry nothing that is handled here, and types without a case are skipped.
        switch ((BUILDING_TYPE_DEF)data.bBdType)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP:
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
                // Castle sub-data from the main city goes to OreMgr as area data.
                ComDtCastleData castleData = data.stBdData.stCastle;
                ResDataSingleton<OreMgr>.Instance().DecodeAreaData(castleData);

                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
                // Study sub-data sets the current research and its end time (the building's CD
                // time), then feeds the first bNum skill entries into CollegeMgr.
                ComDtABSkill abSkillData = data.stBdData.stABStudy;
                SingleObj<CollegeMgr>.Inst.LearningId = abSkillData.wLearningResId;
                SingleObj<CollegeMgr>.Inst.LearnEndTime = data.dwCdTime;
                for (int i = 0; i < abSkillData.bNum; i++)
                {
                    SingleObj<CollegeMgr>.Inst.DecodeCollege(abSkillData.astSkills[i].wResID, abSkillData.astSkills[i].bLevel);
                }
                if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_STUDY)
                {
                    // The time being studied is for the next level. Example: a skill at level 2
                    // looks up the cost row for level 3 and takes its cost time as MaxTime. This
                    // value is overwritten further down whenever the building has a non-negative
                    // NPC index.
                    ushort level = (ushort)(SingleObj<CollegeMgr>.Inst.GetSkillLevel(SingleObj<CollegeMgr>.Inst.LearningId) + 1);
                    CLGSkillUpConfig cfg = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(abSkillData.wLearningResId, level);
                    if (cfg != null)
                        info.MaxTime = cfg.dwCostTime;
                }
                // The skill form is refreshed only when at least one skill entry arrived.
                if (abSkillData.bNum > 0)
                    SingleObj<CollegeMgr>.Inst.UpdateSkillForm();
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL:
                ComDtHospital hospital = data.stBdData.stHospital;
                SingleObj<ClinicMgr>.Inst.Decode(hospital);
                break;
            case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
            case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                // The four resource types pass their mineral sub-data to OreMgr, keyed by
                // position.
                ResDataSingleton<OreMgr>.Instance().SetComDtMineralData((ushort)data.iPostion, data.stBdData.stMineral);
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_SILVER:
                break;
        }

        // Static config supplies the max level, operation flags, area and display name. When none
        // matches, the record is still stored, keeping its earlier values (or defaults if new),
        // and an error with position and type is logged.
        BuildConfig config = GetBuildConfig(data.bBdType);
        if (config != null)
        {
            info.MaxLv = config.wMaxLevel;
            info.OpType = config.wOperType;
            info.Area = config.wArea;
            info.Name = StringUtility.UTF8BytesToString(config.szName);
        }
        else
            ssLogger.LogError("----" + info.Pos + "------" + data.bBdType);

        // Level 0 uses the level-1 row, so a building still under first construction gets a model.
        // Example: level 0 reads row (type, 1); level 5 reads row (type, 5).
        ushort lv = info.Level;
        if (lv < 1) lv = 1;
        BuildUpConfig upConfig = GetBuildUpConfig(info.Type, lv);

        if (upConfig != null)
        {
            // Building, level-up and destroy states show the construction model szBuildModel;
            // every other state shows szModel. With no matching row, Model keeps its previous
            // value.
            if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_BUILDING ||
                info.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
                info.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
                info.Model = StringUtility.UTF8BytesToString(upConfig.szBuildModel);
            else
                info.Model = StringUtility.UTF8BytesToString(upConfig.szModel);
        }
        if (mBuildInfoList.ContainsKey(info.Pos))
            mBuildInfoList[info.Pos] = info;
        else
            mBuildInfoList.Add(info.Pos, info);

        // A negative NPC index skips all worker bookkeeping, and MaxTime keeps whatever value was
        // set above.
        if (info.NpcIndex < 0)
            return;
        // The next-level row gives the build time; a building at the top level has no such row and
        // uses the row of its current level instead.
        upConfig = GetBuildUpConfig(info.Type, (ushort)(info.Level + 1));
        if (upConfig == null)
            upConfig = GetBuildUpConfig(info.Type, info.Level);
        if (upConfig == null)
            return;
        // Overwrites any study time set in the switch with the build time of the chosen row.
        info.MaxTime = upConfig.dwBulidTime;


        {
            // Workers are keyed by NPC index, the same index DecodeWorker uses for positions in
            // its array.
            WorkerInfo worker = null;
            mWorkerList.TryGetValue(info.NpcIndex, out worker);

            if (worker == null)
            {
                worker = new WorkerInfo();
                // A new worker takes its duration from the next-level build time and its finish
                // moment from the building's CD end time.
                worker.WorkTime = upConfig.dwBulidTime;
                worker.WorkEnd = info.EndTime;
                worker.bFree = false;
                worker.Index = info.NpcIndex;
                worker.BuildType = (byte)info.Type;
                worker.PosIndex = info.Pos;
                worker.BuildIcon = StringUtility.UTF8BytesToString(upConfig.szIcon);
                // During demolition the duration is the delete time from the current-level row
                // instead.
                if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
                {
                    upConfig = GetBuildUpConfig(info.Type, info.Level);
                    worker.WorkTime = upConfig.dwDeleteTime;
                }
                mWorkerList.Add(info.NpcIndex, worker);


            }
            else
            {
                // An existing worker keeps its Index and its Idle flag; only DecodeWorker and
                // UpdateWorker change Idle.
                worker.WorkEnd = info.EndTime;
                worker.PosIndex = info.Pos;
                worker.bFree = false;
                worker.BuildType = (byte)info.Type;
                worker.WorkTime = upConfig.dwBulidTime;
                worker.BuildIcon = StringUtility.UTF8BytesToString(upConfig.szIcon);
                if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
                {
                    upConfig = GetBuildUpConfig(info.Type, info.Level);
                    worker.WorkTime = upConfig.dwDeleteTime;
                }
                mWorkerList[info.NpcIndex] = worker;

            }

            // The worker panel is refreshed only when the main form exists.
            if (MainForm.Instance != null)
            {
                MainForm.Instance.UpdateWorker();
            }
        }

    }
    /// <summary>
    /// Returns an empty string when no config row has that type.
    /// </summary>
    public string GetBuildingName(BUILDING_TYPE_DEF buildType)
    {
        BuildConfig config = GetBuildConfig((ushort)buildType);
        if (config == null)
            return "";
        return StringUtility.UTF8BytesToString(config.szName);
    }
    /// <summary>
    /// Rebuilds worker entries 0..bNPCNum-1 from the server array, creating any that are missing.
    /// Entries at indexes beyond bNPCNum are left as they were. An idle worker has its job fields
    /// cleared, so its icon and building link disappear.
    /// </summary>
    public void DecodeWorker(ComDtWorkerList list)
    {
        if (list == null)
            return;

        WorkerInfo worker = null;
        for (int i = 0; i < list.bNPCNum; i++)
        {
            mWorkerList.TryGetValue(i, out worker);

            if (worker != null)
            {
                worker.EndTime = list.astNPCWorker[i].llExpireTime;
                // A negative expiry becomes uint.MaxValue. In GetWorker, EndTime minus the current
                // server second then stays large and positive, so such a worker always passes the
                // time check.
                if (worker.EndTime < 0)
                    worker.EndTime = uint.MaxValue;
                worker.Idle = (list.astNPCWorker[i].bIsIdle == 1);
                if (worker.Idle)
                {
                    worker.WorkEnd = 0;
                    worker.WorkTime = 0;
                    worker.BuildIcon = string.Empty;//工人空闲，删除icon
                    worker.PosIndex = 0;
                    worker.BuildType = 0;
                }
                mWorkerList[i] = worker;
            }
            else
            {
                worker = new WorkerInfo();
                worker.Index = i;
                worker.EndTime = list.astNPCWorker[i].llExpireTime;
                if (worker.EndTime < 0)
                    worker.EndTime = uint.MaxValue;
                worker.Idle = (list.astNPCWorker[i].bIsIdle == 1);
                if (worker.Idle)
                {
                    worker.WorkEnd = 0;
                    worker.WorkTime = 0;
                    worker.BuildIcon = string.Empty;//工人空闲，删除icon
                    worker.PosIndex = 0;
                    worker.BuildType = 0;
                }
                mWorkerList.Add(i, worker);
            }
        }
        if (MainForm.Instance != null)
            MainForm.Instance.UpdateWorker();
    }

    /// <summary>
    /// Looks a config up by its dictionary key (dwID) and returns null when absent. The ushort
    /// overload below scans by building type instead; which one runs depends on the argument's
    /// static type.
    /// </summary>
    public BuildConfig GetBuildConfig(uint index)
    {
        if (mBuildConfigList.ContainsKey(index))
        {
            BuildConfig info = null;
            mBuildConfigList.TryGetValue(index, out info);
            return info;
        }
        return null;
    }

    /// <summary>
    /// Returns the index of an idle worker, or -1 when none is idle. An idle worker with index
    /// below 1 is returned at once. Otherwise the result is the idle worker enumerated last.
    /// Example: if only workers 1 and 2 are idle, the result is whichever of them the dictionary
    /// yields last.
    /// </summary>
    public int GetWorkerId()
    {
        int pos = -1;
        foreach (WorkerInfo info in mWorkerList.Values)
        {
            if (info.Idle)
            {
                pos = info.Index;
                if (info.Index < 1)
                    return pos;
            }
        }
        return pos;
    }

    /// <summary>
    /// 获取最快的工作完成的工人
    /// </summary>
    public BuildInfo GetWorker(uint time)
    {
        // Only workers with at least `time` seconds left before EndTime are considered. If any of
        // those is idle the result is null. Otherwise the result is the building whose NpcIndex
        // matches the busy worker with the smallest WorkEnd. Example: time 60, worker A busy until
        // 500, worker B busy until 300, both far from expiry: the result is B's building. If no
        // building matches a chosen worker, the earlier match stays.
        BuildInfo info = null;
        uint fastTime = uint.MaxValue;
        foreach (WorkerInfo worker in mWorkerList.Values)
        {
            // The subtraction is done in long, so an expiry already past gives a negative count
            // rather than wrapping.
            long checkTime = worker.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            if (checkTime >= time)
            {
                if (worker.Idle)
                    return null;
                if (worker.WorkEnd < fastTime)
                {
                    fastTime = worker.WorkEnd;
                    foreach (BuildInfo build in mBuildInfoList.Values)
                    {
                        if (build.NpcIndex == worker.Index)
                            info = build;
                    }
                }
            }
        }
        return info;
    }

    /// <summary>
    /// Returns the first match in enumeration order, not the highest level, when a type has several
    /// buildings.
    /// </summary>
    public BuildInfo GetBuildInfo(PkgCS.BUILDING_TYPE_DEF bType)
    {

        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if (info.Type == bType)
                return info;
        }
        return null;
    }

    public int GetBuildingCnt(PkgCS.BUILDING_TYPE_DEF bType)
    {
        return mBuildInfoList.Values.Count(info => info.Type == bType);
    }

    // 建筑类型的最大等级
    public int GetBuildingMaxLevel(PkgCS.BUILDING_TYPE_DEF bType)
    {
        // Returns 0 when no building of that type exists.
        int level = 0;
        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if (info.Type == bType && info.Level > level)
                level = info.Level;
        }
        return level;
    }

    /// <summary>
    /// Returns the position of the first building of that type found, or 0 when none exists.
    /// </summary>
    public ushort GetBuildingPos(PkgCS.BUILDING_TYPE_DEF bType)
    {
        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if (info.Type == bType)
                return info.Pos;
        }
        return 0;
    }


    /// <summary>
    /// A linear scan for the first config whose wType matches. GetBuildingName casts to ushort to
    /// reach this overload rather than the ID lookup.
    /// </summary>
    public BuildConfig GetBuildConfig(ushort bType)
    {
        foreach (BuildConfig info in mBuildConfigList.Values)
        {
            if (info.wType == bType)
                return info;
        }
        return null;
    }

    /// <summary>
    /// Returns the first row in file order with that type and level. It returns null for a level
    /// above the table's last row; DecodeCityInfo relies on this to detect a building at its top
    /// level.
    /// </summary>
    public BuildUpConfig GetBuildUpConfig(BUILDING_TYPE_DEF bType, ushort level)
    {
        foreach (BuildUpConfig info in mBuildUpConfigList)
        {
            if (info.wType == (ushort)bType && info.wLevel == level)
                return info;
        }
        return null;
    }

    /// <summary>
    /// 用于解锁功能提示
    /// </summary>
    /// <param name="bType"></param>
    /// <returns></returns>
    public List<BuildUpConfig> GetBuildUpConfigDetail(BUILDING_TYPE_DEF bType)
    {
        // Collects every row of the type in file order, one per level when the table has no
        // duplicates.
        List<BuildUpConfig> configs = new List<BuildUpConfig>();
        foreach (BuildUpConfig info in mBuildUpConfigList)
        {
            if (info.wType == (ushort)bType)
                configs.Add(info);
        }
        return configs;
    }

    /// <summary>
    /// The limit defaults to 1. The main city's highest level selects a castle row, and the row's
    /// first wUnlockNum entries are scanned; the last entry whose key equals the type sets the
    /// value. Example: with the main city at 5 and castle row 5 listing key 7 with value 3, type 7
    /// may be built 3 times. With no main city, level 0 is used, and if no castle row exists the
    /// result stays 1.
    /// </summary>
    public uint GetCanCreateNum(ushort type)
    {
        uint createNum = 1;
        ushort lv = GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
        CastleConfig config = null;
        if (mCastleConfigs.TryGetValue(lv, out config))
        {
            for (int i = 0; i < config.wUnlockNum; i++)
            {
                if (config.astUnlockList[i].wKey == type)
                    createNum = config.astUnlockList[i].dwValue;
            }
        }

        return createNum;
    }

    public ushort GetBuildingNum(ushort type)
    {
        ushort count = 0;
        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if ((ushort)info.Type == type)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Configs with a fixed position (wBuildPos above 0) are left out; GetBuildEmptyPos places
    /// those at their own position.
    /// </summary>
    public List<BuildConfig> GetAreaBuildList(CITY_AREA_DEF area)
    {
        List<BuildConfig> configs = new List<BuildConfig>();
        foreach (BuildConfig config in mBuildConfigList.Values)
        {
            if (config.wArea == (ushort)area && config.wBuildPos < 1)
                configs.Add(config);
        }
        return configs;
    }

    /// <summary>
    /// The thousands part of a position is its area. Example: position 3012 / 1000 gives 3.
    /// </summary>
    public PkgCS.CITY_AREA_DEF PosIndexToArea(uint dwID)
    {
        return (CITY_AREA_DEF)(int)(dwID / 1000);
    }

    /// <summary>
    /// Returns a copy of all configs sorted by ID.
    /// </summary>
    public List<BuildConfig> GetBuildConfigList()
    {
        List<BuildConfig> configs = new List<BuildConfig>(mBuildConfigList.Values);
        configs.Sort((BuildConfig p1, BuildConfig p2) => { return (int)(p1.dwID - p2.dwID); });
        return configs;
    }

    /// <summary>
    /// Returns a free position for the config's building, or -1 if the root is missing, the config
    /// is unknown, the fixed position is taken, or no free node exists. A fixed position is used
    /// only when no building is stored there. Otherwise the first scene node whose numeric name
    /// lies in the config's area and is not occupied wins. Example: in area 2 with "2001" taken and
    /// "2002" free, the result is 2002.
    /// </summary>
    public int GetBuildEmptyPos(uint dwID)
    {
        int pos = -1;
        GameObject buildRoot = GameObject.Find(SAConst.MainCityBuildRoot);
        if (null == buildRoot)
            return pos;
        Transform tran = buildRoot.transform;
        BuildConfig config = GetBuildConfig(dwID);

        if (null != config)
        {
            if (config.wBuildPos > 0)
            {

                if (!mBuildInfoList.ContainsKey(config.wBuildPos))
                {
                    pos = config.wBuildPos;
                }

            }
            else
            {
                // GetComponentsInChildren returns the root itself and nested children as well.
                // Nodes whose names do not parse as integers are skipped.
                Transform[] trans = tran.GetComponentsInChildren<Transform>();
                foreach (Transform sub in trans)
                {
                    int iPos = 0;
                    if (Util.StringToInt(sub.name, out iPos))
                    {
                        if (config.wArea == (ushort)PosIndexToArea((uint)iPos))
                        {
                            if (!mBuildInfoList.ContainsKey((ushort)iPos))
                            {
                                pos = iPos;
                                break;
                            }
                        }

                    }
                }
            }

        }

        return pos;
    }
    // 获取主城等级
    public ushort GetMainCityLevel()
    {
        return GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
    }
    /// <summary>
    /// Returns the highest level among buildings of the type, or 0 when none exists. The unlock
    /// checks therefore treat a missing prerequisite building as level 0.
    /// </summary>
    public ushort GetBuildingLevel(BUILDING_TYPE_DEF type)
    {
        ushort lv = 0;
        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if (info.Type == type)
            {
                if (info.Level > lv)
                    lv = info.Level;
            }
        }
        return lv;
    }

    /// <summary>
    /// Only a strictly higher level replaces the current pick, so on a tie the first enumerated
    /// building is returned.
    /// </summary>
    public BuildInfo GetMaxLevelBuild(BUILDING_TYPE_DEF type)
    {
        BuildInfo build = null;
        foreach (BuildInfo info in mBuildInfoList.Values)
        {
            if (info.Type == type)
            {
                if (null == build)
                    build = info;
                else if (info.Level > build.Level)
                    build = info;
            }
        }
        return build;
    }

    /// <summary>
    /// Marks the worker idle and clears its times but leaves its icon, PosIndex and BuildType as
    /// they were, unlike the idle path in DecodeWorker. An unknown id is ignored.
    /// </summary>
    public void UpdateWorker(int id)
    {
        WorkerInfo worker = null;
        if (mWorkerList.TryGetValue(id, out worker))
        {
            worker.Idle = true;
            worker.WorkTime = 0;
            worker.WorkEnd = 0;
        }
    }

    /// <summary>
    /// For each of the four resources, the shortfall (required minus owned, counted only when
    /// positive) is multiplied by that resource's ratio. The sum is rounded up. Example: 100 wood
    /// owned and 150 needed gives 50; at a ratio of 0.2 that is 10, and with no other shortfall the
    /// result is 10. A sum of 10.1 would give 11.
    /// </summary>
    public uint GetResToDiamond(int w, int i, int c, int f)
    {
        float cost = 0;
        int tw = (int)Singleton<PlayerGameInfo>.Instance().Wood - w;
        if (tw < 0)
            cost += System.Math.Abs(tw) * mCityConfig.fRatioWood;

        int ti = (int)Singleton<PlayerGameInfo>.Instance().Iron - i;
        if (ti < 0)
            cost += System.Math.Abs(ti) * mCityConfig.fRatioIron;

        int tc = (int)Singleton<PlayerGameInfo>.Instance().Crystal - c;
        if (tc < 0)
            cost += System.Math.Abs(tc) * mCityConfig.fRatioCrystal;

        int tf = (int)Singleton<PlayerGameInfo>.Instance().Food - f;
        if (tf < 0)
            cost += System.Math.Abs(tf) * mCityConfig.fRatioFood;
        return (uint)System.Math.Ceiling(cost);
    }

    /// <summary>
    /// Inserts or replaces by position only; the scene is not refreshed until UpdateCity runs for
    /// that position.
    /// </summary>
    public void UpdateBuildInfo(BuildInfo info)
    {
        if (mBuildInfoList.ContainsKey(info.Pos))
            mBuildInfoList[info.Pos] = info;
        else
            mBuildInfoList.Add(info.Pos, info);
    }

    /// <summary>
    /// 获取建筑等级是否足够而解锁
    /// </summary>
    /// <param name="type"></param>
    /// <param name="level"></param>
    /// <returns>是否锁定</returns>
    public bool GetBuildingIsLock(BUILDING_TYPE_DEF type, ushort level = 1)
    {
        BuildUpConfig pCfg = GetBuildUpConfig(type, level);
        bool locked = false;
        if (pCfg == null)
            return false;
        for (int i = 0; i < pCfg.wLimitNum; i++)
        {
            if (pCfg.astLimitList[i].wKey < 1000)
            {
                if (GetBuildingLevel((BUILDING_TYPE_DEF)pCfg.astLimitList[i].wKey) < pCfg.astLimitList[i].dwValue)
                    locked = true;
            }
            else
            {
                switch ((BUILDING_LVUP_LIMIT_DEF)pCfg.astLimitList[i].wKey)
                {
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_VIP_LEVEL:
                        if (PlayerVipInfo.CurrentVipLv < pCfg.astLimitList[i].dwValue)
                            locked = true;
                        break;
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_ROLE_LEVEL:
                        if (Singleton<PlayerGameInfo>.Instance().Level.Value < pCfg.astLimitList[i].dwValue)
                            locked = true;
                        break;
                }
            }
            if (locked) return locked;
        }

        return locked;
    }

    private Transform mBuildTransform = null;
    public PkgCS.BUILDING_TYPE_DEF assSuggestType = BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID;

    /// <summary>
    /// The full scene build. The bar prefab is loaded first because CreateBar copies it. Then the
    /// root is found, locked land is refreshed, and every stored building with a node named after
    /// its position gets a mesh, a bar, and, where it applies, a resource icon and a
    /// simple-building tip. Forging and alliance-help tips are checked last. Buildings without a
    /// matching node are skipped.
    /// </summary>
    public void BuildCity()
    {
        if (Application.loadedLevelName != "cjtest")
            return;

        // CreateBar instantiates from barObj, so bars can only be made after BuildCity has run.
        // The template is deactivated, and each copy is activated in CreateBar.
        barObj = Util.LoadPrefabObj("BuildingBar");
        if (barObj.resObj != null)
            barObj.resObj.SetActive(false);

        GameObject buildRoot = GameObject.Find(SAConst.MainCityBuildRoot);
        if (null == buildRoot)
        {
            return;
        }
        mBuildTransform = buildRoot.transform;

        ResDataSingleton<OreMgr>.Instance().FindAndRefreshLockLand(buildRoot.transform);
        Transform sub = null;
        foreach (var info in mBuildInfoList)
        {
            // Scene nodes are named by position in decimal; position 1001 is found as "1001".
            sub = buildRoot.transform.FindChild(info.Key.ToString());
            if (sub != null)
            {
                // Level-up and destroy states pass level 0, and the mesh callbacks draw a level
                // sign only for a level above 0, so no number shows during those states.
                if (info.Value.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
                    info.Value.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
                    Build(sub, info.Value, 0);
                else
                    Build(sub, info.Value, info.Value.Level);

                CreateBar(info.Value, sub);

                if (info.Value.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD ||
                    info.Value.Type == BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL ||
                    info.Value.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL ||
                    info.Value.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND)
                    ResDataSingleton<OreMgr>.Instance().CreateResourceGetIcon(info.Value, sub);

                if (SingleObj<SimpleBuildingMgr>.Inst.IsSimpleBuilding(info.Value.Type))
                {
                    SingleObj<SimpleBuildingMgr>.Inst.CreateSimpleBuildingTip(info.Value, sub);
                }
            }
        }
        SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckForgingTip();
        SingleObj<EmbassyHelpDateMgr>.Inst.PopTips();  //登录检测是否要弹出联盟求助提示（为了不在主城界面显示前弹出）
    }

    private ResPrefabObj barObj = null;
    private ResPrefabObj tipsObj = null;

    /// <summary>
    /// Shows one tip per position under a shared "BuildingTips" UI node, which is created on first
    /// use. A child already named after the position is reused; otherwise the lazily loaded
    /// template is copied. In both cases the BuildingTips script is re-initialised with the
    /// position.
    /// </summary>
    public void CreateTips(ushort pos)
    {
        if (Application.loadedLevelName != "cjtest")
            return;

        if (tipsObj == null)
            tipsObj = Util.LoadPrefabObj("BuildingTips");
        if (tipsObj.resObj != null)
            tipsObj.resObj.SetActive(false);
        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform tran = root.FindChild("BuildingTips");
        if (tran == null)
        {
            tran = NGUITools.AddChild(root.gameObject).transform;
            tran.name = "BuildingTips";
            tran.transform.localPosition = Vector3.zero;
            tran.transform.localRotation = Quaternion.Euler(Vector3.zero);
            tran.transform.localScale = Vector3.one;
        }
        tran.gameObject.SetActive(true);

        Transform bar = tran.transform.FindChild(pos.ToString());
        GameObject go = null;
        if (bar != null)
            go = bar.gameObject;
        else
            go = UnityEngine.Object.Instantiate(tipsObj.resObj) as GameObject;

        // Setting a Transform's parent keeps its world transform, so local scale and rotation are
        // reset after reparenting.
        go.transform.parent = tran;
        go.name = pos.ToString();
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.Euler(Vector3.zero);

        BuildingTips script = go.GetComponent<BuildingTips>();
        if (script == null)
            script = go.AddComponent<BuildingTips>();
        script.Init(pos);
        go.SetActive(true);
    }

    /// <summary>
    /// Deactivates rather than destroys, so CreateTips can reuse the same object for that position.
    /// </summary>
    public void DeleteTips(ushort pos)
    {
        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform tran = root.FindChild("BuildingTips");
        if (tran != null)
        {
            Transform bar = tran.transform.FindChild(pos.ToString());
            if (bar != null)
                bar.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Any existing bar for the position is destroyed. A new bar is made only in the timed states
    /// listed, placed from the building node's world position. Bars live under a shared
    /// "BuildingBar" UI node created at 0.7 scale.
    /// </summary>
    private void CreateBar(BuildInfo info, Transform parent)
    {
        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform tran = root.FindChild("BuildingBar");
        if (tran == null)
        {
            tran = NGUITools.AddChild(root.gameObject).transform;
            tran.name = "BuildingBar";
            tran.transform.localPosition = Vector3.zero;
            tran.transform.localRotation = Quaternion.Euler(Vector3.zero);
            tran.transform.localScale = Vector3.one * 0.7f;
        }
        tran.gameObject.SetActive(true);

        Transform bar = tran.transform.FindChild(info.Pos.ToString());
        if (bar != null)
        {
            // Object.Destroy takes effect at the end of the frame, so the old bar can still exist
            // alongside the new one, which has the same name, until then.
            GameObject.Destroy(bar.gameObject);
        }

        if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_BUILDING ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_STUDY ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_CURING ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_FORGING ||
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP ||//营寨补建开启升级
            info.State == BUILDING_STATE_DEF.BUILDING_STATE_REPAIR)
        {
            GameObject go = UnityEngine.Object.Instantiate(barObj.resObj) as GameObject;
            go.transform.parent = tran;
            go.name = info.Pos.ToString();
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.Euler(Vector3.zero);

            BuildingBar script = go.GetComponent<BuildingBar>();
            if (script == null)
                script = go.AddComponent<BuildingBar>();
            script.Init(parent.position, info);
            go.SetActive(true);
        }

        // A furnace also rechecks the forging tip after its bar changes.
        if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE)
            SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckForgingTip();
    }

    /// <summary>
    /// When the root is missing, nothing happens, not even removal of the data. Otherwise the
    /// record is removed and the node's mesh children are destroyed while the node stays, so the
    /// position can be reused. The bar is removed, and OreMgr and SimpleBuildingMgr drop their own
    /// entries for the position.
    /// </summary>
    public void DeleteBuilding(ushort pos)
    {
        GameObject buildRoot = GameObject.Find(SAConst.MainCityBuildRoot);
        if (null == buildRoot)
        {

            return;
        }
        if (mBuildInfoList.ContainsKey(pos))
            mBuildInfoList.Remove(pos);

        Transform sub = buildRoot.transform.FindChild(pos.ToString());
        if (sub != null)
        {
            for (int i = 0; i < sub.childCount; i++)
            {
                GameObject.Destroy(sub.GetChild(i).gameObject);
            }
        }

        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform bar = root.FindChild("BuildingBar");
        if (null != bar && bar.FindChild(pos.ToString()))
            GameObject.Destroy(bar.FindChild(pos.ToString()).gameObject);

        ResDataSingleton<OreMgr>.Instance().DeleteBuilding(pos);

        SingleObj<SimpleBuildingMgr>.Inst.DeleteBuildingTip(pos);

    }

    /// <summary>
    /// Redraws a single position. With a stored record, it runs the same steps BuildCity runs per
    /// building. Without one, it destroys the node's first child and tells OreMgr the building is
    /// gone.
    /// </summary>
    public void UpdateCity(ushort pos)
    {
        if (Application.loadedLevelName != "cjtest")
            return;
        GameObject buildRoot = GameObject.Find(SAConst.MainCityBuildRoot);
        if (null == buildRoot)
        {
            return;
        }
        Transform sub = buildRoot.transform.FindChild(pos.ToString());
        if (sub == null)
        {
            return;
        }

        BuildInfo info = null;
        mBuildInfoList.TryGetValue(pos, out info);
        if (info != null)
        {
            if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
                info.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
                Build(sub, info, 0);
            else
                Build(sub, info, info.Level);
            CreateBar(info, sub);

            if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD ||
                info.Type == BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL ||
                info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL ||
                info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND)
                ResDataSingleton<OreMgr>.Instance().CreateResourceGetIcon(info, sub);

            if (SingleObj<SimpleBuildingMgr>.Inst.IsSimpleBuilding(info.Type))
            {
                SingleObj<SimpleBuildingMgr>.Inst.CreateSimpleBuildingTip(info, sub);
            }
        }
        else
        {

            if (sub.childCount > 0)
                GameObject.Destroy(sub.GetChild(0).gameObject);
            ResDataSingleton<OreMgr>.Instance().DeleteBuilding(pos);
        }
    }

    /// <summary>
    /// Indexes below 1 are ignored; the index is used as a node name.
    /// </summary>
    public void MoveToBuild(int index)
    {
        if (index < 1)
            return;
        MoveToBuild(index.ToString());
    }
    /// <summary>
    /// The city form is closed first, then the camera moves while keeping its current orthographic
    /// size.
    /// </summary>
    public void MoveToBuild(string name)
    {
        if (CityForm.Instance != null)
            CityForm.Instance.OnClickClose(null);

        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
            cityHandel.MoveToBuild(name, Camera.main.orthographicSize);
    }

    /// <summary>
    /// Same as MoveToBuild, but with the move time supplied by the caller.
    /// </summary>
    public void MoveToBuildNoCall(string name, float time)
    {
        if (CityForm.Instance != null)
            CityForm.Instance.OnClickClose(null);

        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
            cityHandel.MoveToBuild(name, time, Camera.main.orthographicSize);
    }
    /// <summary>
    /// Closes the city form, then moves with a fixed time of 1.0 and fires the building's trigger.
    /// </summary>
    public void MoveToBuildAndTrigger(string name)
    {
        if (CityForm.Instance != null)
        {
            CityForm.Instance.OnClickClose(null);
        }

        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
        {
            cityHandel.MoveToBuildAndTrigger(name, 1.0f, Camera.main.orthographicSize);
        }
    }
    public void CameraBack()
    {
        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
            cityHandel.BackToPos();
    }

    /// <summary>
    /// Clears every child of the node and, if asked, loads the named model with level 0, with no
    /// BuildInfo and so no level sign.
    /// </summary>
    public void BuildTest(Transform tran, string sModel, bool bAdd)
    {
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject.Destroy(tran.GetChild(i).gameObject);
        }

        if (bAdd)
            Build(tran, sModel, 0);
    }

    /// <summary>
    /// Starts an asynchronous load whose callback is LoadMeshAndTriggerTutorial. The level passed
    /// is drawn as the sign number when above 0.
    /// </summary>
    public void Build(Transform tran, BuildInfo info, ushort lv = 0)
    {
        MeshToUIInfo minfo = new MeshToUIInfo();
        minfo.Reset();
        minfo.meshName = info.Model;
        minfo.parent = tran;
        minfo.index = lv;
        minfo.buildInfo = info;
        Util.LoadMeshAndTriggerTutorial(minfo, info, this.LoadMeshAndTriggerTutorial);
    }

    /// <summary>
    /// Loads by model name only; with no BuildInfo, the callback skips scale, mesh and tutorial
    /// bookkeeping.
    /// </summary>
    public void Build(Transform tran, string sModel, ushort lv = 0)
    {
        MeshToUIInfo info = new MeshToUIInfo();
        info.Reset();
        info.meshName = sModel;
        info.parent = tran;
        info.index = lv;
        Util.LoadMesh(info, LoadMeshRespond);
    }

    /// <summary>
    /// If the load target is gone, the mesh is handed back to ResManager. Otherwise it is attached
    /// to the node and every older child is destroyed, the sign is added, and upgrade arrows are
    /// refreshed for all buildings, even when the mesh is null.
    /// </summary>
    private void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if (info == null || null == info.parent)
        {
            SingletonObj<ResManager>.Get().DestroyRes(mesh, false);
            return;
        }

        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("Default"));
            mesh._obj.transform.parent = info.parent;
            mesh._obj.transform.localPosition = Vector3.zero;
            mesh._obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            mesh._obj.transform.localScale = Vector3.one;
            mesh._obj.name = info.meshName;

            // Setting the parent appends the new mesh as the last child, so stopping one short
            // keeps it. Example: a node holding old mesh A and new mesh B destroys A and keeps B.
            for (int i = 0; i < info.parent.childCount - 1; i++)
            {
                GameObject.Destroy(info.parent.GetChild(i).gameObject);
            }

            LookAtCamera[] cameras = Util.GetRecursive<LookAtCamera>(mesh._obj.transform);
            if (null != info.buildInfo)
            {
                // When the building at position 1001 loads, a scene object named ZWDT is
                // deactivated. GameObject.Find only finds active objects, so later loads find
                // nothing to change.
                if (info.buildInfo.Pos == 1001)
                {
                    GameObject aobj = GameObject.Find("ZWDT");
                    if (null != aobj)
                        aobj.SetActive(false);
                }

                if (cameras.Length > 0)
                {
                    // The building's mesh scale comes from the x scale of the first LookAtCamera
                    // found. It keeps its old value when there is none.
                    float scale = cameras[0].transform.localScale.x;
                    info.buildInfo.meshScale = scale;
                }
                info.buildInfo.meshObj = mesh._obj.transform;
            }
            // A level sign is added only for an index above 0 and only when the mesh has a "level"
            // child. Its text is the index, and the prefab and material are loaded from Resources
            // each time.
            if (info.index > 0)
            {
                Transform levelNode = mesh._obj.transform.FindChild("level");
                if (levelNode != null)
                {
                    GameObject signPreb = (GameObject)Resources.Load("mesh/LevelSign");
                    GameObject go = (GameObject)UnityEngine.Object.Instantiate(signPreb);
                    go.name = "LevelSign";
                    go.transform.parent = levelNode;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    go.transform.localScale = Vector3.one;
                    TextMesh label = Util.Get<TextMesh>(go, "txt");
                    label.text = info.index.ToString();
                    label.fontStyle = FontStyle.Bold;
                    label.font = MonoSingleton<FormManager>.Instance().MSYH;
                    label.fontSize = 15;
                    MeshRenderer rend = label.GetComponent<MeshRenderer>();
                    rend.castShadows = false;
                    rend.receiveShadows = false;
                    Material mats = (Material)Resources.Load("Font/msyh", typeof(Material));
                    rend.material = mats;
                }
            }

        }

        UpdateBuildInfosLvUPArrow();
    }

    /// <summary>
    /// Same steps as LoadMeshRespond. After a successful load, it also passes the building's type
    /// and level to the Lua tutorial trigger. No tutorial fires when the mesh is null.
    /// </summary>
    private void LoadMeshAndTriggerTutorial(ResMeshObj mesh, MeshToUIInfo info, BuildInfo buildInfo)
    {
        if (info == null || null == info.parent)
        {
            SingletonObj<ResManager>.Get().DestroyRes(mesh, false);
            return;
        }

        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("Default"));
            mesh._obj.transform.parent = info.parent;
            mesh._obj.transform.localPosition = Vector3.zero;
            mesh._obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            mesh._obj.transform.localScale = Vector3.one;
            mesh._obj.name = info.meshName;

            for (int i = 0; i < info.parent.childCount - 1; i++)
            {
                GameObject.Destroy(info.parent.GetChild(i).gameObject);
            }

            LookAtCamera[] cameras = Util.GetRecursive<LookAtCamera>(mesh._obj.transform);
            if (null != info.buildInfo)
            {
                if (info.buildInfo.Pos == 1001)
                {
                    GameObject aobj = GameObject.Find("ZWDT");
                    if (null != aobj)
                        aobj.SetActive(false);
                }

                if (cameras.Length > 0)
                {
                    float scale = cameras[0].transform.localScale.x;
                    info.buildInfo.meshScale = scale;
                }
                info.buildInfo.meshObj = mesh._obj.transform;
            }
            if (info.index > 0)
            {
                Transform levelNode = mesh._obj.transform.FindChild("level");
                if (levelNode != null)
                {
                    GameObject signPreb = (GameObject)Resources.Load("mesh/LevelSign");
                    GameObject go = (GameObject)UnityEngine.Object.Instantiate(signPreb);
                    go.name = "LevelSign";
                    go.transform.parent = levelNode;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    go.transform.localScale = Vector3.one;
                    TextMesh label = Util.Get<TextMesh>(go, "txt");
                    label.text = info.index.ToString();
                    label.fontStyle = FontStyle.Bold;
                    label.font = MonoSingleton<FormManager>.Instance().MSYH;
                    label.fontSize = 15;
                    MeshRenderer rend = label.GetComponent<MeshRenderer>();
                    rend.castShadows = false;
                    rend.receiveShadows = false;
                    Material mats = (Material)Resources.Load("Font/msyh", typeof(Material));
                    rend.material = mats;
                }
            }
            //新手教程 处理第一个特殊情况的表现流程
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(22, (int)buildInfo.Type, buildInfo.Level);

        }

        UpdateBuildInfosLvUPArrow();
    }

    /// <summary>
    /// For each building, the arrow is enabled when GetUpdateConditionTips gives a list and every
    /// unmet tip has a limit type from 100 to 1000. A null list (no next level, no config, or no
    /// upgrade flag) disables it. Example: an unmet tip keyed 5 disables it, an unmet tip keyed 150
    /// does not, and an empty list enables it.
    /// </summary>
    public void UpdateBuildInfosLvUPArrow()
    {
        foreach (var item in this.BuildInfoList)
        {
            bool enable = false;
            if (null != item.Value)
            {
                var kvptips = this.GetUpdateConditionTips(item.Value);
                if (null != kvptips)
                {
                    enable = true;
                    foreach (var tip in kvptips)
                    {
                        if (!tip.Mark)//只要有一个条件不满足就不能显示升级箭头
                        {
                            if ((int)tip.limiteType < 100
                                || (int)tip.limiteType > 1000)
                            {
                                enable = false;
                            }
                        }
                    }
                }
            }

            this.LevelUpEnable(item.Value, enable);
        }
    }
    /// <summary>
    /// The "level/LevelSign/levelup" path exists only when a level sign was created, so buildings
    /// drawn at level 0 are left alone.
    /// </summary>
    private void LevelUpEnable(BuildInfo info, bool enable)
    {
        if (null != info.meshObj)
        {
            var levelup = Util.Get<Transform>(info.meshObj.transform, "level/LevelSign/levelup");
            if (null != levelup)
            {
                levelup.gameObject.SetActive(enable);
            }
        }
    }
    /// <summary>
    /// Needs the root, the node and a stored record at the position. The main city refreshes locked
    /// land, then shows the level-up form above level 2, or a floating message below that. Other
    /// buildings play the upgrade sound and a message. The OreMgr level-change event fires after
    /// any level-up handled here, and a completion effect plays at a fixed point for the main city,
    /// or 2 up and 3 forward of the node otherwise.
    /// </summary>
    public void LvUpEffect(ushort pos)
    {
        GameObject buildRoot = GameObject.Find(SAConst.MainCityBuildRoot);
        if (null == buildRoot)
        {
            return;
        }
        Transform tran = buildRoot.transform.FindChild(pos.ToString());
        if (tran == null)
        {
            return;
        }

        if (mBuildInfoList.ContainsKey(pos))
        {
            BuildInfo info = mBuildInfoList[pos];
            if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY)
            {
                ResDataSingleton<OreMgr>.Instance().FindAndRefreshLockLand(buildRoot.transform);
                // Reads the highest main city level. Example: level 3 opens MainCityLvUpForm,
                // while level 2 only changes the boom value and pops a message.
                if (SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY) > 2)
                {
                    MonoSingleton<FormManager>.Instance().PushForm("MainCityLvUpForm", true);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_win01");

                }
                else
                {
                    SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City, info.Pos);

                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_win01");
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}  升级完成!"), info.Name), null);

                }
            }
            else
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}  升级完成!"), info.Name), null);

            }
            if (ResDataSingleton<OreMgr>.Instance().OnMainCityLevelChange != null)
                ResDataSingleton<OreMgr>.Instance().OnMainCityLevelChange(true);//领主殿升级了

            if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY)
                SingletonObj<LevelMgr>.Get().DoEffect("bulid_com", "bulid_com", new Vector3(-64.79f, 0.068f, -25.53f), 1.5f, 1f);//领主殿
            else
                SingletonObj<LevelMgr>.Get().DoEffect("bulid_com", "bulid_com", tran.position + new Vector3(0, 2f, 3f), 1.5f, 1f);
        }
    }

    /// <summary>
    /// Turns on move mode on the current CityMap; BuildMoveDone turns it off again.
    /// </summary>
    public void BuildMove()
    {
        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
            cityHandel.BuildMove(true);
    }

    public void BuildMoveDone()
    {
        cityHandel = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityHandel != null)
            cityHandel.BuildMove(false);
    }

    /// <summary>
    /// Returns null until BuildCity has set mBuildTransform, or when no node is named after the
    /// position.
    /// </summary>
    public GameObject GetBuildingByPos(ushort pos)
    {
        GameObject building = null;
        if (mBuildTransform != null)
        {
            Transform tran = mBuildTransform.FindChild(pos.ToString());
            if (tran != null)
                building = tran.gameObject;
        }

        return building;
    }

    /// <summary>
    /// Checks the level-1 row for the type. Unlike GetBuildingIsLock, a missing row here counts as
    /// not unlocked. A building-level limit stops the scan at its first failure. Role and VIP
    /// failures do not stop it, so a later failure's tip replaces an earlier one. The tip is shown
    /// only when showTip is set.
    /// </summary>
    public bool CheckUnLock(BUILDING_TYPE_DEF bType, bool showTip)
    {
        BuildUpConfig cfg = GetBuildUpConfig(bType, 1);

        if (cfg == null)
            return false;

        bool result = true;
        string sTip = "";
        for (int i = 0; i < cfg.wLimitNum; i++)
        {
            if (cfg.astLimitList[i].wKey < 1000)
            {
                ushort level = GetBuildingLevel((BUILDING_TYPE_DEF)cfg.astLimitList[i].wKey);
                if (level < cfg.astLimitList[i].dwValue)
                {
                    if (showTip)
                    {
                        if (cfg.astLimitList[i].wKey > 100)
                        {
                            // Keys above 100 index buildNamePlus from key minus 100, otherwise
                            // buildName by key. Example: key 103 reads buildNamePlus[3].
                            sTip = Const.buildNamePlus[cfg.astLimitList[i].wKey - 100] + "等级" + cfg.astLimitList[i].dwValue + "级解锁";
                        }
                        else
                        {
                            sTip = Const.buildName[cfg.astLimitList[i].wKey] + "等级" + cfg.astLimitList[i].dwValue + "级解锁";
                        }
                    }
                    result = false;
                    break;
                }
            }
            else
            {
                switch ((BUILDING_LVUP_LIMIT_DEF)cfg.astLimitList[i].wKey)
                {
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_ROLE_LEVEL:
                        if (Singleton<PlayerGameInfo>.Instance().Level.Value < cfg.astLimitList[i].dwValue)
                        {
                            sTip = "战队等级" + cfg.astLimitList[i].dwValue + "级解锁";
                            result = false;
                        }
                        break;
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_VIP_LEVEL:
                        if (PlayerVipInfo.CurrentVipLv < cfg.astLimitList[i].dwValue)
                        {
                            sTip = "VIP等级" + cfg.astLimitList[i].dwValue + "级解锁";
                            result = false;
                        }
                        break;
                }
            }
        }

        if (!result && showTip)
        {
            FloatingTipManager.Instance.PopMsgBox(sTip, null);
        }

        return result;
    }

    /// <summary>
    /// 建筑物升级条件
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public List<UpdateConfigTips> GetUpdateConditionTips(BuildInfo info)
    {
        List<UpdateConfigTips> tips = null;

        BuildConfig pConfig = SingleObj<CityMgr>.Inst.GetBuildConfig(info.ID);
        BuildUpConfig pCfg = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, (ushort)(info.Level + 1));
        if (pConfig == null || null == pCfg)
            return tips;

        // 是否可以升级
        bool bUpLv = ((pConfig.wOperType & 0x0002) > 0);
        if (!bUpLv)
            return tips;

        tips = new List<UpdateConfigTips>();
        for (int i = 0; i < pCfg.wLimitNum; i++)
        {
            UpdateConfigTips info0 = new UpdateConfigTips();

            ushort key = pCfg.astLimitList[i].wKey;
            uint value = pCfg.astLimitList[i].dwValue;
            ushort lv = 0;

            info0.limiteType = (PkgCS.BUILDING_LVUP_LIMIT_DEF)pCfg.astLimitList[i].wKey;
            if (pCfg.astLimitList[i].wKey < 1000)
            {

                lv = SingleObj<CityMgr>.Inst.GetBuildingLevel((BUILDING_TYPE_DEF)key);
                info0.sIcon = "interface_269";
                if(key > 100)
                    info0.sInfo = Const.buildNamePlus[key - 100] + "等级" + value + "级";
                else
                    info0.sInfo = Const.buildName[key] + "等级" + value + "级";
                info0.Mark = lv >= value;
                info0.key = key.ToString();
            }
            else
            {
                switch ((BUILDING_LVUP_LIMIT_DEF)key)
                {
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_ROLE_LEVEL:
                        info0.sIcon = "interface_210";
                        info0.sInfo = "战队等级" + value + "级";
                        info0.Mark = Singleton<PlayerGameInfo>.Instance().Level.Value >= value;
                        info0.key = "";
                        break;
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_LIMIT_VIP_LEVEL:
                        info0.sIcon = "interface_210";
                        info0.sInfo = "VIP等级" + value + "级";
                        info0.Mark = PlayerVipInfo.CurrentVipLv >= value;
                        info0.key = "";
                        break;
                    case BUILDING_LVUP_LIMIT_DEF.BUILDING_LVUP_SKILL_LEVEL:
                        break;
                }
            }
            tips.Add(info0);
        }
        return tips;
    }

    /// <summary>
    /// 建筑物升级条件是否满足
    /// </summary>
    /// <param name="tips"></param>
    /// <returns></returns>
    public bool CanUpdate(List<UpdateConfigTips> tips)
    {
        if (null == tips) return false;

        foreach (var tip in tips)
        {
            if (!tip.Mark)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Finds the level-1 rows of any type with a limit requiring exactly `level` of `type`, that
    /// is, the buildings that become unlockable when `type` reaches that level. The break adds each
    /// row at most once.
    /// </summary>
    public List<BuildUpConfig> GetTypesLimitWith(BUILDING_TYPE_DEF type, short level)
    {
        List<BuildUpConfig> configs = new List<BuildUpConfig>();
        foreach (BuildUpConfig info in mBuildUpConfigList)
        {
            for (int i = 0; i < info.wLimitNum; i++)
            {
                ushort key = info.astLimitList[i].wKey;
                uint value = info.astLimitList[i].dwValue;
                if (key == (ushort)type && value == level && info.wLevel == 1)
                {
                    configs.Add(info);
                    break;
                }
            }
        }
        return configs;
    }

    //点击触发操作（减少等待时间）
    public bool ActiveFreeAction(string posName)
    {
        foreach (WorkerInfo info in WorkerList.Values)
        {
            if (info.Idle)
            {

            }
            else
            {
                if (posName.Equals(info.PosIndex.ToString()))
                {
                    long secondsLeft = info.WorkEnd - (long)HeartBeat.Instance.CurrentServerSec;
                    int freetime = (int)CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                    if (secondsLeft < freetime)
                    {
                        SendFreeAction(info.BuildType, info.PosIndex);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Sends a building operation asking to finish for free, naming the land type and position, and
    /// waits for the reply. A null reply is ignored. Return code 0 calls successBack, the two
    /// listed codes show the currency-shortage text, and any other code shows nothing.
    /// </summary>
    public void SendFreeAction(byte buildType, int pos, Action successBack = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq msgReq = msg.stBody.stCSBuildingOperationReq;
        msgReq.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD;
        CSLandBlock land = new CSLandBlock();
        land.bLandType = buildType;
        land.iLandPostion = pos;
        msgReq.stLandInfo.stLandBlock = land;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg,
            delegate(CSMsgResult result, CSPKG rsMsg)
            {
                if (rsMsg == null)
                    return;
                CSBuildingOperationRes res = rsMsg.stBody.stCSBuildingOperationRes;

                if (res.iRet == 0)
                {
                    if (successBack != null)
                        successBack();
                }
                //该接口在cs_buliding_operation_Req里面，已经在原先每个点击里面有判断处理过了
                else if (res.iRet == -109 || res.iRet == -158)
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
                }
            });
    }

    /// <summary>
    /// Returns false when no building of the type exists. While building or levelling up, it sends
    /// the free-finish request (with freeBack run on success) and returns true if the remaining
    /// EndTime seconds are under the VIP free time; otherwise it returns false. In every other
    /// state, freeBack runs at once and the result is true.
    /// </summary>
    public bool IsBuildFunctionOpen(BUILDING_TYPE_DEF type, bool activeFreeAction, Action freeBack)
    {
        BuildInfo info = GetBuildInfo(type);
        if (info == null)
            return false;
        if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_BUILDING || info.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            long secondsLeft = info.EndTime - (long)HeartBeat.Instance.CurrentServerSec;

            int freetime = (int)CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
            if (secondsLeft < freetime)
            {
                //直接免费
                SendFreeAction((byte)info.Type, info.Pos, freeBack);
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            if (freeBack != null)
                freeBack();
            return true;
        }
    }

    //获取矿井每秒的产量
    public uint GetOreLoadScale(ITEM_TYPE type)
    {
        uint res;
        switch (type)
        {
            case ITEM_TYPE.ITEM_TYPE_IRON:
                {
                    res = CityConfig.dwIronLoadScale;
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                {
                    res = CityConfig.dwCrystalLoadScale;
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                {
                    res = CityConfig.dwWoodLoadScale;
                }
                break;
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                {
                    res = CityConfig.dwFarmLandLoadScale;
                }
                break;
            default://用于计算资源生成时建筑剩余采集存量的公式
                {
                    res = 1;
                }
                break;
        }
        return res;
    }

    //当前维修数量
    public int GetWearFixCount()
    {
        int fixCount = 0;
        foreach (BuildInfo info in BuildInfoList.Values)
        {
            if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP)
            {
                foreach (WearFixCfg cfg in MonoSingleton<WearFixData>.Instance().WearFixCfgData.Values)
                {
                    if (cfg.dwLV == info.Level)
                    {
                        fixCount += cfg.wFix;
                        break;
                    }
                }
            }
        }
        return fixCount;
    }
    //工坊最高等级
    public int GetWearFixMaxLv()
    {
        int lv = 0;
        foreach (BuildInfo info in BuildInfoList.Values)
        {
            if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP)
            {
                if (lv < info.Level)
                    lv = info.Level;
            }
        }
        return lv;
    }

    // 获取主城指定等级可以解锁的建筑
    public List<ushort> GetCanUnlockBuild(uint level)
    {
        List<ushort> buildList = new List<ushort>();
        if (0 == level)
            return buildList;

        foreach (BuildUpConfig config in mBuildUpConfigList)
        {
            if (config.wLevel == 1 && config.astLimitList[0].dwValue == level)
            {
                buildList.Add(config.wType);
            }
        }

        return buildList;
    }

    /// <summary>
    /// Joins the names with a full-width comma. Every config of an unlocked type adds its own name,
    /// and empty names are skipped. Returns null for level 0 or when nothing is found.
    /// </summary>
    public string GetCanUnlockBuildWithString(uint level)
    {
        string name = null;
        if (0 == level)
            return name;
        List<ushort> list = GetCanUnlockBuild(level);

        foreach (ushort x in list)
        {
            foreach (KeyValuePair<uint, BuildConfig> pair in mBuildConfigList)
            {
                if (pair.Value.wType == x)
                {
                    if (name == null)
                    {
                        if (pair.Value.szName.Length > 0)
                        {
                            name = StringUtility.UTF8BytesToString(pair.Value.szName);
                        }
                    }
                    else
                    {
                        if (pair.Value.szName.Length > 0)
                        {
                            name = name + "，" + StringUtility.UTF8BytesToString(pair.Value.szName);
                        }
                    }
                    
                }
            }
        }

        return name;
    }
    /// <summary>
    /// 领主殿升级奖励物品
    /// </summary>
    /// <param name="citylevel">领主殿等级</param>
    /// <returns></returns>
    public RewardAttrItem[] GetRewardsByCityLvUp(int citylevel)
    {
        foreach (BuildUpConfig config in mBuildUpConfigList)
        {

            // Matches the main city rows only, so the first main city row at that level is
            // returned.
            if (config.wType == (ushort)BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY && config.wLevel == citylevel)
            {
                return config.astRewardAttrItem;
            }
        }

        return null;//如果当前等级找不到，就返回null。此时不会弹出奖励界面
    }
    // 是否可以战斗（装备，治疗）
    public bool CanFightHero(int TowerID)
    {
        if (MonoSingleton<WearFixData>.Instance().CanFight(TowerID) && SingleObj<ClinicMgr>.Inst.CanFight(TowerID))
        {

            return true;
        }
        return false;
    }


    /// <summary>
    /// 大使馆建设成功要做的处理
    /// </summary>
    public void OnEmbassyBuildOver()
    {
        if (Application.loadedLevelName != "cjtest")
            return;
        if (0 == GangInfo.GangId)    //没有联盟就要请求全服联盟列表
        {
            GangInfo.RequestGangList("", false);
        }
        else
        {
            BuildInfo info = GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
            if (info == null)
                return;
            MoveToBuild(info.Pos);
            TimeHandle.Instance.PushTimeHandle(HeartBeat.Instance.CurrentServerSec + 1, delegate(object msg)
            {
                MonoSingleton<FormManager>.Instance().PushForm("GangHelpForm", true);
            }, null, null);
            //为了隔开对话、引导和窗口打开弹出的先后次序弹出，凑时间延迟
            TimeHandle.Instance.PushTimeHandle(HeartBeat.Instance.CurrentServerSec + 2, delegate(object msg)
            {
                SingleObj<ConversationManager>.Inst.CreatePlaymakerObj("Conversation_embassy02", null);
            }, null, null);
        }
    }
}
