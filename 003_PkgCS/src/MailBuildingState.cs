using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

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
