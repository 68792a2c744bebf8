/*
 * Compact prompt for a single task. It shows the first prompt task that is not already rewarded
 * and lets the player claim it or jump to it. DoAwake looks up the child nodes and wires the
 * button. DoEnable subscribes to TaskInfo.TaskUpdateDelg and refreshes at once; DoDisable
 * unsubscribes. RefreshTaskInfo picks the task and ShowTask decides between a plain RefreshTask
 * and a flip animation. RefreshTask draws the prompt or claim state from the task's status.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;

public class TaskCut : Form
{
    #region Class Vilables

    GameObject obj_task;//任务操作按钮
    GameObject _objClickTask;//任务点击按钮
    GameObject _objTaskPr;//任务提示节点
    public GameObject obj_taskGet;//任务完成节点
    UILabel lbl_task;//任务Lab

    /// <summary>
    /// Null until the first task is shown. It is kept when a refresh finds no task to show, because
    /// ShowTask is not called in that case.
    /// </summary>
    TaskData CurrentPromptTask;
    /// <summary>
    /// ScaleShowReward flips this node. RefreshTask resets its scale to one unless resetScale is
    /// false.
    /// </summary>
    GameObject _taskScaleParent;

    #endregion

    #region Override Methods

    public override void DoAwake()
    {
        DoRegisterItem();
    }

    #endregion

    #region Class Methods

    void DoRegisterItem()
    {
        obj_task = this.gameObject;
        // Each FindChild path has to exist; otherwise reading .gameObject from the null result
        // throws.
        _objClickTask = transform.FindChild("btn_task").gameObject;
        UIEventListener.Get(_objClickTask).onClick = OnClickTask;

        _objTaskPr = transform.FindChild("parent/obj_prompt").gameObject;
        obj_taskGet = transform.FindChild("parent/obj_get").gameObject;
        _taskScaleParent = transform.FindChild("parent").gameObject;

        lbl_task = transform.FindChild("lbl_des").GetComponent<UILabel>();
    }

    public override void DoDisable()
    {
        TaskInfo.TaskUpdateDelg -= RefreshTaskInfo;
    }

    public override void DoEnable()
    {
        TaskInfo.TaskUpdateDelg += RefreshTaskInfo;
        RefreshTaskInfo();
    }
    void OnClickTask(GameObject btn)
    {
        // Clicks before any task has been shown do nothing.
        if (CurrentPromptTask == null)
            return;
        LuaFramework.LuaManager.Instance().EndTutorial();
        // Statuses other than FINISH and ACCEPT only end the tutorial.
        switch (CurrentPromptTask.Status)
        {
            case PkgCS.TASK_STATUS.TASK_STATUS_FINISH:
                SoundManager.Instance().PlayAudioEffect("battle_skill_upgrade");
                TaskInfo.RequestGetRewardsByFlyRes(CurrentPromptTask);
                break;
            case PkgCS.TASK_STATUS.TASK_STATUS_ACCEPT:
                SoundManager.Instance().PlayAudioEffect("common_flip02");
                // An accepted task with bIsJumpTo 0 only plays the sound.
                if (CurrentPromptTask.Res.bIsJumpTo == 0)
                    return;
                ResDataSingleton<TaskDataManager>.Instance().JumpToForm(CurrentPromptTask.Res);
                break;
        }
    }

    void RefreshTaskInfo()
    {
        List<RESINFO.ResTask> PromptTasks = ResDataSingleton<TaskDataManager>.Instance().PromptTasks;
        TaskData data;
        // Walks the prompt tasks in order. Tasks with no data and tasks in HASAWARD are skipped;
        // the first other task is shown and the loop stops.
        foreach (RESINFO.ResTask item in PromptTasks)
        {
            data = TaskInfo.GetTaskDataByTaskID(item.dwTaskID);
            if (data == null)
                continue;
            switch (data.Status)
            {
                case PkgCS.TASK_STATUS.TASK_STATUS_HASAWARD:
                    // Here continue moves to the next task and skips the break below, which is
                    // reached only after ShowTask.
                    continue;
                case PkgCS.TASK_STATUS.TASK_STATUS_FINISH:
                    ShowTask(data);
                    break;
                default:
                    ShowTask(data);
                    break;
            }
            // Stops after the first task that was shown.
            break;
        }
    }

    void ShowTask(TaskData taskData)
    {
        if (taskData == null)
        {
            // Hides the whole widget only if no task has ever been shown.
            obj_task.SetActive(CurrentPromptTask != null);
            return;
        }

        if (CurrentPromptTask == null)
        {
            CurrentPromptTask = taskData;
            RefreshTask();
        }
        else if (CurrentPromptTask.Res.dwTaskID == taskData.Res.dwTaskID)
        {
            CurrentPromptTask = taskData;
            // Same task as before, moving from the visible prompt state to finished. Example: task
            // 101 is shown as accepted and an update marks it FINISH, so the node flips instead of
            // changing at once.
            if (_objTaskPr.activeSelf && taskData.Status == PkgCS.TASK_STATUS.TASK_STATUS_FINISH)
            {
                StartCoroutine(ScaleShowReward());
            }
            else
            {
                RefreshTask();
            }
        }
        else
        {
            CurrentPromptTask = taskData;
            RefreshTask();
        }
    }

    IEnumerator ScaleShowReward()
    {
        // Tweens the x scale from 1 to -1 over 0.6 s. The content is swapped after 0.3 s, half the
        // tween.
        var tweenScale = TweenScale.Begin(_taskScaleParent, 0.6f, new Vector3(-1, 1, 1));
        tweenScale.from = Vector3.one;
        tweenScale.ResetToBeginning();
        tweenScale.enabled = true;
        yield return new WaitForSeconds(0.3f);
        // Passes false so the running tween's scale is not forced back to one.
        RefreshTask(false);
    }

    void RefreshTask(bool resetScale = true)
    {
        // Statuses other than ACCEPT and FINISH leave the nodes and the label as they were.
        switch (CurrentPromptTask.Status)
        {
            case PkgCS.TASK_STATUS.TASK_STATUS_ACCEPT:
                _objTaskPr.SetActive(true);
                obj_taskGet.SetActive(false);
                lbl_task.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(CurrentPromptTask.Res.szTaskDesc));
                break;
            case PkgCS.TASK_STATUS.TASK_STATUS_FINISH:
                _objTaskPr.SetActive(false);
                obj_taskGet.SetActive(true);
                // A finished task gets a second line, a localized reward prompt wrapped in NGUI
                // colour tags.
                lbl_task.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(CurrentPromptTask.Res.szTaskDesc)) 
                    + "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[00ff22]领取奖励[-]");
                break;
        }
        if (resetScale)
        {
            _taskScaleParent.transform.localScale = Vector3.one;
        }
    }

    #endregion
}
