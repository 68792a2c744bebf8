/*
 * Builds lookup tables over the task records read from ResTask.bin and turns a task's target type
 * into a navigation action in the game UI. LoadRes fills four collections: tasks by task ID, by
 * task type, by task chain ID, and the prompted tasks sorted by prompt order. The getters read
 * these collections. JumpToForm stores the task in currentTaskJump, then opens a form, sends a
 * request or enters the town. EnterMapCallBack and EnterMainCityCallBack read that field, the
 * latter possibly later from the city's EnterCityCallBack, so it has to stay set until they run.
 * Building-gated destinations go through LinkToBuildFunction, which checks that the building
 * exists and that its function is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
using RESINFO;
using Assets.Scripts.UI;
using Debugger;
using UnityEngine;

public class TaskDataManager : ResDataSingleton<TaskDataManager>
{
    /// <summary>
    /// Task records keyed by dwTaskID; if two records share an ID, the later one in the data
    /// replaces the earlier.
    /// </summary>
    private Dictionary<uint, ResTask> mTaskResMap = new Dictionary<uint, ResTask>();
    /// <summary>
    /// Task records grouped by wTaskType, each list in data order; only types that occur in the
    /// data have a key.
    /// </summary>
    private Dictionary<ushort, List<ResTask>> mTaskTypeMap = new Dictionary<ushort, List<ResTask>>();
    /// <summary>
    /// Task records grouped by dwTaskChainID, in data order; used by GetTaskResGroup.
    /// </summary>
    private Dictionary<uint, List<ResTask>> mTaskGroup = new Dictionary<uint, List<ResTask>>();
    /// <summary>
    /// Only records with a nonzero dwPromptOrder, kept sorted ascending by that order after each
    /// load.
    /// </summary>
    private List<ResTask> mPromptTasks = new List<ResTask>();

    /// <summary>
    /// Returns the live dictionary, not a copy, so a caller that changes it changes what every
    /// getter sees.
    /// </summary>
    public Dictionary<uint, ResTask> TaskResMap
    {
        get
        {
            return mTaskResMap;
        }
    }
    /// <summary>
    /// Also the live list; its sort order holds only until a caller reorders it.
    /// </summary>
    public List<ResTask> PromptTasks
    {
        get
        {
            return mPromptTasks;
        }
    }

    public TaskDataManager()
    {
        // The tables are filled at construction; the null argument does no harm because LoadRes
        // never reads its parameter.
        LoadRes(null);
    }

    /// <summary>
    /// LoadRes passes itself to GetTdrData, so it may be run more than once. Clearing every
    /// collection first keeps a second run from appending duplicate records to the grouped lists.
    /// </summary>
    private void LoadRes(byte[] data)
    {
        mTaskResMap.Clear();
        mTaskTypeMap.Clear();
        mTaskGroup.Clear();
        mPromptTasks.Clear();
        ResTask[] allData = ResDataModule.Instance().GetTdrData<ResTask>("ResTask.bin", LoadRes);
        for (int i = 0; i < allData.Length; i++)
        {
            ResTask resTask = allData[i];
            mTaskResMap[resTask.dwTaskID] = resTask;
            // A list is created the first time a task type is seen; later records of that type are
            // appended to it.
            if (!mTaskTypeMap.ContainsKey(resTask.wTaskType))
                mTaskTypeMap.Add(resTask.wTaskType, new List<ResTask>());
            mTaskTypeMap[resTask.wTaskType].Add(resTask);

            if (!mTaskGroup.ContainsKey(resTask.dwTaskChainID))
                mTaskGroup.Add(resTask.dwTaskChainID, new List<ResTask>());
            mTaskGroup[resTask.dwTaskChainID].Add(resTask);
            if (resTask.dwPromptOrder != 0)
            {
                mPromptTasks.Add(resTask);
            }
        }
        // Sorts ascending by prompt order: for orders 3 and 1, a minus b is 2, which is positive,
        // so the record with order 1 comes first.
        mPromptTasks.Sort((ResTask a, ResTask b) =>
        {
            return (int)(a.dwPromptOrder - b.dwPromptOrder);
        });
    }

    /// <summary>
    /// Returns null for an ID that is not in the loaded data, because TryGetValue leaves the out
    /// value at its default.
    /// </summary>
    public ResTask GetTaskRes(uint taskID)
    {
        ResTask resTask = null;
        mTaskResMap.TryGetValue(taskID, out resTask);
        return resTask;
    }
    /// <summary>
    /// Looks up by wTaskType (the grouping key from LoadRes), not by target type despite the
    /// parameter name; returns null when no record has that type.
    /// </summary>
    public List<ResTask> GetTaskTypeRes(ushort TargetType)
    {
        List<ResTask> result = null;
        mTaskTypeMap.TryGetValue(TargetType, out result);
        return result;
    }

    /// <summary>
    /// Scans every loaded task and matches wTargetType. The result is a new list, which is empty
    /// rather than null when nothing matches.
    /// </summary>
    public List<ResTask> GetTaskByTargetType(ushort type)
    {
        return mTaskResMap.Values.Where(value => value.wTargetType == type).ToList();
    }

    /// <summary>
    /// Returns the tasks of one chain in data order, or null when the chain ID is unknown.
    /// </summary>
    public List<ResTask> GetTaskResGroup(uint groupID)
    {
        List<ResTask> result = null;
        mTaskGroup.TryGetValue(groupID, out result);
        return result;
    }

    /// <summary>
    /// The task ID must be one that was loaded, because the record is dereferenced without a null
    /// check.
    /// </summary>
    public bool GetTaskIsExpired(uint taskID)
    {
        ResTask task = GetTaskRes(taskID);
        //活动时间
        if (task.wTargetType == (ushort)TASKTARGET_TYPE.TASKTARGET_TYPE_ACTIVITY_BEGIN_END_TIME)
        {
            // Both time strings go through PvpManager.ParseTimeToday and are compared with the
            // server clock from HeartBeat; only the end time decides expiry here.
            DateTime beginTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szBeginTime));
            DateTime endTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szEndTime));
            DateTime currentTime = HeartBeat.Instance.CurrentServerDateTime;
            if (currentTime > endTime)
                return true;
            else
                return false;
        }
        else 
        {
            // Any other target type defers to GetTaskIsGotReward, which returns false for every
            // task, so those tasks never report as expired.
            return GetTaskIsGotReward(taskID);
        }
    }

    public bool GetTaskIsGotReward(uint taskID)
    {
        return false;
    }

    /// <summary>
    /// Like GetTaskIsExpired, this needs a loaded task ID, since the record is read without a null
    /// check.
    /// </summary>
    public bool GetTaskIsComplete(uint taskID)
    {
        ResTask task = GetTaskRes(taskID);
        //活动时间
        if (task.wTargetType == (ushort)TASKTARGET_TYPE.TASKTARGET_TYPE_ACTIVITY_BEGIN_END_TIME)
        {
            DateTime beginTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szBeginTime));
            DateTime endTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szEndTime));
            DateTime currentTime = HeartBeat.Instance.CurrentServerDateTime;
            // Both bounds are strict, so the result is false at exactly the begin or the end time.
            // Any other target type is never complete here.
            if (currentTime > beginTime && currentTime < endTime)
                return true;
            else
                return false;
        }
        else
                return false;
    }

    /// <summary>
    /// The task whose jump is in progress. EnterMapCallBack clears it, and EnterMainCityCallBack
    /// may read it after the town has loaded.
    /// </summary>
    private ResTask currentTaskJump = null;

    public void JumpToForm(ResTask task)
    {
        // Stored before the switch because the branches below, and handlers that can run later,
        // read Param and wTargetType from this field rather than from the argument.
        currentTaskJump = task;

        switch ((TASKTARGET_TYPE)task.wTargetType)
        {
            // PvpForm
            case TASKTARGET_TYPE.TASKTARGET_TYPE_DOTAPVPBATTLENUM:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_DOTAPVPBATTLEWINNUM:
                {
                    PvpDotaForm.PopPvpDotaForm();
                    break;
                }
            case TASKTARGET_TYPE.TASKTARGET_TYPE_THROUGHSTAGE:
                // For this target, Param[1] is passed on as the level ID, with model 0, so
                // EnterMapCallBack opens that specific level.
                EnterMapCallBack(true, currentTaskJump.Param[1], 0);
                break;
            case TASKTARGET_TYPE.TASKTARGET_TYPE_SUCCESS_COUNT:
                // Param[1] picks the destination: 0 opens the level map in model 1 and 1 in model
                // 2. Values 2 and 3 send SeedCsKingOpenReq with 2 and 1, and 4 goes to the gang.
                // Any other value does nothing.
                if (currentTaskJump.Param[1] == 0)
                {
                    EnterMapCallBack(true, 0, 1);
                }
                else if (currentTaskJump.Param[1] == 1)
                {
                    EnterMapCallBack(true, 0, 2);
                }
                else if (currentTaskJump.Param[1] == 2)
                {
                    VelneVia.Instance.SeedCsKingOpenReq(2);
                }
                else if (currentTaskJump.Param[1] == 3)
                {
                    VelneVia.Instance.SeedCsKingOpenReq(1);
                }
                else if (currentTaskJump.Param[1] == 4)
                {
                    // A nonzero GangId means the player is in a gang, so their gang's info is
                    // requested; otherwise the gang list is requested.
                    if (GangInfo.GangId != 0)
                    {
                        GangInfo.RequestMyGangBriefInfo();
                    }
                    else {
                        GangInfo.RequestGangList("", false);
                    }
                }
                break;

            //enter level
            case TASKTARGET_TYPE.TASKTARGET_TYPE_KILL_MONSTER_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_COMPLETE_QUEST_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_FIRSTSUCCESS_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_RAID_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_COLLECT_TOWER_COUNT:
                // All these targets open the level map in model 1 with no specific level.
                EnterMapCallBack(true, 0, 1);
                break;
            //升级英雄卡
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_UP_LVL:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_UP_STAR:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_UPLVL_CNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_UPSUCCSTR_CNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_EQUIP_LVL:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_UPGRADE_CARD_EQUIPLVL_CNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_TOWER_SUMMON:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_TOWER_SKILL_LEVELUP_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_TOWER_SKILL_LEVEL:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_ENCHANT_LVUP_COUNT:
                FormManager.Instance().PushForm("TowerBagForm", true);
                break;
            //大乐透
            case TASKTARGET_TYPE.TASKTARGET_TYPE_TREASURE_COUNT:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_LOTTERY:
                FormManager.Instance().PushForm("LotteryForm", true);
                LotteryForm.Instance.ShowLotteryInfo();
                break;
            //奇游
            case TASKTARGET_TYPE.TASKTARGET_TYPE_EXPEDITION_COUNT:
                FormManager.Instance().PushForm("AnabasisForm", true);
                if (AnabasisForm.Instance != null)
                    AnabasisForm.Instance.ShowAnabasis();
                break;
            case TASKTARGET_TYPE.TASKTARGET_TYPE_CONSTRUCT_BUILDING:
            case TASKTARGET_TYPE.TASKTARGET_TYPE_LVUP_BUILDING:
                // When the town scene is not loaded, entering it is asynchronous, so the handler
                // is subscribed to run on arrival. It unsubscribes itself when it runs. Inside the
                // town the forms are popped back to main and the handler runs at once.
                if (Application.loadedLevelName != "cjtest")
                {
                    MonoSingleton<GamePlayState>.Instance().Enter3DMainTown();
                    SingleObj<CityMgr>.Inst.EnterCityCallBack += EnterMainCityCallBack;
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().PopAllFormUntilType(FormType.FORM_TYPE_MAIN);
                    EnterMainCityCallBack();
                }
                break;
            //玩家升级
            case TASKTARGET_TYPE.TASKTARGET_TYPE_PLAYERLEVEL:
                FormManager.Instance().PushForm("TaskForm", true);
                TaskForm.Instance.ShowTask(TASK_TYPE.TASK_TYPE_DALIY);
                break;
            //许愿池
            case TASKTARGET_TYPE.TASKTARGET_TYPE_WISHING:
                LinkToWishPool();
                break;
            //装备锻造
            case TASKTARGET_TYPE.TASKTARGET_TYPE_SPECIFYEQUIPFORGE:
                // Param[1] is taken as the item to preselect in the forging form; 0 in the generic
                // forging case below means no preselection.
                LinkToForging((ushort)currentTaskJump.Param[1]);
                break;
            case TASKTARGET_TYPE.TASKTARGET_TYPE_FORGING:
                LinkToForging(0);
                break;
            //学堂
            case TASKTARGET_TYPE.TASKTARGET_TYPE_SPECIFYSKILLLEARN:
                // Param[1] is taken as the skill to show; 0 opens the college without one.
                LinkToCollege((uint)currentTaskJump.Param[1]);
                break;
            case TASKTARGET_TYPE.TASKTARGET_TYPE_ABSKILLLEARN:
                LinkToCollege(0);
                break;
            //捐赠
            case TASKTARGET_TYPE.TASKTARGET_TYPE_GANGDONATE:
                if (GangInfo.GangId != 0)
                {
                    GangInfo.RequestCheckGangDonate();
                }
                else
                {
                    GangInfo.RequestGangList("", false);
                }
                break;
            //赠送鲜花
            case TASKTARGET_TYPE.TASKTARGET_TYPE_GANGFLOWER:
                if (GangInfo.GangId != 0)
                {
                    // Subscribed before the request so OpenGangFlowerForm runs when the gang
                    // detail arrives; the handler removes itself, so it fires once per jump.
                    GangInfo.CheckMyGangDetailDelegate += OpenGangFlowerForm;
                    GangInfo.RequestMyGangBriefInfo();
                }
                else
                {
                    GangInfo.RequestGangList("", false);
                }
                break;
            //加入帮派
            case TASKTARGET_TYPE.TASKTARGET_TYPE_JOININGANG:
                if (GangInfo.GangId != 0)
                {
                    GangInfo.RequestMyGangBriefInfo();
                }
                else
                {
                    GangInfo.RequestGangList("", false);
                }
                break;
            //采集资源
            case TASKTARGET_TYPE.TASKTARGET_TYPE_GATHER:

                // Outside the big-map scene the personal world map data is requested; inside it,
                // forms are popped back to the map's main form.
                if (Application.loadedLevelName != "lianmeng_bigmap")
                {
                    SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypePerson, 0, null);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().PopAllFormUntilType(FormType.FORM_TYPE_SLGMAPMAIN);
                }
                break;
            //开矿区
            case TASKTARGET_TYPE.TASKTARGET_TYPE_OPEN_REGION:

                // Same enter-or-pop pattern as the building targets, but the handler searches for
                // the next ore region to unlock.
                if (Application.loadedLevelName != "cjtest")
                {
                    MonoSingleton<GamePlayState>.Instance().Enter3DMainTown();
                    SingleObj<CityMgr>.Inst.EnterCityCallBack += EnterCityUnlockOreLand;
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().PopAllFormUntilType(FormType.FORM_TYPE_MAIN);
                    EnterCityUnlockOreLand();
                }
                break;
            //军营升级
            case TASKTARGET_TYPE.TASKTARGET_TYPE_CAMPSITEUPGRADE:
                // Param[1] is passed as the camp to refresh; 0 just opens the camp form.
                LinkToMilitary((ushort)currentTaskJump.Param[1]);
                break;
            //击杀宝箱
            case TASKTARGET_TYPE.TASKTARGET_TYPE_KILL_MONSTER_BY_MAP:
                if (Application.loadedLevelName != "lianmeng_bigmap")
                {
                    SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypePerson, 0, null);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().PopAllFormUntilType(FormType.FORM_TYPE_SLGMAPMAIN);
                }
                break;
            //帮派加速、急救
            case TASKTARGET_TYPE.TASKTARGET_TYPE_GANG_HELP:
                BuildInfo embassy = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
                // The embassy has to exist at level 1 or higher; otherwise a failure sound plays
                // and a tip names the building to construct.
                if (embassy == null || embassy.Level < 1)
                {
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    string name = SingleObj<CityMgr>.Inst.GetBuildingName(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请先建造{0}"), name), null);
                }
                else {
				    if (GangInfo.GangId != 0)
				    {
					    MonoSingleton<FormManager>.Instance().PushForm("GangHelpForm", true);
				    }
				    else
				    {
					    GangInfo.RequestGangList("", false);
				    }
                 }
                break;
        }
    }

    public void LinkToWishPool()
    {
        // The wish-pool form opens only if the fountain building exists and its function is open.
        LinkToBuildFunction(BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN, () =>
        {
            MonoSingleton<FormManager>.Instance().PushForm("WishPoolForm", true);
        });
    }

    public void LinkToForging(ushort itemId)
    {
        LinkToBuildFunction(BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE, () => {
            MonoSingleton<FormManager>.Instance().PushForm("UIForgingForm", true);
            // An itemId of 0 opens the forging form without selecting an item.
            if (itemId > 0)
            {
                UIForgingForm.Instance.GuideToSelectItem(itemId);
            }
        });
    }

    public void LinkToMilitary(ushort campId)
    {
        LinkToBuildFunction(BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND, () =>
        {
            MonoSingleton<FormManager>.Instance().PushForm("MilitaryCampForm", true);
            // A campId of 0 opens the camp form without refreshing a camp.
            if (campId > 0)
                MilitaryCampForm.Instance.RefreshCampsInfo(campId);
        });
    }

    /// <summary>
    /// Called through CheckMyGangDetailDelegate after the gang detail is received. It sends the
    /// worship-award check and requests the friend-points ranklist from page 0, then unsubscribes
    /// itself.
    /// </summary>
    private void OpenGangFlowerForm()
    {
        GangInfo.RequestCheckCanGetWorshipAward();
        GangInfo.CurrentGangExploitRanklistPage = 0;
        GangInfo.RequestGangExploitRanklist((int)GangExploitRanklistTag.GTLT_FriendPoints, GangInfo.CurrentGangExploitRanklistPage);
        GangInfo.CheckMyGangDetailDelegate -= OpenGangFlowerForm;
    }

    private void OpenGangDonateForm()
    {
        FormManager.Instance().PushForm("GangDonateForm", true);
    }

    /// <summary>
    /// With bEnter false nothing happens and currentTaskJump stays set. With true the field is
    /// cleared at the end, whether or not a form opened.
    /// </summary>
    private void EnterMapCallBack(bool bEnter, int param, int model)
    {

        if (bEnter)
        {
            if (currentTaskJump != null)
            {
                // The config is looked up even when param is 0. When it is null, the locked branch
                // below reads the names of the pass-level limit's config instead.
                ResLevelCryptoConfig resTemp = LevelDataManager.Instance().GetLevelConfig((ushort)param);

                // A dwPassLevelLimit of 0 means the task has no prerequisite level. Otherwise that
                // level must be passed before the map opens.
                if (currentTaskJump.dwPassLevelLimit == 0 || LevelDataManager.Instance().GetIsLevelPassed(currentTaskJump.dwPassLevelLimit))
                {
                    FormManager.Instance().PushForm("LevelMapForm", true);
                    // A nonzero param shows that exact level in its own difficulty, and nothing is
                    // shown if its config is missing. With param 0, a nonzero model switches the
                    // map to that model with no level selected.
                    if (param != 0)
                    {
                        if (resTemp != null)
                        {
                            LevelMapForm.Instance.ChangeToModel(resTemp.Difficulty);
                            LevelMapForm.Instance.ShowLevelMap((ushort)param, true);
                        }
                    }
                    else if (model != 0)
                    {
                        LevelMapForm.Instance.ChangeToModel(model);
                        LevelMapForm.Instance.ShowLevelMap(0, false);
                    }
                }
                else
                {
                    // For example, with param 0 the first lookup returns nothing when no config
                    // exists for 0, so the tip falls back to the chapter and level names of the
                    // prerequisite level.
                    if (resTemp == null)
                        resTemp = LevelDataManager.Instance().GetLevelConfig((ushort)currentTaskJump.dwPassLevelLimit);
                    if (resTemp != null)
                    {
                        string chapterName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(resTemp.ChapterName);
                        string levelName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(resTemp.DisplayName);
                        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关 {0}-{1} 解锁"), chapterName, levelName), null);
                    }

                }
            }
            currentTaskJump = null;
        }
    }

    /// <summary>
    /// Removed from EnterCityCallBack first, so the handler runs once per jump even if a later
    /// branch returns early.
    /// </summary>
    private void EnterCityUnlockOreLand()
    {
        SingleObj<CityMgr>.Inst.EnterCityCallBack -= EnterCityUnlockOreLand;
        List<ResResourceRegion> listRes = ResDataSingleton<OreMgr>.Instance().GetResResourceRegions();
        bool hadFound = false;
        // Only the first region that is still locked is considered; regions already unlocked are
        // skipped.
        foreach (ResResourceRegion res in listRes)
        {
            //已开启的矿区，需要搜索开启新矿区
            if (!ResDataSingleton<OreMgr>.Instance().GetOreAreaIsUnlock(res.dwID))
            {
                // If the main city level or player level is below that region's requirement, the
                // method returns without a tip and without moving the camera.
                if (SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY) < res.bMainCityLevel ||
                    Singleton<PlayerGameInfo>.Instance().Level.Value < res.bPlayerLevel)
                {
                    return;
                }

                // The camera moves to the building named by the region's barrier-bed string after
                // it is passed through the language table.
                string name = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(res.szBarrieBedID));
                SingleObj<CityMgr>.Inst.MoveToBuild(name);
                hadFound = true;

                break;
            }
        }
        // The tip appears only when no region was locked, including when the region list is empty.
        if (!hadFound)
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂无矿区可以开发"), null);
    }

    private void EnterMainCityCallBack()
    {
        // Unsubscribing keeps the handler to one run per jump; it is also called directly inside
        // the town, and then the subscription may not exist.
        if (SingleObj<CityMgr>.Inst.EnterCityCallBack != null)
        {
            SingleObj<CityMgr>.Inst.EnterCityCallBack -= EnterMainCityCallBack;
        }

        TASKTARGET_TYPE type = (TASKTARGET_TYPE)currentTaskJump.wTargetType;
        CityMap cityMap = LevelInfoCenter.Instance().levelHandle as CityMap;
        if (cityMap != null)
        {
            // For building targets, Param[1] of the stored task holds the building type.
            BUILDING_TYPE_DEF buildingType = (BUILDING_TYPE_DEF)currentTaskJump.Param[1];
            string name = null;
            if (null != MainForm.Instance)
            {
                // When MainForm moves the view to a free worker, the method returns early.
                bool needMove = MainForm.Instance.MoveToFreeWork(1);
                if (needMove)
                    return;
            }
            switch (type)
            {
                //为正建造
                case TASKTARGET_TYPE.TASKTARGET_TYPE_CONSTRUCT_BUILDING:
                    // First looks for a busy worker already building this type whose remaining
                    // time is below the VIP free-time threshold. For example, WorkEnd 1000, server
                    // second 940 and free time 300 give 60 remaining, which matches, and the
                    // camera then targets that worker's position.
                    bool hasFree = false;
                    foreach (WorkerInfo info in SingleObj<CityMgr>.Inst.WorkerList.Values)
                    {
                        if(info.Idle)
                            continue;
                        long timeSave = info.WorkEnd - (long)HeartBeat.Instance.CurrentServerSec;
                        // The threshold comes from the city config entry indexed by the player's
                        // current VIP level.
                        int freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                        if (timeSave < freeTime && info.BuildType == (byte)buildingType)
                        {
                            name = info.PosIndex.ToString();
                            hasFree = true;
                            break;
                        }
                    }
                    //没有正在建的筑造，找空地建筑
                    if (!hasFree)
                    {
                        BuildConfig config = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)buildingType);
                        hasFree = false;
                        // If no worker matches, it checks up to 50 slots named wArea*1000+i; for
                        // wArea 3 these are 3000 to 3049. A slot is taken only if its transform
                        // exists, is active and has no building in BuildInfoList.
                        for (int i = 0; i < 50; i++)
                        {
                            ushort pos = (ushort)(config.wArea * 1000 + i);
                            Transform childTrans = SingleObj<CityMgr>.Inst.BuildTransform.FindChild(pos.ToString());
                            if (childTrans == null)
                            {
                                continue;
                            }
                            if (SingleObj<CityMgr>.Inst.BuildInfoList.ContainsKey(pos))
                            {
                                continue;
                            }
                            if (!childTrans.gameObject.activeSelf)
                            {
                                continue;
                            }
                            name = childTrans.name;
                            hasFree = true;
                            // The found slot's type is recorded as the suggested build type before
                            // the camera moves there.
                            SingleObj<CityMgr>.Inst.assSuggestType = buildingType;
                            break;
                        }
                        // The tip appears only when none of the 50 slots qualifies.
                        if (!hasFree)
                        {
                            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("野地尚未开垦，无法在这里进行建造！"), null);
                        }
                    }
                    break;
                //升级建筑
                case TASKTARGET_TYPE.TASKTARGET_TYPE_LVUP_BUILDING:
                    BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(buildingType);
                    if (buildInfo != null)
                    {
                        // A furnace with a finished forging first sends the item claim before the
                        // camera moves to it.
                        if (buildingType == BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE && SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckIsCompleteState())
                        {
                            SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckAndSendGetItem();
                        }
                        // The building's transform child is named by its position, so that name is
                        // what the camera move below converts back to a number.
                        Transform childTrans = SingleObj<CityMgr>.Inst.BuildTransform.FindChild(buildInfo.Pos.ToString());
                        if(childTrans!=null)
                            name = childTrans.name;
                    }
                    break;

            }
             //开始移动镜头
            if (!string.IsNullOrEmpty(name))
            {
                // The name is always a numeric position string, either the worker's PosIndex or a
                // slot/child name, so it converts to Int16 for MoveToBuild.
                SingleObj<CityMgr>.Inst.MoveToBuild(Convert.ToInt16(name));
            }
        }
    }

    /// <summary>
    /// Scans every loaded task by dwActivityID and returns a new list sorted ascending by task ID,
    /// empty if none match.
    /// </summary>
    public List<ResTask> GetTaskResListByActvitiyID(uint activityId)
    {
        List<ResTask> listRes = new List<ResTask>();
        foreach (var pair in mTaskResMap)
        {
            if (pair.Value.dwActivityID == activityId)
            {
                listRes.Add(pair.Value);
            }
        }
        listRes.Sort((ResTask t1, ResTask t2) => {
            return (int)(t1.dwTaskID - t2.dwTaskID);
        });
        return listRes;
    }

    public void LinkToCollege(uint showSkill)
    {
        LinkToBuildFunction(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, () => {
            FormManager.Instance().PushForm("CollegeForm", true);
            // A showSkill of 0 opens the college without showing a particular skill.
            if (showSkill != 0)
                CollegeForm.Instance.LinkToShowSkill(showSkill);
        });
    }

    /// <summary>
    /// Gates a building-related action. A missing building plays the failure sound and asks the
    /// player to build it first. When IsBuildFunctionOpen returns true the method returns at once.
    /// This method only passes callBack to IsBuildFunctionOpen and never invokes it.
    /// </summary>
    public void LinkToBuildFunction(BUILDING_TYPE_DEF buildingType, Action callBack)
    {
        BuildInfo build = SingleObj<CityMgr>.Inst.GetBuildInfo(buildingType);
        if (build == null)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            string name = SingleObj<CityMgr>.Inst.GetBuildingName(buildingType);
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请先建造{0}"), name), null);
            return;
        }
        bool isOpen = SingleObj<CityMgr>.Inst.IsBuildFunctionOpen(buildingType, true, callBack);
        if (isOpen)
            return;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
        // A closed function gets a state-specific tip for a building that is upgrading or under
        // construction; in any other state only the failure sound plays.
        if (build.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}正在升级！"), build.Name), null);
        }
        else if (build.State == BUILDING_STATE_DEF.BUILDING_STATE_BUILDING)
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}正在修建！"), build.Name), null);
        }
    }
}
