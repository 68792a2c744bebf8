
/// <summary>
/// Entry for one unit in a monster row's grid: config, army level and counts.
/// </summary>
public class SlgMonsterTowerInfo : UIItemData
{
    public SlgMonsterConfig MonsterConfig;

    public byte ArmyLevel;

    public uint ArmyAmount;

    public uint ArmyLoss;

    public uint KillArmyNum;
}
