using System.IO;

/// <summary>
/// Client facts sent at login. AppMd5 is the MD5 (lower-case hex) of the game's own assembly file,
/// computed once; it is empty when the file cannot be read.
/// </summary>
public static class ssUtil
{
    private static string s_appMd5;

    public static string AppMd5
    {
        get
        {
            if (null == s_appMd5)
            {
                string path = typeof(ssUtil).Assembly.Location;
                s_appMd5 = File.Exists(path) ? Util.md5file(path) : string.Empty;
            }

            return s_appMd5;
        }
    }
}
