/*
 * Reports size information for ResBatchMonsterInfo: the byte-array overload checks its arguments,
 * wraps the first size bytes in a TdrReadBuf and hands off to the reader overload.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResBatchMonsterInfo : tsf4g_csharp_interface
    {
        //获取基本版本
        public static readonly uint BASEVERSION = 1;

        //获取当前的版本
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            //参数检查
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                // An empty buffer or a size past its end returns this error and leaves sizeInfo
                // unchanged.
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Nothing is read from srcBuf, so sizeInfo is always zero.
            sizeInfo = 0;
            return TdrError.ErrorType.TDR_ERR_SUCCESS;
        }
    }
}
