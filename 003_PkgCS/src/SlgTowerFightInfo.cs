/// <summary>
/// One hero's troop result in a player row: card, army level, counts and equipment losses.
/// </summary>
public class SlgTowerFightInfo : UIItemData
{
    public TowerCard Card;

    public byte ArmyLevel;

    public uint ArmyAmount;

    public uint ArmyLoss;

    public uint KillArmyNum;

    public ushort EquipInjureCnt;

    public ushort EquipGoneCnt;
}
