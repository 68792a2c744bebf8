// Stand-in for the TDR runtime (tsf4g_tdr_csharp): C string helpers for byte-array string fields.
namespace tsf4g_tdr_csharp
{
    public class TdrTypeUtil
    {
        // A C string takes at least its terminating zero byte.
        public const int TDR_CSTR_MIN_LEN = 1;

        // The count of bytes before the first zero (the whole array when there is none).
        public static int cstrlen(byte[] str)
        {
            if (str == null) return 0;
            int i = 0;
            while (i < str.Length && str[i] != 0) i++;
            return i;
        }
    }
}
