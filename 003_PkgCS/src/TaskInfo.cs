/*
 * Caches the player's tasks on the client, keyed by task ID, and serves filtered views of that
 * cache to the UI. The cache is rebuilt wholesale from a server task-info response, patched by
 * change and new-task notifications, and pruned when an award claim succeeds. Each of these paths
 * ends by invoking TaskUpdateDelg so listeners redraw. Queries filter by status, task type, chain
 * and a level-pass gate (dwPassLevelLimit). The static constructor hooks the daily heartbeat to
 * re-request the list, and refreshPowerTask schedules TimeHandle callbacks that swap time-windowed
 * power tasks as their windows open and close.
 */
using System;
using System.Collections.Generic;
using PkgCS;
using UnityEngine;
using System.Linq;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;
using RESINFO;
using Assets.Scripts.UI;
using Assets.Scripts.Info;
using LuaFramework;

/// <summary>
/// 任务信息数据类
/// </summary>
public static class TaskInfo
{   //任务列表
    /// <summary>
    /// Keyed by dwTaskID. Because the dictionary is sorted, enumeration runs in ascending task ID,
    /// so scans that take the first match (the chain lookup and the power-task loop) see the lowest
    /// ID first.
    /// </summary>
    private static SortedDictionary<uint, TaskData> mTaskDataMap = new SortedDictionary<uint, TaskData>();
    
    #region 已完成任务
    /// <summary>
    /// 任务更新代理
    /// </summary>
    public static System.Action TaskUpdateDelg;
    /// <summary>
    /// Counts cached tasks in FINISH status whose level gate is met. For example, a task with
    /// dwPassLevelLimit 5 is skipped while LevelPassCount is 3. Activity tasks are included here.
    /// </summary>
    public static int FinishedTaskCount
    {
        get
        {
            int count = 0;
            int levelPassCount = LevelRecordInfo.LevelPassCount;
            foreach(TaskData taskData in mTaskDataMap.Values)
            {
                if(taskData.Status != TASK_STATUS.TASK_STATUS_FINISH)
                    continue;
                if(taskData.Res.dwPassLevelLimit > levelPassCount)
                    continue;
                count++;
            }
            return count;
        }
    }    

    /// <summary>
    /// Works like FinishedTaskCount but skips activity-type tasks. It then adds the pending
    /// subscribe awards and the undisplayed activity award count, so the result can be non-zero
    /// even when no finished task is cached.
    /// </summary>
    public static int FinishedTaskCountIgnoreActivity
    {
        get
        {
            int count = 0;
            int levelPassCount = LevelRecordInfo.LevelPassCount;
            foreach(TaskData taskData in mTaskDataMap.Values)
            {
                if(taskData.Res.wTaskType == (int)TASK_TYPE.TASK_TYPE_ACTIVITY)
                    continue;

                if(taskData.Status != TASK_STATUS.TASK_STATUS_FINISH)
                    continue;

                if(taskData.Res.dwPassLevelLimit > levelPassCount)
                    continue;
                count++;
            }
            count += PlayerGameInfo.Instance().AwardSubscribes.Count;
            count += ActivityInfo.UndisplayedActivityAwardCnt;
            return count;
        }
    }
    #endregion

	/// <summary>
	/// Removes the entry for taskID. If data is non-null, it is stored under its own Res.dwTaskID
	/// unless that key is already present, in which case data is dropped. Passing null only
	/// removes. Listeners are notified either way.
	/// </summary>
	public static void replaceTaskTOAnother(uint taskID,TaskData data)
	{
		mTaskDataMap.Remove (taskID);
		if (data != null) {
			if (!mTaskDataMap.ContainsKey (data.Res.dwTaskID)) {
				mTaskDataMap.Add (data.Res.dwTaskID, data);
			}
		}
	
		if (TaskUpdateDelg != null)
		    TaskUpdateDelg ();
	}

