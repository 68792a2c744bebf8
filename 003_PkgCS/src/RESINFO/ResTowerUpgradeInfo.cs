/*
 * Holds one record made of a 16-bit wLevel and five 32-bit values, dwExp1 to dwExp5, and converts
 * it between those fields and a byte buffer in one fixed order. pack writes the fields through a
 * TdrWriteBuf, while unpack and load read them back through a TdrReadBuf; load also calls
 * disableEndian on the buffer before reading. visualize prints each field as a bracketed name
 * followed by its decimal value. Each byte-array overload checks the array, wraps it in a buffer
 * object, delegates to the buffer overload and reports the used size. Failures come back as
 * negated TdrError codes.
 */
namespace RESINFO
{
    using System;
    using TdrVisualBuf = global::tsf4g_tdr_csharp.TdrVisualBuf;
    using TdrReadBuf = global::tsf4g_tdr_csharp.TdrReadBuf;
    using TdrWriteBuf = global::tsf4g_tdr_csharp.TdrWriteBuf;
    using TdrError = global::tsf4g_tdr_csharp.TdrError;

    /// <summary>
    /// The write order in pack must match the read order in unpack and load: wLevel, then dwExp1
    /// through dwExp5. Changing the order in only one of them makes stored bytes land in the wrong
    /// fields.
    /// </summary>
    public class ResTowerUpgradeInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every call that passes the version check uses
        /// version 1 and handles all six fields.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public UInt16 wLevel;
        public UInt32 dwExp1;
        public UInt32 dwExp2;
        public UInt32 dwExp3;
        public UInt32 dwExp4;
        public UInt32 dwExp5;

        public ResTowerUpgradeInfo()
        {
        }

        /// <summary>
        /// Sets no fields and always returns TDR_NO_ERROR, so the fields keep their zero defaults
        /// until unpack or load fills them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array before any
            // buffer is built. Any of these returns the negated TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ
            // code.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ);

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only when every write succeeded. After a
                // failure, the caller's usedSize keeps whatever value it had before the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. For example, 0
            // becomes 1 and 5 becomes 1, while 1 stays 1. With both constants at 1, the
            // BASEVERSION check below cannot fail for any input.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION);
            }

            // Each write returns at the first error. Fields already written stay in the buffer,
            // and the remaining fields are skipped.
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = destBuf.writeUInt32(dwExp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = destBuf.writeUInt32(dwExp2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = destBuf.writeUInt32(dwExp3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = destBuf.writeUInt32(dwExp4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = destBuf.writeUInt32(dwExp5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ);

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed, so it then counts only the bytes
            // consumed before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION);
            }

            // Fields are overwritten one at a time. If a read fails, the earlier fields already
            // hold new values while the later ones keep their old values.
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ);

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
			// This call is the only difference from unpack. It changes the caller's buffer object,
			// which is passed by ref, before the version check runs. The later reads then use
			// whatever byte order disableEndian leaves in effect.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION);
            }

            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            iRet = srcBuf.readUInt32(ref dwExp5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is used on each call. The output string is replaced with its
            // contents even when printing stopped early on an error, so it may hold only some of
            // the fields.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with the same indent and separator, using the format "{0:d}"
            // to show it as a decimal integer. Printing stops at the first failure.
            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp1]", "{0:d}", dwExp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp2]", "{0:d}", dwExp2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp3]", "{0:d}", dwExp3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp4]", "{0:d}", dwExp4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp5]", "{0:d}", dwExp5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Performs the same empty-array and size check as the other byte-array overloads, then
            // passes a read buffer over the array to the overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_READ);

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns the negated TDR_ERR_IS_VARIABLE_NOT_FIXED_SIZE code without reading
            // from srcBuf, so sizeInfo is never changed.
            return (TdrError.ErrorType)(-(int)TdrError.ErrorType.TDR_ERR_IS_VARIABLE_NOT_FIXED_SIZE);
        }
    }
}
