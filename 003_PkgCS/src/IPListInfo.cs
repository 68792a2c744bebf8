/// <summary>
/// The world list sent to the client; the first bWorldNum worlds are used.
/// </summary>
public class IPListInfo
{
    public uint dwVersion;
    public byte bWorldNum;
    public WorldIPListInfo[] astWorldIPListInfo;
}
