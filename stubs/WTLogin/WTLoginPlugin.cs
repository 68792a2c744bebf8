// Stand-in for the WTLogin sign-in plugin: password sign-in has no service here; QZone token exchange goes to a setting.
using System;

// Password sign-in always fails. The QZone token exchange URL points at the server that the WTLOGIN_QZONE_URL setting
// names (default http://127.0.0.1:8090/qzone).
public static class WTLoginPlugin
{
    public enum WTLoginErrCode { Success = 0, ServiceUnavailable = 1 }

    // Fills skey (the session key) on success; returns a WTLoginErrCode.
    public static int login_with_password(uint uin, string password, byte[] skey) => (int)WTLoginErrCode.ServiceUnavailable;

    public static string GetQZoneServer(int appId, uint uin, string skey)
    {
        string server = Environment.GetEnvironmentVariable("WTLOGIN_QZONE_URL");
        if (string.IsNullOrEmpty(server)) server = "http://127.0.0.1:8090/qzone";
        return string.Format("{0}?appid={1}&uin={2}&skey={3}", server, appId, uin, Uri.EscapeDataString(skey ?? ""));
    }

    // Reads a reply of the form "openid=..&token=..&paytoken=..&expire=.."; missing keys stay unset.
    public static void ParseQZoneResponse(ref QZoneResponse response, string text)
    {
        foreach (string pair in (text ?? "").Trim().Split('&'))
        {
            int eq = pair.IndexOf('=');
            if (eq <= 0) continue;
            string value = Uri.UnescapeDataString(pair.Substring(eq + 1));
            switch (pair.Substring(0, eq))
            {
                case "openid": response.openid = value; break;
                case "token": response.token = value; break;
                case "paytoken": response.paytoken = value; break;
                case "expire": response.expire = value; break;
            }
        }
    }
}
