/// <summary>
/// Holds one player's fight report, filled by CofyFrom, which converts the source's name byte
/// fields to strings and copies position, army size and equipment counts.
/// </summary>
public class PlayerFightReport
{
    public string GangShortName;
    public string Name;
    public PkgCS.PosData MapPos;
    public uint ArmyAmount;
    public ushort EquipInjureCnt;
    public ushort EquipDestroyCnt;
    public byte VipLevel;
    public bool IsAtkTeam;

    public void CofyFrom(PkgCS.PLAYER_LOSS_AND_ATTR data)
    {
        GangShortName   = StringUtility.UTF8BytesToString(data.szGangName);
        Name            = StringUtility.UTF8BytesToString(data.szName);
        MapPos          = data.stPos;
        ArmyAmount      = data.dwArmyAmount;
        EquipInjureCnt  = data.wEquipDurationLose;
        EquipDestroyCnt = data.wDestroyEquipCnt;
        // VipLevel is set to zero rather than read from data; IsAtkTeam is not assigned and keeps
        // its prior value.
        VipLevel        = 0;
    }
}
