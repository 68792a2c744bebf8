/// <summary>
/// The addresses of one account type (bIDType, see PLAYERIDTYPE) of a world, one array a network
/// type; the first bNetworkTypeNum entries are used.
/// </summary>
public class WorldIDTypeIPListInfo
{
    public byte bIDType;
    public byte bNetworkTypeNum;
    public IPAddrArray[] astNetworkIPArray;
}
