// Stand-in for the WTLogin sign-in plugin: the result of a QZone token exchange.
public class QZoneResponse
{
    public string openid;
    public string token;
    public string paytoken;
    // Seconds the tokens stay valid, as sent.
    public string expire;
}
