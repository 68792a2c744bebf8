using System;
using System.Globalization;
using System.Text;

public static class StringUtility
{
    /// <summary>
    /// Decodes up to the first zero byte, so fixed-size C string buffers read as their text. A null
    /// array gives an empty string.
    /// </summary>
    public static string UTF8BytesToString(this byte[] bytes)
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
    public static byte[] StringToUTF8Bytes(this string str)
    {
        return str == null ? null : Encoding.UTF8.GetBytes(str);
    }

    /// <summary>
    /// Copies the text into a fixed-size C string buffer, cut to leave room for the closing zero;
    /// the rest of the buffer is zeroed.
    /// </summary>
    public static void StringToUTF8Bytes(string str, ref byte[] buffer)
    {
        Array.Clear(buffer, 0, buffer.Length);
        if (str == null)
        {
            return;
        }

        byte[] bytes = Encoding.UTF8.GetBytes(str);
        Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length - 1));
    }

    /// <summary>
    /// Text sent by older clients may be GBK (code page 936) rather than UTF-8: bytes that are not
    /// valid UTF-8 are read as GBK.
    /// </summary>
    public static string AutoCJK936_UTF8BytesToString(byte[] bytes)
    {
        if (bytes == null)
        {
            return string.Empty;
        }

        int len = Array.IndexOf(bytes, (byte)0);
        len = len < 0 ? bytes.Length : len;
        try
        {
            return new UTF8Encoding(false, true).GetString(bytes, 0, len);
        }
        catch (DecoderFallbackException)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(936).GetString(bytes, 0, len);
        }
    }

    /// <summary>
    /// True when the two C strings read the same up to their first zero byte.
    /// </summary>
    public static bool strcmp(ref byte[] a, ref byte[] b)
    {
        return UTF8BytesToString(a) == UTF8BytesToString(b);
    }

    /// <summary>
    /// Length as a name limit counts it: one for an ASCII character, two for any other (a CJK
    /// character takes two).
    /// </summary>
    public static int GetStringByteLength(string str)
    {
        int len = 0;
        foreach (char c in str)
        {
            len += c < 0x80 ? 1 : 2;
        }

        return len;
    }

    /// <summary>
    /// At most maxLength characters; longer text is cut and ends in "...".
    /// </summary>
    public static string ShortString(string str, int maxLength)
    {
        if (str == null || str.Length <= maxLength)
        {
            return str;
        }

        return str.Substring(0, maxLength) + "...";
    }

    /// <summary>
    /// A count with thousands separators, e.g. 1234567 gives "1,234,567".
    /// </summary>
    public static string GetCoinString(uint value)
    {
        return value.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A duration as hours:minutes:seconds, hours not wrapping at a day, e.g. 90061 gives
    /// "25:01:01". Negative durations show as "00:00:00".
    /// </summary>
    public static string GetTimeString(int seconds)
    {
        seconds = Math.Max(seconds, 0);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>
    /// Like GetTimeString, but whole days go in front, e.g. 90061 gives "1天01:01:01".
    /// </summary>
    public static string GetFormatTimeString(int seconds)
    {
        seconds = Math.Max(seconds, 0);
        int days = seconds / 86400;
        string time = GetTimeString(seconds % 86400);
        return days > 0 ? days + "天" + time : time;
    }

    /// <summary>
    /// Reads a table date such as "2016-05-01 10:00:00"; text that is not a date leaves time as it was.
    /// </summary>
    public static void ParseDateTime(string str, ref DateTime time)
    {
        DateTime parsed;
        if (DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
        {
            time = parsed;
        }
    }
}
