using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

//﻿任务
public class TaskBuildingState : BuildingState
{
   
    public override bool NeedOpenForm()
    {
        return true;
    }

    public override bool NeedShowWarning()
    {
        if (TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_MIN))
            return true;
        return false;
    }

    public override bool IsFunctionOpen()
    {
        return true;
    }

    public override string GetBuildingStateSprite()
    {
        if (TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_MIN))
            return "interface_645";
        return null;
    }

    public override void Init()
    {
        TaskInfo.TaskUpdateDelg += OnTaskStateChange;
    }
    public override void Reset()
    {
        TaskInfo.TaskUpdateDelg -= OnTaskStateChange;
    }
    public override void OpenForm()
    {
        FormManager.Instance().PushForm("TaskForm", true);
        TaskForm.Instance.AutoSelectTaskType();
    }

    public override Vector3 LocalPos()
    {
        return new Vector3(0, 92, 0);
    }

    void OnTaskStateChange()
    {
        if (Notification != null) Notification();
    }

}
