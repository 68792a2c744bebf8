/// <summary>
/// A game server address pair (QQ and WeChat) set by hand rather than taken from a world list.
/// </summary>
public class ServerConfig
{
    public string ConfigName;
    public int FallBackID;
    public string QSURL;
    public int QSPort;
    public string WXSURL;
    public int WXSPort;
}
