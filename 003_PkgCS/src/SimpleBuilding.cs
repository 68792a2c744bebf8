using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class SimpleBuildingMgr : SingleObj<SimpleBuildingMgr>
{
    private Dictionary<PkgCS.BUILDING_TYPE_DEF, Type> _simpleBuildings = new Dictionary<PkgCS.BUILDING_TYPE_DEF, Type>();
    private Dictionary<PkgCS.BUILDING_TYPE_DEF, BuildingState> _mBuildingStates = new Dictionary<PkgCS.BUILDING_TYPE_DEF, BuildingState>();
    public SimpleBuildingMgr()
    {
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SHOP, typeof(ShopBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TASKCENTER, typeof(TaskBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TAVERN, typeof(LotteryBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAIL_BOX, typeof(MailBuildingState));
    }

    public void CreateSimpleBuildingTip(BuildInfo info, Transform parent)
    {
        Transform root = FormManager.Instance().UIRoot.transform;
        Transform uiRoot = root.FindChild("BuildingTip");
        if (uiRoot == null)
        {
            uiRoot = NGUITools.AddChild(root.gameObject).transform;
            uiRoot.name = "BuildingTip";
            uiRoot.transform.localPosition = Vector3.zero;
            uiRoot.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        Transform tip = uiRoot.FindChild(info.Pos.ToString());
        if (tip == null)
        {
            ResPrefabObj prefab = Util.LoadPrefabObj("BuildingNtf");
            if (prefab.resObj != null)
                tip = prefab.resObj.transform;
        }
        if (tip == null)
            return;

        uiRoot.gameObject.SetActive(true);
        tip.parent = uiRoot;
        tip.name = info.Pos.ToString();
        tip.localPosition = Vector3.zero;
        tip.localRotation = Quaternion.Euler(Vector3.zero);
        tip.gameObject.SetActive(true);

        BuildingNtf bnf = Util.Add<BuildingNtf>(tip);
        bnf.SetBuildingState(GeneralBuildingState(info), parent);
    }

    public void DeleteBuildingTip(ushort pos)
    {
        Transform uiRoot = FormManager.Instance().UIRoot.transform.FindChild("BuildingTip");
        if (uiRoot == null)
            return;
        Transform tip = uiRoot.FindChild(pos.ToString());
        if (tip != null)
            UnityEngine.Object.Destroy(tip.gameObject);
    }

    public bool IsSimpleBuilding(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_simpleBuildings.ContainsKey(building))
            return true;
        return false;
    }
    public BuildingState GeneralBuildingState(BuildInfo buildInfo)
    {
        BuildingState bs = null;
        if (_mBuildingStates.ContainsKey(buildInfo.Type))
        {
            _mBuildingStates[buildInfo.Type].Reset();
            bs = _mBuildingStates[buildInfo.Type];
        }
        else if (_simpleBuildings.ContainsKey(buildInfo.Type))
        {
            bs = Activator.CreateInstance(_simpleBuildings[buildInfo.Type])as BuildingState ;
            _mBuildingStates[buildInfo.Type] = bs;
        }

        if (bs == null)
            return null;
        bs.Init();
        bs.BuildingType = buildInfo.Type;
        bs.BuildingPos = buildInfo.Pos;

        return bs;
    }
    public void RemoveBuildingState(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_mBuildingStates.ContainsKey(building))
        {
            _mBuildingStates[building].Reset();
            _mBuildingStates.Remove(building);
        }
    }
    public bool IsSimpleBuildingClick(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_mBuildingStates.ContainsKey(building))
        {
            if(_mBuildingStates[building].NeedOpenForm())
            {
                _mBuildingStates[building].OpenFunctionForm() ;
                return true;
            }
        }
        return false;
    }

}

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
//﻿商店
public class ShopBuildingState : BuildingState
{
    
    public override bool NeedOpenForm()
    {
        return false;
    }

    public override bool NeedShowWarning()
    {
        return false;
    }

    public override bool IsFunctionOpen()
    {
        return true;
    }

    public override string GetBuildingStateSprite()
    {
        return "interface_646";
    }

    public override void Init()
    {
       
    }
    public override void Reset()
    {
        
    }
    public override void OpenForm()
    {
        FormManager.Instance().PushForm("StoreForm", true);
        StoreForm.Instance.ShowStore(STORE_TYPE.ST_NORMAL, true);
    }

    public override Vector3 LocalPos()
    {
        return new Vector3(0, 92, 0);
    }
}

//﻿酒馆
public class LotteryBuildingState : BuildingState
{
    
    public override bool NeedOpenForm()
    {
        return false;
    }

    public override bool NeedShowWarning()
    {
        return SingleObj<LotteryMgr>.Inst.LotteryIsFreeState();
    }

    public override bool IsFunctionOpen()
    {
        return SingleObj<LotteryMgr>.Inst.IsFunctionOpen();
    }

    public override string GetBuildingStateSprite()
    {
        return "interface_642" ;
    }

    public override void Init()
    {
        SingleObj<LotteryMgr>.Inst.OnLotteryFreeStateChange += OnLotteryStateChange;
    }
    public override void Reset()
    {
        SingleObj<LotteryMgr>.Inst.OnLotteryFreeStateChange -= OnLotteryStateChange;
    }
    public override void OpenForm()
    {
        FormManager.Instance().PushForm("LotteryForm", true);
        Assets.Scripts.UI.LotteryForm.Instance.ShowLotteryInfo();
       
    }

    void OnLotteryStateChange()
    {
        if (Notification != null) Notification();
    }

    public override Vector3 LocalPos()
    {
        return new Vector3(0, 153, 0);
    }
}

//﻿邮箱
public class MailBuildingState : BuildingState
{
   
    public override bool NeedOpenForm()
    {
        return true;
    }

    public override bool NeedShowWarning()
    {
        return SingleObj<MailMgr>.Inst.HasNotReadMail;       
    }

    public override bool IsFunctionOpen()
    {
        return true;
    }

    public override string GetBuildingStateSprite()
    {
        return "interface_644";
    }

     public override void Init()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg += OnMailStateChange;
    }
    public override void Reset()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg -= OnMailStateChange;
    }
    public override void OpenForm()
    {
        FormManager.Instance().PushForm("MailForm", true);
    }

    void OnMailStateChange(PkgCS.CSMailTable tb)
    {
        if (Notification != null) Notification();
    }

    public override Vector3 LocalPos()
    {
        return new Vector3(0, 92, 0);
    }
}
