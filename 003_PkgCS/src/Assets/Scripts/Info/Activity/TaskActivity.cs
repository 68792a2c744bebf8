/*
 * Turns a task-driven activity into progress entries: each task configured for the activity
 * becomes one entry, and a parallel list keeps the task ID at the same position. Progress indices
 * used by the handlers and GetProgressState are 1-based into that list. Live task state is read
 * from TaskInfo, and configuration from TaskDataManager. Award claims go to
 * TaskInfo.RequestReceiveAward. Initialize must run first, because every later lookup goes through
 * mTaskList.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Info.Activity
{
    /// <summary>
    /// 任务类活动
    /// </summary>
    public class TaskActivity : ActivityBase
    {
        private readonly List<RESINFO.ResActivityProgressInfo> mProgressInfoList = new List<RESINFO.ResActivityProgressInfo>();
        /// <summary>
        /// Task IDs in configuration order; entry k (1-based) in the handlers is mTaskList[k - 1].
        /// </summary>
        private readonly List<uint> mTaskList = new List<uint>();

        public override List<RESINFO.ResActivityProgressInfo> ProgressInfoList
        {
            get { return mProgressInfoList; }
        }

        protected bool HasDetailProgress
        {
            get
            {
                // A single progress figure is shown only when TargetParam[0] is 0 or 1 and
                // TargetParam[1] is non-zero.
                return Res.TargetParam[0] <= 1 && Res.TargetParam[1] != 0;
            }
        }

        public override bool HasAward
        {
            get
            {
                List<TaskData> tasks = TaskInfo.GetTaskDataByActivityID(ActivityID);
                for (int i = 0; i < tasks.Count; i++)
                {
                    // True as soon as any task of this activity is finished but not yet claimed.
                    if (tasks[i].Status == PkgCS.TASK_STATUS.TASK_STATUS_FINISH)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public override bool RecevieAllAward
        {
            get
            {
                List<TaskData> tasks = TaskInfo.GetTaskDataByActivityID(ActivityID);
                // Every task must be in the has-award state; an empty task list counts as all
                // received.
                for (int i = 0; i < tasks.Count; i++)
                {
                    if (tasks[i].Status != PkgCS.TASK_STATUS.TASK_STATUS_HASAWARD)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        protected int ProgressParamIndex
        {
            get
            {
                // Picks which task Param slot feeds the progress value; TargetParam[0] of 0 or 1
                // gives 0, 3 gives 2, and anything above 4 is held at 3.
                return Mathf.Clamp(Res.TargetParam[0]-1, 0, 3);
            }
        }

        public override int DetailProgress
        {
            get
            {
                if (!HasDetailProgress)
                {
                    return int.MaxValue;
                }

                List<TaskData> tasks = TaskInfo.GetTaskDataByActivityID(ActivityID);
                // A figure is given only when at most one live task exists; several at once give
                // int.MaxValue.
                if (tasks.Count > 1)
                {
                    return int.MaxValue;
                }
                if (tasks.Count == 1)
                {
                    return tasks[0].DisplayCurProgress;
                }
                
                if (mTaskList.Count <= 0) return int.MaxValue;// 无任何任务，任务全部完成

                // With no live task, the target of the last configured task is used: its display
                // parameter, or Param[0] when that is 0.
                RESINFO.ResTask taskRes = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(mTaskList[mTaskList.Count - 1]);
                if (taskRes == null) return int.MaxValue;

                return taskRes.iProgressDisplayParam == 0 ? taskRes.Param[0] : taskRes.iProgressDisplayParam;
            }
        }

        public override void Initialize(ActivityResInfo res)
        {
            base.Initialize(res);

            List<RESINFO.ResTask> tasks = ResDataSingleton<TaskDataManager>.Instance().GetTaskResListByActvitiyID(ActivityID);
            // Both lists are cleared first so a repeated Initialize does not append a second copy
            // of the tasks.
            mProgressInfoList.Clear();
            mTaskList.Clear();

            int paramIdx = ProgressParamIndex;
            for (int i = 0; i < tasks.Count; i++)
            {
                RESINFO.ResTask task = tasks[i];
                // Award indices are 1-based, matching the indices the handlers and
                // GetProgressState expect.
                RESINFO.ResActivityProgressInfo progressInfo = new RESINFO.ResActivityProgressInfo()
                {
                    dwID = ActivityID,
                    iParam = task.iProgressDisplayParam != 0 ? task.iProgressDisplayParam : task.Param[paramIdx],
                    iAwardIndex = i + 1,
                    dwAwardCount = 0,
                };

                for (int j = 0; j < task.astAwardItem.Length; j++)
                {
                    RESINFO.AwardItem awardInfo = task.astAwardItem[j];
                    // An award of type 0 ends the list, so only the awards before the first empty
                    // slot are copied.
                    if (awardInfo.bType == 0)
                    {
                        break;
                    }
                    progressInfo.astAwards[progressInfo.dwAwardCount++] = awardInfo;
                }

                mProgressInfoList.Add(progressInfo);
                mTaskList.Add(task.dwTaskID);
            }
        }

        protected override bool HandleProgress_Finish(int progressIdx)
        {
            // Indices outside 1..mTaskList.Count are rejected; for 3 tasks, 0 and 4 return false.
            if (progressIdx <= 0 || mTaskList.Count < progressIdx)
            {
                return false;
            }

            uint taskId = mTaskList[progressIdx - 1];

            TaskData taskData = TaskInfo.GetTaskDataByTaskID(taskId);
            if (taskData != null)
            {
                // The claim is asynchronous; this method reports false on every path and does not
                // wait for the reply.
                TaskInfo.RequestReceiveAward(taskData, delegate(CSMsgResult msgResult, int result) 
                {
                    if (result == 0)
                    {
                        return;
                    }
                
                    // A failure code of -5 builds the key "ReceiveTaskAwardFail_5"; when
                    // Localization.Get returns the key itself, the generic format with the raw
                    // result is used.
                    string key = "ReceiveTaskAwardFail_" + -result;
                    string displayStr = Localization.Get(key);
                    if (key == displayStr)
                    {
                        displayStr = string.Format(Localization.Get("ReceiveTaskAwardFail"), result);
                    }
                });
                return false;
            }
            return false;
        }

        protected override bool HandleProgress_Ongoing(int progressIdx)
        {
            // Reports true only when the task's configuration can be found.
            uint taskId = mTaskList[progressIdx - 1];
            RESINFO.ResTask task = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(taskId);
            if (task == null)
            {
                return false;
            }
            
            return true;
        }

        public override ActivityProgressState GetProgressState(int progressIdx)
        {
            if (progressIdx <= 0 || mTaskList.Count < progressIdx)
            {
                return ActivityProgressState.Error;
            }

            uint taskId = mTaskList[progressIdx - 1];
            TaskData taskData = TaskInfo.GetTaskDataByTaskID(taskId);
            // A live task maps directly: finished is Finish, has-award is Awarded, and any other
            // status is Ongoing.
            if (taskData != null)
            {
                if (taskData.Status == PkgCS.TASK_STATUS.TASK_STATUS_FINISH)
                {
                    return ActivityProgressState.Finish;
                }
                else if (taskData.Status == PkgCS.TASK_STATUS.TASK_STATUS_HASAWARD)
                {
                    return ActivityProgressState.Awarded;
                }
                else
                {
                    return ActivityProgressState.Ongoing;
                }
            }

            RESINFO.ResTask task = ResDataSingleton<TaskDataManager>.Instance().GetTaskRes(taskId);
            if (task == null)
            {
                return ActivityProgressState.Error;
            }

            // With no live record, the chain's current task decides: if this task is 102 and the
            // chain is now at 105, this one is past and Awarded; at 101 it is still Ongoing.
            TaskData newTask = TaskInfo.GetTaskDataByChainID(task.dwTaskChainID);
            if (newTask != null)
            {
                return newTask.Res.dwTaskID > taskId ? ActivityProgressState.Awarded : ActivityProgressState.Ongoing;
            }

            // No live task in the chain counts as already awarded.
            return ActivityProgressState.Awarded;
        }
    }
}
