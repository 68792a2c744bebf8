/*
 * Wraps an activity for the item grids and carries a callback that ActivelyType_Grid.Refresh
 * invokes and CampaignTableSlot sets.
 */
using Assets.Scripts.Info.Activity;
using System;
using UnityEngine;

public class UIActivityData : UIItemData
{
    private Assets.Scripts.Info.Activity.IActivity _activity;

    public Assets.Scripts.Info.Activity.IActivity activity
    {
        get
        {
            return _activity;
        }
    }

    public Action OnActivityStateChange;

    public UIActivityData(Assets.Scripts.Info.Activity.IActivity data)
    {
        _activity = data;
    }
}
