/*
 * Wraps one ReforcementInfo as a notification message and forwards codec and display calls to it.
 * The byte-array overloads check the array and wrap it in a TdrWriteBuf or TdrReadBuf. The buffer
 * overloads normalize cutVer and then call stReforcementInfo's matching method, so the wire form
 * is exactly that of the nested structure, with no header of its own. getSizeInfo is the one
 * operation not forwarded.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;

    public class ReforcementInfoNtf: tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Created in the constructor and reused across reads; unpack and load fill this existing
        /// object rather than replacing it, so it must not be null when those calls run.
        /// </summary>
        public ReforcementInfo stReforcementInfo;

        public ReforcementInfoNtf ()
        {
            stReforcementInfo = new ReforcementInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            // A refused array returns TDR_ERR_INVALID_BUFFER_PARAMETER before any buffer object
            // exists, so usedSize is untouched.
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, (uint)cutVer);
            // The caller's buffer and usedSize are updated only on success; buffer is handed back
            // as the array that getBeginPtr reports for the write buffer.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or any value above 1 becomes 1, and that normalized value is what the
            // nested structure receives.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The nested pack writes straight into destBuf, so its bytes follow whatever the
            // caller already wrote there.
            iRet = stReforcementInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,
                uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                    || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is reported even on failure, giving how far the buffer advanced before the
            // nested unpack stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stReforcementInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,
                ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0))
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // load differs from unpack only by this call on the caller's read buffer, made before
            // the nested load runs.
            srcBuf.disableEndian();    

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stReforcementInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf buf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints a [stReforcementInfo] header line first; the nested fields follow below it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReforcementInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent passes through unchanged; otherwise the nested structure prints
            // one level deeper, so indent 2 gives its fields indent 3.
            if (0 > indent)
            {
                iRet = stReforcementInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stReforcementInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length and size are checked here; the result comes entirely from the
            // buffer overload below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // No size field exists for this message, so the not-set error is returned and sizeInfo
            // is left as passed.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }
}
