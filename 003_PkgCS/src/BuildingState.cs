/*
 * Base for one building's state: subclasses answer whether its function is open, whether a warning
 * is needed, which sprite to show and where it sits, and the base combines these answers.
 * BuildingStateEnable is true only when the function is open and a warning is needed.
 * OpenFunctionForm calls OpenForm only when the function is open, and otherwise pops a localized
 * message box.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

public abstract class BuildingState
{
    public System.Action Notification;
    public PkgCS.BUILDING_TYPE_DEF BuildingType;
    public ushort BuildingPos;

    abstract public bool NeedOpenForm();             //进入后是否需要打开界面
    abstract public bool NeedShowWarning();          // 是否需要提示
    abstract public bool IsFunctionOpen();           // 是否需要开放
    abstract public string GetBuildingStateSprite();

    abstract public void Init();
    abstract public void Reset();
    abstract public void OpenForm();
    abstract public Vector3 LocalPos();
    
    public bool BuildingStateEnable()
    {
        return IsFunctionOpen() && NeedShowWarning();
    }
    public void OpenFunctionForm()
    {
       if (IsFunctionOpen())
            OpenForm();
       else FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("功能暂未开放"), null);
    }
}
