/*
 * Holds two signed 32-bit values and converts them to and from TDR byte buffers and a text dump.
 * Each byte-array method checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates
 * to its buffer overload. That overload normalizes cutVer and then writes or reads iAttackPoint
 * before iAttackDistance. load is unpack preceded by a disableEndian call on the read buffer.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResSavePower : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// iAttackPoint always comes first and iAttackDistance second in every write, read and
        /// printout.
        /// </summary>
        public int         iAttackPoint;
        public int         iAttackDistance;

        public ResSavePower()
        {
        }

        /// <summary>
        /// Does nothing and always returns TDR_NO_ERROR; both fields stay 0 until set or read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past the array's end, is reported as
            // TDR_ERR_LOB_INVALID_BUFFER. A size that is only too small is left to the writes,
            // whose error is returned.
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize replaced.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                // The extra braces only scope this check. A normalized cutVer is always 1 and
                // BASEVERSION is 1, so TDR_ERR_USED_FOR_VERSION_COMPARE is not returned.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            // The write order must match unpack and load, because the readers take the values back
            // by position alone.
            iRet = destBuf.writeInt32(iAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iAttackDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, unlike pack.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            // Values go straight into the fields, so if the second read fails, iAttackPoint
            // already holds the new value.
            iRet = srcBuf.readInt32(ref iAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAttackDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call runs before the version check, so a version error still leaves
            // disableEndian applied to srcBuf.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            iRet = srcBuf.readInt32(ref iAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAttackDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is used each time. Its text is returned even after a print
            // failure, so it may be partial.
            TdrVisualBuf dBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref dBuf, indent, separator);
            buffer = dBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // {0:d} keeps the sign, so an iAttackPoint of -5 prints as -5.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackPoint]", "{0:d}", iAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackDistance]", "{0:d}", iAttackDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This wrapper also rejects a null array. Any buffer that passes still ends with the
            // fixed code from the overload below.
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_INVALID_PARAMETER without touching srcBuf or sizeInfo.
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

    }
}