    /// <summary>
    /// 是否有奖励可领取.（目前只支持日常任务）
    /// </summary>
    public static bool HasAward
    {
        get
        {
            // True when any of the three sources summed by FinishedTaskCountIgnoreActivity is
            // positive.
            if (FinishedTaskCountIgnoreActivity > 0 
                || PlayerGameInfo.Instance().AwardSubscribes.Count > 0
                || ActivityInfo.UndisplayedActivityAwardCnt > 0)
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// 是否显示新的日常快捷图标
    /// </summary>
    public static bool NeedShowNewDailyTaskTip
    {
        get { return false; }
        set
        {
        }
    }

    static TaskInfo()
    {
        // Runs once, on first use of TaskInfo. From then on, every daily update re-requests the
        // full task list, which rebuilds the cache through UpdateTaskData.
        HeartBeat.Instance.DailyUpdateEvent += RequestGetTaskInfo;
    }

    /// <summary>
    /// 体力任务刷新
    /// </summary>
    static void refreshPowerTask(object msg = null)
    {
        // Handles only the first TODAY_POWER task in ID order; every path inside that branch
        // leaves the loop.
        foreach (KeyValuePair<uint, TaskData> pair in mTaskDataMap)
        {
            TaskData taskInfo = pair.Value;
            if (taskInfo.Res.wTargetType == (int)TASK_TARGET_TYPE.TASK_TARGET_TODAY_POWER)
            {
                TaskData taskData = taskInfo;
                // An already-claimed power task is swapped for the next open or soonest-opening
                // window from the resource table. If none remains, taskData becomes null and no
                // timer is set, though the claimed entry stays cached.
                if (taskInfo.Status == TASK_STATUS.TASK_STATUS_HASAWARD)
                {
                    TaskData validData = GetValidatePowerTask(taskInfo);

                    if (validData != null)
                    {
                        replaceTaskTOAnother(taskInfo.Res.dwTaskID, validData);
                    }
                    taskData = validData;
                }
                if (taskData != null)
                {
                    ulong curTime = HeartBeat.Instance.CurrentServerSec;
                    DateTime curDateTime = HeartBeat.Instance.CurrentServerDateTime;
                    // Window bounds come from the task's UTF-8 begin and end time strings, parsed
                    // by PvpManager.ParseTimeToday and compared with server time rather than local
                    // time.
                    DateTime beginTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(taskData.Res.szBeginTime));
                    DateTime endTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(taskData.Res.szEndTime));
                    TimeMsgHandle handle = new TimeMsgHandle();

                    // Before the window opens, wake at its start and notify the UI. Otherwise wake
                    // at its end, if still ahead, to rotate to the next window. For example, at 10:00 with a 12:00
                    // start, handle.time is curTime + 7200.
                    if (curDateTime < beginTime)
                    {
                        handle.time = curTime + (ulong)(beginTime - curDateTime).TotalSeconds;
                        handle.delgt = refreshPowerTaskAndCheck;
                    }
                    else
                    {
                        // The window is already over for today, so nothing is scheduled. The next
                        // daily refresh rebuilds the cache and calls this method again.
                        if (endTime <= curDateTime)
                            break;
                        handle.time = curTime + (ulong)(endTime - curDateTime).TotalSeconds;
                        // At the window's end this method runs again. The task is rotated only if
                        // its status is HASAWARD by then; otherwise endTime <= now and scheduling
                        // stops.
                        handle.delgt = refreshPowerTask;
                    }
                    TimeHandle.Instance.PushTimeHandle(handle);
                }
                // Leaving the loop here is required after replaceTaskTOAnother, since the map was
                // modified during this foreach and enumerating further would throw
                // InvalidOperationException.
                break;
            }
        }
    }


