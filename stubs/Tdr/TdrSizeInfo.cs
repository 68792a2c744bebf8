// Stand-in for the TDR runtime (tsf4g_tdr_csharp): the size of the length prefix in front of a string or struct.
namespace tsf4g_tdr_csharp
{
    public class TdrSizeInfo
    {
        public const int TDR_SIZEINFO_SIZE = 4;
        public const int HOSTLONGSIZE = 4;
    }
}
