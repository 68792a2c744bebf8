/*
 * Adds the byte-array unpack for ResTowerInfo. A null or empty array, or a size beyond its length,
 * returns TDR_ERR_INVALID_BUFFER_PARAMETER. Otherwise the TdrReadBuf overload decodes the data,
 * and usedSize is always taken from that reader.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    }
}
