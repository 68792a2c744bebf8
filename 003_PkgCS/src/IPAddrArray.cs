/// <summary>
/// The addresses of one network type; the first bNum entries are used.
/// </summary>
public class IPAddrArray
{
    public byte bNum;
    public IPAddrInfo[] astAddrInfo;
}
