/// <summary>
/// One camp of the playground as a row of the camp list: its level, the end of a running upgrade
/// (0 when none) and its config.
/// </summary>
public class MilitaryCampData : UIItemData
{
    public ushort CampId;
    public ushort CampLevel;
    public ulong UpgradeEndTime;
    public bool ShowFinger;
    public RESINFO.MilitaryCampConfig config;
}
