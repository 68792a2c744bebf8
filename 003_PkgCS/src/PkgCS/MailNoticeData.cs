/*
 * Holds one notice record and converts it between its fields and bytes. pack writes the fields in
 * a fixed order into a TdrWriteBuf, putting a 4-byte length before the URL string. unpack reads
 * them back in the same order and checks that string. load reads the same fields, but first calls
 * disableEndian on the reader and takes the URL as a fixed 256-byte run with no length before it.
 * visualize writes a labelled text dump of the fields. Each byte[] overload checks the array,
 * wraps it in a buffer object and hands off to the matching buffer overload. The field order in
 * pack, unpack and load has to stay the same, or the bytes will be read into the wrong fields.
 */
namespace PkgCS
    {
    using System;
    
    using tsf4g_tdr_csharp;


    /// <summary>
    /// Implements tsf4g_csharp_interface. Every public field below is serialized, and adding,
    /// removing or reordering one changes the wire layout in pack, unpack, load and visualize
    /// together.
    /// </summary>
    public class MailNoticeData : tsf4g_csharp_interface
    {
        /// <summary>
        /// On the wire, each int field takes 32 bits, each UInt64 field 64 bits and each Byte field
        /// 8 bits, using the matching write and read calls in pack and unpack.
        /// </summary>
        public    int     iType;
        public    UInt64     ullId;
        public    int     iPlatId;
        public    Byte     bLanguage;
        public    int     iPriority;
        public    UInt64     ullStartTime;
        public    UInt64     ullEndTime;
        public    int     iPlayTime;
        public    int     iLevelLow;
        public    int     iLevelHigh;
        public    int     iRollInterval;
        public    int     iContentType;
        /// <summary>
        /// Fixed 256-byte storage for a zero-terminated string. pack accepts at most 255 bytes of
        /// text plus the terminator, and unpack rejects a length prefix larger than this array.
        /// </summary>
        public    byte[]     szUrl;
        public    Byte     bRollSpeed;


        /// <summary>
        /// Both versions are 1. Since cutVer of 0 or above CURRVERSION is clamped to CURRVERSION,
        /// every call ends up with cutVer 1, and the BASEVERSION check never returns a mismatch.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Only the URL array needs allocating, and it must be exactly 256 bytes, because pack and
        /// unpack test against that size. The numeric fields keep their default of zero.
        /// </summary>
        public MailNoticeData ()
        {
            szUrl = new byte[256];
        }
        

        /// <summary>
        /// Returns no error and leaves every field as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size bigger than the array (for example, size 300 on
        /// a 256-byte array). buffer and usedSize are only updated when the packing succeeds, so
        /// after a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_NOT_VALIABLE;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes fields in declaration order and returns the first error it meets. Bytes already
        /// written before that error stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version. A cutVer above CURRVERSION is also lowered
            // to CURRVERSION, so a newer version is never rejected here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERISION_UNMATCH;
            }

            iRet = destBuf.writeInt32(iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iLevelLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iLevelHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRollInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The URL length is not known until the string is written, so the code saves the
            // current offset, reserves 4 bytes there, writes the string and its terminator, and
            // then goes back to fill in the reserved slot.
            int nLenSzUrlpos = destBuf.getUsedSize(); 
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int nLenSzUrlpre = destBuf.getUsedSize();

            // Rejects 256 or more bytes of text, because the terminating zero written below would
            // not fit in the 256-byte field that unpack will accept.
            int iUsedLen = TdrTypeUtil.cstrlen(szUrl);
            if(256 <= iUsedLen )
            {
                return TdrError.ErrorType.TDR_ERR_STRING_EXCEED_MAX_ARRAY_SPACE;
            }
            iRet = destBuf.writeCString(szUrl, iUsedLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This zero byte is written before the length is measured, so it counts in the prefix.
            // For "abc", 3 bytes of text plus this byte give a prefix of 4.
            iRet = destBuf.writeUInt8(((byte)(0)));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length is measured from just after the reserved slot, so the 4 prefix bytes are
            // not counted. It is then written at the saved offset with writeUInt32, not at the
            // current end of the buffer.
            int iLenSzUrlRef = (destBuf.getUsedSize()-nLenSzUrlpre);
            iRet = destBuf.writeUInt32(((UInt32)(iLenSzUrlRef)), nLenSzUrlpos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bRollSpeed comes after the variable-length URL, so its offset in the output depends
            // on the URL length.
            iRet = destBuf.writeUInt8(bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Checks the same parameters as pack. Unlike pack, usedSize is set from the reader even
        /// when unpacking fails, so it shows how far reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) 
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_NOT_VALIABLE;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads fields in the same order pack writes them and stops at the first failing read.
        /// Fields read before a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERISION_UNMATCH;
            }

            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLevelLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLevelHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRollInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The 4-byte prefix is checked three ways before the string bytes are read: it must
            // fit in the unread input, it must fit in the 256-byte szUrl, and it must be at least
            // 1 so there is room for a terminator. A prefix of 0 gives TDR_ERR_STRING_TOO_SHORT.
            UInt32 iSzUrlRef = 0;
            iRet = srcBuf.readUInt32(ref iSzUrlRef);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            if(iSzUrlRef  > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LACK_BUF;
            }
            if (iSzUrlRef  > szUrl.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STRING_EXCEED_MAX_ARRAY_SPACE;
            }
            if( 1 > iSzUrlRef)
            {
                return TdrError.ErrorType.TDR_ERR_STRING_TOO_SHORT;
            }
            iRet = srcBuf.readCString(ref szUrl, (int)(iSzUrlRef));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Two rules apply: the last byte read must be zero, and the first zero must be that
            // last byte. For example, "a\0c\0" with prefix 4 passes the first test, but cstrlen
            // gives 1, and 1 + 1 = 2 is not 4, so it is rejected as invalid.
            if (0 != szUrl[iSzUrlRef-1])
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_STRING;
            }else
            {
                int __strLen = TdrTypeUtil.cstrlen(szUrl) +1;
                if(iSzUrlRef != __strLen)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_STRING;
                }
            }

            iRet = srcBuf.readUInt8(ref bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Same parameter checks as unpack. usedSize is always taken from the reader, whether the
        /// load succeeds or fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) 
                || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_NOT_VALIABLE;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called on the reader passed in before anything is read, so it applies
        /// to every read in this method.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same version clamping as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERISION_UNMATCH;
            }

            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLevelLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLevelHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRollInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The URL is read as a fixed 256-byte field, with no length prefix and no terminator
            // check. This layout is not the one pack produces.
            int iUsedLen = 256;
            iRet = srcBuf.readCString(ref szUrl, iUsedLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bRollSpeed is read right after the 256 URL bytes, so in this layout its offset is
            // fixed.
            iRet = srcBuf.readUInt8(ref bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// buffer is assigned from destBuf even when visualize returns an error, so the caller gets
        /// whatever text was written up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref  destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Writes one labelled entry per field, in the same order pack uses, and stops at the first
        /// error. The two Byte fields are printed as two-digit hex, so 10 shows as 0x0a. The URL
        /// goes through printString rather than a format string.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullId]", "{0:d}", ullId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlatId]", "{0:d}", iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLanguage]", "0x{0:x2}", bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriority]", "{0:d}", iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullStartTime]", "{0:d}", ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEndTime]", "{0:d}", ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayTime]", "{0:d}", iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelLow]", "{0:d}", iLevelLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelHigh]", "{0:d}", iLevelHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRollInterval]", "{0:d}", iRollInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iContentType]", "{0:d}", iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl]", szUrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRollSpeed]", "0x{0:x2}", bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array length and size, then hands off to the overload below, which always
        /// reports the operation as unsupported.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_NOT_VALIABLE;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType icheckRet = getSizeInfo(hostBuf, ref sizeInfo);
            return icheckRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_NOT_SUPPORT_OP_FUNC, without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_OP_FUNC;
        }
    };
}
