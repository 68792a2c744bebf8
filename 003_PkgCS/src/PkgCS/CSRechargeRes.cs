/*
 * Carries one signed result code, iRet, through the same pack, unpack, load, visualize and
 * getSizeInfo flow as the other messages: byte-array overloads wrap the caller's array in a
 * TdrWriteBuf or TdrReadBuf and delegate to buffer overloads that clamp the cut version and move
 * the field. Its error codes differ from theirs: a bad array gives TDR_ERR_GIVEN_BUFFER_INVALID, a
 * low cut version gives TDR_ERR_USER_CUTVERSION_TOO_SMALL, and getSizeInfo gives
 * TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API. load differs from unpack only by calling disableEndian
 * on the read buffer first.
 */
using System.Text;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// 充值商品使用结果
    /// </summary>
    public class CSRechargeRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// With both bounds at 1, every clamped cutVer is 1 and passes the base check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// 0：成功 1：失败
        /// </summary>
        public int iRet;

        public TdrError.ErrorType construct()
        {
            // The error-code locals in these methods are also named iRet and hide the field, which
            // is why the field is reached as this.iRet.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array or a size beyond its length; a size of 0 on a
            // non-empty array is let through.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only on success; a failed pack leaves both
            // as they were.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A zero or too-high cutVer is treated as current: 0 and 5 both become 1.
            if (cutVer == 0 || cutVer > CSRechargeRes.CURRVERSION)
            {
                cutVer = CSRechargeRes.CURRVERSION;
            }

            if (cutVer < CSRechargeRes.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // this.iRet names the field; a bare iRet here would be the local error code.
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;

        }
        /// <summary>
        /// Wraps the array in a read buffer and decodes into this instance.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set from the read buffer even when the decode failed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CSRechargeRes.CURRVERSION)
            {
                cutVer = CSRechargeRes.CURRVERSION;
            }

            if (cutVer < CSRechargeRes.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // Writes straight into the field, so the instance is updated in place by a successful
            // read.
            iRet = srcBuf.readInt32(ref this.iRet);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version checks, so the buffer is changed even when load then
            // returns the cutVer error.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CSRechargeRes.CURRVERSION)
            {
                cutVer = CSRechargeRes.CURRVERSION;
            }

            if (cutVer < CSRechargeRes.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iRet);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the field under the label [iRet] with format {0:d}, returning the print's
            // code on failure.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size larger than it before building the read buffer.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this code for every input, so no size information can be obtained for this
            // type.
            return TdrError.ErrorType.TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API;
        }
    }
}
