using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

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
