using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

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
