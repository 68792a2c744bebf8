/*
 * Player row data; VipLevel defaults to 0, which SlgFightSlot shows as no VIP badge.
 */
using System.Collections.Generic;

public class SlgPlayerFightInfo : UIItemData
{
    public byte Level;

    public string GangShortName;

    public string Name;

    public uint ArmyAmount;

    public uint ArmyLoss;

    public ushort EquipGoneCnt;

    public ushort EquipInjureCnt;

    public byte VipLevel = 0;

    public List<SlgTowerFightInfo> TowerDetails;
}
