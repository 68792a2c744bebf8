/// <summary>
/// One game server address of a world's list.
/// </summary>
public class IPAddrInfo
{
    public byte[] szIP;
    public ushort wPort;
}
