// Stand-in for the TDR runtime (tsf4g_tdr_csharp): the packed size of a uint32 field.
namespace tsf4g_tdr_csharp
{
    public class TdrSize
    {
        public const int TDR_TYPE_SIZE_UINT32 = 4;
    }
}
