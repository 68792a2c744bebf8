/*
 * Gives ResTowerInfo version constants, both 1, and a size query that never produces a size. The
 * byte[] overload returns the negated TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ for an empty array or an
 * oversized size, and otherwise forwards a TdrReadBuf. The reader overload always returns the
 * negated TDR_ERR_IS_VARIABLE_NOT_FIXED_SIZE and leaves sizeInfo unchanged.
 */
namespace RESINFO
{
    using System;
    using TdrVisualBuf = global::tsf4g_tdr_csharp.TdrVisualBuf;
    using TdrReadBuf = global::tsf4g_tdr_csharp.TdrReadBuf;
    using TdrWriteBuf = global::tsf4g_tdr_csharp.TdrWriteBuf;
    using TdrError = global::tsf4g_tdr_csharp.TdrError;

    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // There is no null test here, so a null buffer throws NullReferenceException at
            // GetLength instead of returning a code.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ);

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_IS_VARIABLE_NOT_FIXED_SIZE);
        }
    }
}
