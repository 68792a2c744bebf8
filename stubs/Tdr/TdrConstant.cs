// Stand-in for the TDR runtime (tsf4g_tdr_csharp): sizes of the length prefix and of a C string's terminator.
namespace tsf4g_tdr_csharp
{
    public class TdrConstant
    {
        public const int TDR_SIZEINFO_SIZE = 4;
        public const int TDR_TYPE_NULLINDICATOR_LEN = 1;
    }
}
