using System;
using System.Text;

public static class StringUtility
{
    /// <summary>
    /// Decodes up to the first zero byte, so fixed-size C string buffers read as their text. A null
    /// array gives an empty string.
    /// </summary>
    public static string UTF8BytesToString(byte[] bytes)
    {
        if (bytes == null)
        {
            return string.Empty;
        }

        int len = Array.IndexOf(bytes, (byte)0);
        return Encoding.UTF8.GetString(bytes, 0, len < 0 ? bytes.Length : len);
    }

    /// <summary>
    /// A null string gives null, which callers read as "no data".
    /// </summary>
    public static byte[] StringToUTF8Bytes(string str)
    {
        return str == null ? null : Encoding.UTF8.GetBytes(str);
    }
}
