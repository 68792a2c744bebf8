/*
 * Moves one lottery configuration row between an object and binary buffers, and prints it as text.
 * The row holds three numbers and two zero-terminated byte strings. pack and unpack use a
 * length-prefixed form for the strings, while load reads them from fixed 128-byte and 256-byte
 * fields with no prefix. The byte[] entry points validate the array and delegate to the buffer
 * overloads, and every method stops at the first error code. The version rule matches the other
 * records: a cutVer of 0, or one above CURRVERSION, becomes CURRVERSION.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Lottery row: price, free draws, the instruction text and the '|'-separated hero ids it can give.
    /// </summary>
    public class LotteryConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwID;
        public uint dwPrice;
        public ushort wFreeTimes;
        /// <summary>
        /// The text ends at the first zero byte, so at most 127 characters fit alongside the
        /// terminator.
        /// </summary>
        public byte[] szInstruction = new byte[128];
        /// <summary>
        /// Same layout as szInstruction, with room for 255 characters plus the terminator.
        /// </summary>
        public byte[] szHeros = new byte[256];

        public LotteryConfig()
        {
        }

        /// <summary>
        /// This only reports success; both string arrays already exist from their initializers.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // These are the same checks as in the other records, but failures here report
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize change only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            // After the clamp, cutVer is at least 1, so with BASEVERSION at 1 this never returns.
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = destBuf.writeUInt32(dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wFreeTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szInstruction = TdrTypeUtil.cstrlen(szInstruction);
            // A length of 128 or more would leave no room for the terminator in the 128-byte
            // field, so it is refused before any of the string is written.
            if (len_szInstruction >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            // For "abc", cstrlen gives 3, so this writes 4, then the three text bytes, then the
            // zero: 8 bytes for the string in all.
            iRet = destBuf.writeUInt32((uint)(len_szInstruction + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szInstruction, len_szInstruction);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szHeros = TdrTypeUtil.cstrlen(szHeros);
            // The same rule applies to the 256-byte hero list, whose text may be at most 255 bytes
            // long.
            if (len_szHeros >= 256) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szHeros + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szHeros, len_szHeros);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even on failure, which shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt32(ref dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wFreeTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Each string arrives as a 32-bit length that counts the terminator, followed by that
            // many bytes.
            uint len_szInstruction = 0;
            iRet = srcBuf.readUInt32(ref len_szInstruction);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The length is checked against the bytes left, then against the array size, and must
            // be at least 1 so that index len-1 below exists.
            if ((int)len_szInstruction > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szInstruction > szInstruction.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szInstruction) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szInstruction, (int)len_szInstruction);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The last byte read must be zero and must be the first zero. For a length of 4
            // holding "ab" and two zeros, cstrlen is 2, and 2+1 is not 4, so the row is refused.
            if (0 != szInstruction[len_szInstruction - 1] || len_szInstruction != TdrTypeUtil.cstrlen(szInstruction) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            uint len_szHeros = 0;
            iRet = srcBuf.readUInt32(ref len_szHeros);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if ((int)len_szHeros > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szHeros > szHeros.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szHeros) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szHeros, (int)len_szHeros);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The hero list goes through the same checks, so unpack reports success only when both
            // strings pass.
            if (0 != szHeros[len_szHeros - 1] || len_szHeros != TdrTypeUtil.cstrlen(szHeros) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Table files keep the stored byte order.
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt32(ref dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wFreeTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szInstruction, 128);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szHeros, 256);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The string is taken from the buffer whatever the result, so a failed call can still
            // return the lines printed before the error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The numbers print in decimal, and the two strings print through printString.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPrice]", "{0:d}", dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFreeTimes]", "{0:d}", wFreeTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szInstruction]", szInstruction);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeros]", szHeros);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer is built only to be passed on; the overload below never reads it.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The row carries no size prefix.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // The result does not depend on the data: it is always this error code.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
