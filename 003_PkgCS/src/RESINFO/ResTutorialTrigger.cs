/*
 * Holds one trigger row of nine 32-bit numbers and two text fields in 256-byte arrays, and
 * converts it to and from TDR buffers. pack and unpack store each string as a 32-bit count that
 * includes the terminator, then the text, then a zero byte. unpack checks that count against the
 * bytes left, the array size and the zero position. load reads the same numbers but takes each
 * string as a fixed 256-byte block with no prefix or checks, after calling disableEndian.
 * visualize prints every field, and getSizeInfo only ever returns an error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Tutorial trigger row (TutorialTriggerConfig.bin).
    /// </summary>
    public class ResTutorialTrigger : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both constants are 1, so any cutVer is accepted: 0 and values above 1 are turned into 1
        /// before the lower-bound test.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// pack, unpack and load must all list the fields in this order. dwDelay and dwActive sit
        /// between the two strings in every one of them.
        /// </summary>
        public uint dwId;
        public uint dwGroupId;
        public uint dwFlagId;
        public uint dwTriggerType;
        /// <summary>
        /// iTriggerValue and iCondition are the only signed fields, so they use writeInt32 and
        /// readInt32 where the others use the UInt32 calls.
        /// </summary>
        public int iTriggerValue;
        public int iCondition;
        public uint dwTutorialId;
        /// <summary>
        /// pack rejects text of 256 or more bytes before the first zero, so at most 255 characters
        /// go out. unpack accepts a count of up to 256, which is 255 characters plus the zero. load
        /// always fills exactly 256 bytes. unpack's limit comes from this array's length, while
        /// pack and load use the literal 256.
        /// </summary>
        public byte[] szCommand = new byte[256];
        public uint dwDelay;
        public uint dwActive;
        /// <summary>
        /// Follows the same length rules as szCommand.
        /// </summary>
        public byte[] szDescription = new byte[256];

        public ResTutorialTrigger()
        {
        }

        /// <summary>
        /// Leaves every field, including the two arrays, as the initialisers set them, and always
        /// returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Bad arguments are rejected before any write. buffer and usedSize change only when pack
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// The packed size varies with the strings. Example: command "hello" and an empty
        /// description give 28 bytes of numbers + (4+5+1) + 8 + (4+0+1), which is 51 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = destBuf.writeUInt32(dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwGroupId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwFlagId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwTriggerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iTriggerValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iCondition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwTutorialId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szCommand = TdrTypeUtil.cstrlen(szCommand);
            // A length of 256 or more fails here before any byte of this string is written, but
            // the seven numbers before it are already in destBuf.
            if (len_szCommand >= 256) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            // For "hello", cstrlen gives 5, so 6 is written as the count.
            iRet = destBuf.writeUInt32((uint)(len_szCommand + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Only the len text bytes are written here. The terminator comes from the
            // writeUInt8(0) that follows, so the count and the bytes on the wire agree.
            iRet = destBuf.writeCString(szCommand, len_szCommand);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwActive);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szDescription = TdrTypeUtil.cstrlen(szDescription);
            // When this fails, the numbers, szCommand, dwDelay and dwActive have already been
            // written to destBuf.
            if (len_szDescription >= 256) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szDescription + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szDescription, len_szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// Has the same checks as pack, but usedSize is set even when unpack fails.
        /// </summary>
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

        /// <summary>
        /// Mirrors pack step for step. Any failure leaves the fields read so far updated and the
        /// rest unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwGroupId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwFlagId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwTriggerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iTriggerValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iCondition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwTutorialId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            uint len_szCommand = 0;
            // The count includes the terminator, so "hello" arrives as 6.
            iRet = srcBuf.readUInt32(ref len_szCommand);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The order of the tests decides the reported error. A count of 300 with 100 bytes
            // left gives TDR_ERR_SHORT_BUF_FOR_READ; with 400 bytes left it passes this test and
            // gives TDR_ERR_STR_LEN_TOO_BIG, since 300 exceeds 256.
            if ((int)len_szCommand > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szCommand > szCommand.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            // A count of 0 is refused. A count of 1 is valid and means an empty string holding
            // only the terminator.
            if (1 > len_szCommand) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szCommand, (int)len_szCommand);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The last counted byte must be zero, and no zero may appear earlier. Example: count 6
            // with "hello" and a zero passes. "he", zero, "lo", zero gives cstrlen 2, so 3 is not
            // 6 and the call fails. Six letters with no zero fail the first test.
            if (0 != szCommand[len_szCommand - 1] || len_szCommand != TdrTypeUtil.cstrlen(szCommand) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            iRet = srcBuf.readUInt32(ref dwDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwActive);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            uint len_szDescription = 0;
            iRet = srcBuf.readUInt32(ref len_szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The description gets the same three checks in the same order, so the same example
            // counts produce the same errors.
            if ((int)len_szDescription > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szDescription > szDescription.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szDescription) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szDescription, (int)len_szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (0 != szDescription[len_szDescription - 1] || len_szDescription != TdrTypeUtil.cstrlen(szDescription) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            // Bytes after the description are not checked. The caller can compare usedSize with
            // size to detect extra data.
            return iRet;
        }

        /// <summary>
        /// Has the same argument checks and usedSize handling as the byte[] unpack.
        /// </summary>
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

        /// <summary>
        /// Has no count prefix, so data from pack cannot be read with load. Where load expects the
        /// 256-byte block, pack wrote a 4-byte count. A load row spans 28 + 256 + 8 + 256 = 548
        /// bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Table files keep the stored byte order.
            srcBuf.disableEndian();
            // disableEndian is called before the version check, so it has already been applied
            // even on an early return.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt32(ref dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwGroupId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwFlagId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwTriggerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iTriggerValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iCondition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwTutorialId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szCommand, 256);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwActive);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szDescription, 256);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// buffer gets the text built so far even when a field fails to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Numbers go through printVariable with "{0:d}" and the two byte arrays through
        /// printString. The field order matches pack.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGroupId]", "{0:d}", dwGroupId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlagId]", "{0:d}", dwFlagId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTriggerType]", "{0:d}", dwTriggerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTriggerValue]", "{0:d}", iTriggerValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCondition]", "{0:d}", iCondition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTutorialId]", "{0:d}", dwTutorialId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCommand]", szCommand);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDelay]", "{0:d}", dwDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActive]", "{0:d}", dwActive);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// There is no null test here. A null buffer throws NullReferenceException at GetLength
        /// instead of returning an error code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Whenever the checks above pass, the result is the fixed code from the reader
            // overload.
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The row carries no size prefix.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // srcBuf is not read and sizeInfo keeps the caller's value, because each row's length
            // depends on its two strings.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
