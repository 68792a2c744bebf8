/// <summary>
/// Plain data holder describing one server entry, where charProvider defaults to false.
/// </summary>
public class ServerInfo
{
    public int id;
    public EServerState state;
    public string name;
    public string url;
    public bool prior;
    public int serverid;
    public bool charProvider = false;
}
