/// <summary>
/// Holds one equipped item's slot, tower, equip id, source, level, experience and wear.
/// </summary>
public class EquipData
{
    public ushort ePos = 0;
    public ulong eTowerId = 0;
    public uint eEquipId = 0;
    public ItemInfoFrom eInfoFrom = ItemInfoFrom.IIF_Unkonw;
    public uint eLevel = 0;
    public uint eExp = 0;
    public float eWear = 0;
}
