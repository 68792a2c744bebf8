/*
 * Reports a size for serialized skill data: the byte-array overload checks its input, wraps it in
 * a TdrReadBuf and returns whatever the reader overload returns.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResSkillData : tsf4g_csharp_interface
    {
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size past its end (size 8 on a 4-byte array), fails before any
            // reader is built.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_HEAD;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
        }

        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
    }
}
