/*
 * Row data for SlgMonsterFightSlot, whose TowerDetails feeds that row's expandable grid.
 */
using System.Collections.Generic;

public class SlgMonsterFightInfo : UIItemData
{
    public ushort MonsterId;

    public byte Level;

    public string Name;

    public uint ArmyAmount;

    public uint ArmyLoss;

    public List<SlgMonsterTowerInfo> TowerDetails;
}
