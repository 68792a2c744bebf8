/*
 * Grid item data that wraps one AwardItem for ResouceIconLabel to display.
 */
using RESINFO;
using UnityEngine;

public class RewardItemData : UIItemData
{
    public AwardItem item;

    public RewardItemData(AwardItem data)
    {
        item = data;
    }
}
