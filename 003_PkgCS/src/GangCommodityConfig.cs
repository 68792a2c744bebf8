/*
 * UI item copying a gang commodity's id and cost from its config row.
 */
using System.Collections.Generic;

public class GangCommodityConfig : UIItemData
{
    public uint Id;
    public uint Cost;

    public void CopyFrom(RESINFO.ResGangCommodityConfig config)
    {
        Id = config.dwId;
        Cost = config.dwCost;
    }
}
