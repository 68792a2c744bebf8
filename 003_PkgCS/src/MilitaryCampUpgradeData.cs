/// <summary>
/// The camp whose upgrade is running and when that upgrade ends.
/// </summary>
public class MilitaryCampUpgradeData
{
    public ushort CampId;
    public ulong UpgradeEndTime;
}
