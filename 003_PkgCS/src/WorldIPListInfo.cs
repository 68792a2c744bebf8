/// <summary>
/// One world: its name and its address lists by account type; the first bIDTypeNum entries are used.
/// </summary>
public class WorldIPListInfo
{
    public byte[] szName;
    public byte bIDTypeNum;
    public WorldIDTypeIPListInfo[] astWorldIDTypeIPListInfo;
}