    //刷新任务
    public static void RefreshCityTask(PkgCS.BUILDING_STATE_DEF state, PkgCS.BUILDING_TYPE_DEF buildingType)
    {
        // Updates local progress for accepted CITY_LEVELUP tasks whose Param[1] names this
        // building type; Param[0] is the target. Under BUILDING the progress is the building
        // count, and under LVUP it is the highest level of that type. For example, Param[0] 3 with
        // a count of 3 marks the task FINISH locally without any server call.
        bool _needRefreshUI = false;
        foreach (TaskData res in mTaskDataMap.Values)
        {
            if (res.Status != PkgCS.TASK_STATUS.TASK_STATUS_ACCEPT)
                continue;
            if (res.Res.wTargetType == (int)PkgCS.TASK_TARGET_TYPE.TASK_TARGET_CITY_LEVELUP
                && (int)buildingType == res.Res.Param[1])
            {
                if (state == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING)
                {
                    int cnt = CityMgr.Inst.GetBuildingCnt(buildingType);
                    _needRefreshUI = cnt != res.CurProgress;
                    res.CurProgress = cnt;
                    if (cnt >= res.Res.Param[0])
                        res.Status = PkgCS.TASK_STATUS.TASK_STATUS_FINISH;
                }
                else if (state == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
                {
                    int cnt = CityMgr.Inst.GetBuildingMaxLevel(buildingType);
                    _needRefreshUI = (cnt != res.CurProgress);
                    res.CurProgress = cnt;
                    if (cnt >= res.Res.Param[0])
                        res.Status = PkgCS.TASK_STATUS.TASK_STATUS_FINISH;
                }
            }
        }
        if (_needRefreshUI)
        {
            if (TaskUpdateDelg != null)
                TaskUpdateDelg();
        }
    }

	/// <summary>
	/// Timer callback for the start of a window. It reschedules through refreshPowerTask and then
	/// notifies listeners so the UI shows the opened task; msg is ignored.
	/// </summary>
	static void refreshPowerTaskAndCheck(object msg) {
		refreshPowerTask (null);
		if (TaskUpdateDelg != null) {
			TaskUpdateDelg();
		}
	}

    /// <summary>
    /// 获取任务列表
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static List<TaskData> GetTaskList(TASK_TYPE type, bool sort = true, bool includeInvisable = false, bool includeAwarded = false)
    {
        // Maps a chain ID to the single task shown for that chain. A task qualifies if its type
        // matches, its level gate is 0 or passed according to LevelDataManager, and it is not
        // already claimed unless includeAwarded is set.
        Dictionary<uint, TaskData> chainTasks = new Dictionary<uint, TaskData>();
        foreach (KeyValuePair<uint, TaskData> pair in mTaskDataMap)
        {
            TaskData taskInfo = pair.Value;
            if (taskInfo.Res.wTaskType == (int)type
                && (taskInfo.Res.dwPassLevelLimit == 0 ||
                    ResDataSingleton<LevelDataManager>.Instance().GetIsLevelPassed(taskInfo.Res.dwPassLevelLimit))
                && !(!includeAwarded && taskInfo.Status == TASK_STATUS.TASK_STATUS_HASAWARD))
            {
                // Within a chain the lowest task ID wins. For example, with 701 and 702 in chain
                // 7, 701 is stored first in sorted order and 702 is skipped.
                if (chainTasks.ContainsKey(taskInfo.Res.dwTaskChainID) &&
                    chainTasks[taskInfo.Res.dwTaskChainID].Res.dwTaskID < taskInfo.Res.dwTaskID)
                    continue;
                chainTasks[taskInfo.Res.dwTaskChainID] = taskInfo;
            }
        }
        List<TaskData> taskInfoList = chainTasks.Values.ToList();
        if (sort)
        {
            // Orders by Status descending (higher enum value first), then by chain ID ascending.
            // For example, chains 3 and 5 with equal status give (int)(3u - 5u) = -2, so chain 3
            // comes first.
            taskInfoList.Sort(delegate(TaskData a, TaskData b)
            {
                return a.Status != b.Status
                    ? b.Status - a.Status
                    : (int)(a.Res.dwTaskChainID - b.Res.dwTaskChainID);
            });
        }
        return taskInfoList;
    }

    /// <summary>
    /// 获得任务列表
    /// </summary>
    /// <returns></returns>
    public static List<TaskData> GetAllTaskList(bool sort = false, bool includeInvisable = false, bool includeAwarded = false)
    {
        // Unlike GetTaskList, the level gate here compares dwPassLevelLimit with LevelPassCount,
        // and includeInvisable lets gated tasks through. No chain grouping is done, so every
        // cached task of a chain can appear.
        int currentLevelID = Assets.Scripts.Info.LevelRecordInfo.LevelPassCount;
        List<TaskData> taskInfoList = new List<TaskData>();
        foreach (KeyValuePair<uint, TaskData> pair in mTaskDataMap)
        {
            TaskData taskInfo = pair.Value;
            if ((!includeAwarded && taskInfo.Status == TASK_STATUS.TASK_STATUS_HASAWARD) ||
                (!includeInvisable && taskInfo.Res.dwPassLevelLimit > currentLevelID))
                continue;
            taskInfoList.Add(taskInfo);
        }
        return taskInfoList;
    }

    static TaskData GetValidatePowerTask(TaskData taskInfo)
    {
        // Chooses a replacement among resource tasks that share the target type, skipping the
        // current task and any window that has already ended today. The first window that has
        // already begun is taken at once; otherwise the soonest to open wins. For example, at
        // 10:00 a 12:00 start (7200 s) beats an 18:00 start (28800 s).
        List<ResTask> tasks = ResDataSingleton<TaskDataManager>.Instance().GetTaskByTargetType(taskInfo.Res.wTargetType);
        int count = int.MaxValue;
        ResTask data = null;
        DateTime currentTime = HeartBeat.Instance.CurrentServerDateTime;
        foreach (ResTask task in tasks)
        {
            DateTime beginTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szBeginTime));
            DateTime endTime = PvpManager.ParseTimeToday(StringUtility.UTF8BytesToString(task.szEndTime));

            if (taskInfo.Res.dwTaskID == task.dwTaskID)
            {
            }
            else
            {
                if (endTime < currentTime)
                    continue;
                if (currentTime > beginTime)
                {
                    data = task;
                    break;
                }
                else
                {
                    TimeSpan time = beginTime - currentTime;
                    if ((int)time.TotalSeconds < count)
                    {
                        count = (int)time.TotalSeconds;
                        data = task;
                    }
                }
            }
        }
        if (data != null)
        {
            // The returned TaskData sets only Res; CurProgress and Status keep TaskData's initial
            // values.
            return new TaskData()
            {
                Res = data
            };
        }
        return null;
    }

    /// <summary>
    /// 通过任务id获取获取任务数据
    /// </summary>
    /// <param name="taskID"></param>
    /// <returns></returns>
    public static TaskData GetTaskDataByTaskID(uint taskID)
    {
        // Linear scan that matches Res.dwTaskID rather than a key lookup; returns null when the
        // task is absent.
        foreach (TaskData taskData in mTaskDataMap.Values)
        {
            if (taskData.Res.dwTaskID == taskID)
            {
                return taskData;
            }
        }
        return null;
    }

    /// <summary>
    /// 通过连锁id获取任务数据(策划要求任务id或连锁id，功能相同)
    /// </summary>
    /// <param name="chainID"></param>
    /// <returns></returns>
    public static TaskData GetTaskDataByChainID(uint chainID)
    {
        // Returns the first match in ascending task ID, which is the lowest-ID cached task of that
        // chain, or null.
        foreach (TaskData taskData in mTaskDataMap.Values)
        {
            if (taskData.Res.dwTaskChainID == chainID)
            {
                return taskData;
            }
        }
        return null;
    }

    /// <summary>
    /// 通过活动ID获取活动数据
    /// </summary>
    /// <param name="activityID"></param>
    /// <returns></returns>
    public static List<TaskData> GetTaskDataByActivityID(uint activityID)
    {
        // Returns every cached task of the activity, or an empty list, never null.
        List<TaskData> taskDatas = new List<TaskData>();
        foreach (TaskData taskData in mTaskDataMap.Values)
        {
            if (taskData.Res.dwActivityID == activityID)
            {
                taskDatas.Add(taskData);
            }
        }
        return taskDatas;
    }

    /// <summary>
    /// 返回已完成任务数，对应HUD图标显示
    /// </summary>
    /// <returns></returns>
    public static int GetFinishedTaskCount(TASK_TYPE type)
    {
        // Uses the same gate as FinishedTaskCount but is limited to one type. For the daily type
        // it also adds pending subscribe awards and undisplayed activity awards, matching the
        // extras in FinishedTaskCountIgnoreActivity.
        int count = 0;
        int levelPassCount = Assets.Scripts.Info.LevelRecordInfo.LevelPassCount;
        foreach (KeyValuePair<uint, TaskData> pair in mTaskDataMap)
        {
            if (pair.Value.Res.wTaskType == (int)type &&
                pair.Value.Status == TASK_STATUS.TASK_STATUS_FINISH
                && pair.Value.Res.dwPassLevelLimit <= levelPassCount)
            {
                count += 1;
            }
        }
        if (type == TASK_TYPE.TASK_TYPE_DALIY)
        {
            count += PlayerGameInfo.Instance().AwardSubscribes.Count;
            count += ActivityInfo.UndisplayedActivityAwardCnt;
        }

        return count;
    }

    /// <summary>
    /// 任务：检查某任务是否可以领取奖励，用来显示飘叹号
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool GetTaskCanGetRewards(TASK_TYPE type)
    {
        bool canGetRewards = false;
        // Uses the list without claimed or level-gated tasks. TASK_TYPE_MIN acts as a wildcard
        // that matches a finished task of any type.
        List<TaskData> taskList = GetAllTaskList(false, false, false);
        foreach (TaskData taskData in taskList)
        {
            if (taskData.Status != TASK_STATUS.TASK_STATUS_FINISH)
                continue;
            if (taskData.Res.wTaskType != (int)type && type != TASK_TYPE.TASK_TYPE_MIN)
                continue;

            canGetRewards = true;
            break;
        }
        return canGetRewards;
    }

    /// <summary>
    /// 更新任务信息
    /// </summary>
    /// <param name="taskDatas"></param>
    static void UpdateTaskData(DBTaskData taskDatas)
    {
        // Replaces the whole cache: tasks missing from the response disappear, and IDs with no
        // ResTask entry are logged and skipped. Power-task timers are rescheduled after the
        // rebuild, before listeners are notified.
        mTaskDataMap.Clear();
        for (int i = 0; i < taskDatas.wCount; ++i)
        {
            DBTaskOneData oneData = taskDatas.astTaskList[i];
            ResTask tRes = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(oneData.dwTaskID);
            if (tRes == null)
            {
                ssLogger.LogWarning("No Task Res For Task " + oneData.dwTaskID);
                continue;
            }
            TaskData taskData = new TaskData()
            {
                Res = tRes,
                CurProgress = oneData.iPara1,
                Status = (TASK_STATUS)oneData.bTaskStatus,
            };
            mTaskDataMap[oneData.dwTaskID] = taskData;
        }

        refreshPowerTask(null);

        // A non-zero bNewDailyTask sets the NewDailyTask preference to 1 and saves it immediately.
        if (taskDatas.bNewDailyTask != 0)
        {
            PlayerPrefs.SetInt("NewDailyTask", 1);
            PlayerPrefs.Save();
        }

        if (TaskUpdateDelg != null)
            TaskUpdateDelg();
    }

    /// <summary>
    /// 请求获取任务系统信息
    /// </summary>
    public static void RequestGetTaskInfo()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_TASKINFO_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate (CSMsgResult result, CSPKG rspMsg)
        {
            // On a failed result or a null response, the cache is left untouched and listeners are
            // not notified.
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                CSTaskInfoRes csTaskInfoRes = rspMsg.stBody.stCSTaskInfoRes;
                UpdateTaskData(csTaskInfoRes.stTaskData);
            }
        }, false);
    }

    /// <summary>
    /// 领取任务的奖励
    /// </summary>
    /// <param name="item"></param>
    /// <param name="callback"></param>
    public static void RequestReceiveAward(TaskData item, System.Action<CSMsgResult, int> callback = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_TASKAWARD_REQ);
        CSTaskAwardReq csTaskAwardReq = msg.stBody.stCSTaskAwardReq;
        csTaskAwardReq.dwTaskId = item.Res.dwTaskID;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, delegate (CSMsgResult result, CSPKG rspMsg)
        {
            // Success needs no transport error, a response, and dwResultId 0. The task is removed
            // locally before the callback runs, so callers and listeners already see it gone; the
            // callback then gets result 0.
            if (result == CSMsgResult.NoError && rspMsg != null && 0 == rspMsg.stBody.stCSTaskAwardRes.dwResultId)
            {
                mTaskDataMap.Remove(item.Res.dwTaskID);
                if (callback != null)
                {
                    callback(result, (int)rspMsg.stBody.stCSTaskAwardRes.dwResultId);
                }
                if (TaskUpdateDelg != null)
                    TaskUpdateDelg();
            }
            else
            {
                if (callback != null)
                {
                    // The error code passed on is dwResultId, or 0 when the response or its body
                    // is missing. The default network error handler runs only for transport
                    // errors, not for a non-zero dwResultId.
                    int errorID = (int)((rspMsg == null || rspMsg.stBody.stCSTaskAwardRes == null) ? 0 : rspMsg.stBody.stCSTaskAwardRes.dwResultId);
                    callback(result, errorID);
                }
                if (result != CSMsgResult.NoError)
                {
                    MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler(true);
                }
            }
        });
    }

    /// <summary>
    /// 任务系统玩家等级限制
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void TaskLvLimitNtf(CSMsgResult result, CSPKG msg)
    {
    }

    /// <summary>
    /// 后端通知任务信息有改动
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void TaskInfoChangeNtf(CSMsgResult result, CSPKG msg)
    {
        CSTaskInfoNtf csTaskInfoNtf = msg.stBody.stCSTaskInfoNtf;
        List<TaskData> AddList = new List<TaskData>();
        List<TaskData> DelList = new List<TaskData>();
        List<TaskData> ChangeList = new List<TaskData>();
        // szOperaType[i] gives the operation for astTaskOneData[i], for bCount entries. ADD
        // inserts or overwrites, DEL removes the task if present, and CHANGE updates progress and
        // status in place. Unknown resources or IDs are logged and skipped by continue, which
        // moves on to the next entry. Other operation values are ignored.
        for (int i = 0; i < csTaskInfoNtf.bCount; i++)
        {
            DBTaskOneData oneData = csTaskInfoNtf.astTaskOneData[i];
            switch ((TASK_OPERA_TYPE)csTaskInfoNtf.szOperaType[i])
            {
                case TASK_OPERA_TYPE.TASK_OPERA_ADD:
                    {
                        ResTask tRes = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(oneData.dwTaskID);
                        if (tRes == null)
                        {
                            ssLogger.LogWarning("No Task Res For Task " + oneData.dwTaskID);
                            continue;
                        }
                        TaskData taskData = new TaskData()
                        {
                            Res = tRes,
                            CurProgress = oneData.iPara1,
                            Status = (TASK_STATUS)oneData.bTaskStatus,
                        };
                        mTaskDataMap[oneData.dwTaskID] = taskData;
                        AddList.Add(taskData);
                    }
                    break;
                case TASK_OPERA_TYPE.TASK_OPERA_DEL:
                    {
                        TaskData taskData = null;
                        if (mTaskDataMap.TryGetValue(oneData.dwTaskID, out taskData))
                        {
                            mTaskDataMap.Remove(oneData.dwTaskID);
                        }
                        DelList.Add(taskData);
                    }
                    break;
                case TASK_OPERA_TYPE.TASK_OPERA_CHANGE:
                    {
                        TaskData taskData = null;
                        if (!mTaskDataMap.TryGetValue(oneData.dwTaskID, out taskData))
                        {
                            ssLogger.LogWarning("No Task Data For Task " + oneData.dwTaskID);
                            continue;
                        }
                        taskData.CurProgress = oneData.iPara1;
                        taskData.Status = (TASK_STATUS)oneData.bTaskStatus;
                        ChangeList.Add(taskData);
                    }
                    break;
            }
        }
        // Listeners are notified once, after all entries, whatever they contained.
        if (TaskUpdateDelg != null)
            TaskUpdateDelg();
    }

    /// <summary>
    /// 获取通知
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void NewTaskNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            DBTaskOneData oneData = msg.stBody.stCSNewTaskNtf.stNewTask;
            // Task ID 0 adds nothing, but listeners are still notified. An existing entry with the
            // same ID is overwritten.
            if (oneData.dwTaskID != 0)
            {
                ResTask tRes = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(oneData.dwTaskID);
                if (tRes == null)
                {
                    ssLogger.LogWarning("No Task Res For Task " + oneData.dwTaskID);
                }
                else
                {
                    TaskData taskData = new TaskData()
                    {
                        Res = tRes,
                        CurProgress = oneData.iPara1,
                        Status = (TASK_STATUS)oneData.bTaskStatus,
                    };
                    mTaskDataMap[oneData.dwTaskID] = taskData;
                }
            }
            if (TaskUpdateDelg != null)
                TaskUpdateDelg();
        }
    }

    /// <summary>
    /// 领取体力值奖励
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callBack"></param>
    public static void ReceiveChargeReward(int id, Action callBack = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_SUBSCRIBE_CLAIM_REQ);
        CSClaimSubscribeReq csPowerRewardReq = msg.stBody.stCSClaimSubscribeReq;
        csPowerRewardReq.iID = id;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate (CSMsgResult result, CSPKG rspMsg)
        {
            // On iRet 0 the callback runs before listeners are notified. On any other iRet the
            // callback is not invoked; a localized text is looked up and the full task list is
            // re-requested to resync the cache.
            if (result == CSMsgResult.NoError && rspMsg != null)
            {
                CSClaimSubscribeRes csTaskAwardRes = rspMsg.stBody.stCSClaimSubscribeRes;
                if (csTaskAwardRes.iRet == 0)
                {
                    if (callBack != null)
                    {
                        callBack();
                    }
                    if (TaskUpdateDelg != null)
                        TaskUpdateDelg();
                }
                else
                {
                    // The key is built from the negated code, so iRet -3 gives
                    // ReceiveTaskAwardFail_3. When Localization.Get returns the key unchanged, the
                    // generic text formatted with the raw code is used instead.
                    string lang = "ReceiveTaskAwardFail_" + -csTaskAwardRes.iRet;
                    string failText = Localization.Get(lang);
                    if (lang == failText)
                        failText = string.Format(Localization.Get("ReceiveTaskAwardFail")/*"收取任务奖励失败：{0}！"*/, csTaskAwardRes.iRet);
                    RequestGetTaskInfo();
                }
            }
        }, false);
    }

    public static void RequestGetRewardsByFlyRes(TaskData taskData)
    {
        TaskCut taskCut = null;
        // MainForm's TaskCut is preferred over SLGMapForm's. If neither is present, the claim
        // proceeds without touching the shortcut.
        if (MainForm.Instance != null && MainForm.Instance.TaskCut != null)
            taskCut = MainForm.Instance.TaskCut;
        else if (SLGMapForm.Instance != null && SLGMapForm.Instance.TaskCut != null)
            taskCut = SLGMapForm.Instance.TaskCut;

        if(taskCut != null)
        {
            ShortcutForm shortcut = null;
            // The ShortcutForm found as a Shortcut child of the TaskCut's parent has its fly
            // effect and immediate resource-label refresh turned off before the claim.
            var trans = taskCut.transform.parent.FindChild("Shortcut");
            if (trans != null)
            {
                shortcut = trans.GetComponent<ShortcutForm>();
                if (shortcut != null)
                {
                    shortcut.RefreshResLabelRightNow = false;
                    shortcut.NeedFly = false;
                }
            }

            // This callback runs only after a successful claim, from the reward form's completion
            // delegate. It sets NeedFly true, re-enables label refresh, then clears NeedFly. After
            // a failed claim the flags stay off.
            RequestGetRewards(taskData, delegate
            {
                if (shortcut != null)
                {
                    shortcut.NeedFly = true;
                    shortcut.RefreshResLabelRightNow = true;
                    shortcut.NeedFly = false;
                }
            });
        }
        else
        {
            RequestGetRewards(taskData);
        }
    }

    public static void RequestGetRewards(TaskData taskData, System.Action callBack = null)
    {
        RequestReceiveAward(taskData, delegate (CSMsgResult msgResult, int result)
        {
            // Transport errors return here; RequestReceiveAward has already invoked the default
            // error handler for them.
            if (msgResult != CSMsgResult.NoError)
                return;

            if (result == 0)
            {
                // On success the tutorial is ended, the reward form is pushed and the award items
                // are shown. When that form's delegate fires, callBack runs first, then the task's
                // conversation is started if one is named.
                MonoSingleton<LuaManager>.Instance().EndTutorial();

                string msg = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("完成:{0}"), StringUtility.UTF8BytesToString(taskData.Res.szTaskName));
                MonoSingleton<FormManager>.Instance().PushForm("ShowRewardsForm", true);
                ShowRewardsForm.Instance.ShowRewards(msg, taskData.Res.astAwardItem, delegate
                {
                    // 任务类型：剧情播放
                    if (callBack != null)
                        callBack();
                    string conversationName = StringUtility.UTF8BytesToString(taskData.Res.szConversationName);
                    if (!string.IsNullOrEmpty(conversationName))
                    {
                        ConversationManager.Inst.CreatePlaymakerObj(conversationName, null);
                    }
                });
            }
            else
            {
                // Result -147 shows the message keyed by 体力值达到上限. Any other code shows two message
                // boxes, one with the error code and one generic.
                if (result == -147)
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("体力值达到上限"), null);
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领取失败,错误码：{0}"), result), null);
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领取失败"), null);
                }
            }
        });
    }
}
