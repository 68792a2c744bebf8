/*
 * Holds one record with a 16-bit index and two NUL-terminated byte strings for a signup begin time
 * and end time, and converts it to and from byte buffers. There are two read paths. load reads
 * each string with a fixed count of 0x20 and no length field. unpack expects the layout that pack
 * writes, with a 4-byte length before each string. Each byte[] overload checks the buffer, wraps
 * it in a TdrReadBuf or TdrWriteBuf, and delegates to the buffer overload, which handles the
 * fields in the order wIndex, begin time, end time. The visualize pair renders the same three
 * fields as labelled text.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class RTPVPActivityTimeConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are set to 1 in the static constructor. Every read and write path
        /// uses them to clamp and check the caller's cutVer.
        /// </summary>
        public static readonly uint BASEVERSION;
        public static readonly uint CURRVERSION;
        /// <summary>
        /// Holds a C string in a 0x20-byte array. pack accepts at most 31 bytes before the first
        /// zero byte, so the string plus its terminator fits the array that unpack reads back into.
        /// </summary>
        public byte[] szSignupBeginTime;
        public byte[] szSignupEndTime;
        /// <summary>
        /// Always the first field in every serialized layout and in the visualize output.
        /// </summary>
        public ushort wIndex;

        static RTPVPActivityTimeConfig()
        {
            BASEVERSION = 1;
            CURRVERSION = 1;
        }

        public RTPVPActivityTimeConfig()
        {
            // Both arrays have a fixed size of 0x20. unpack rejects longer strings by comparing
            // against these lengths, so resizing them changes what input is accepted.
            this.szSignupBeginTime = new byte[0x20];
            this.szSignupEndTime = new byte[0x20];
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer, then delegates. The result is
        /// never a size, because the overload below returns a fixed error code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Reads from the first size bytes of buffer. usedSize reports how far the reader got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errcode = this.load(ref destBuf, cutVer);
            // usedSize is assigned even when errcode is a failure, so it shows the bytes consumed
            // before the failing field.
            usedSize = destBuf.getUsedSize();
            return errcode;
        }

        /// <summary>
        /// Reads the fields in the same order that pack writes them, but with no length fields.
        /// Each string gets a constant count of 0x20 instead of a length from the stream.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // Only the load path calls disableEndian on the reader. unpack reads with the buffer
            // in whatever mode it already has.
            srcBuf.disableEndian();
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. With both
            // constants at 1, a cutVer of 0 or 7 becomes 1 and passes the BASEVERSION check.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The count is the array length 0x20, not a length taken from the data.
            int count = 0x20;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szSignupBeginTime, count);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num2 = 0x20;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szSignupEndTime, num2);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Mirrors the byte[] load wrapper, including setting usedSize after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errcode = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errcode;
        }

        /// <summary>
        /// Expects this layout: wIndex as a uint16, then for each string a uint32 length that
        /// counts the terminator, followed by that many bytes. It returns the first error and
        /// leaves the later fields as they were.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            uint beginTimeLen = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref beginTimeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The length is checked in three ways before any string bytes are read. It must not
            // exceed the bytes left in the reader, it must not exceed the 0x20-byte array, and it
            // must be at least 1 so there is room for the terminator.
            if (((int) beginTimeLen) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) beginTimeLen) > this.szSignupBeginTime.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (beginTimeLen < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szSignupBeginTime, (int) beginTimeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Requires the last byte covered by the length to be the NUL. This index stays in
            // range because the length is between 1 and 0x20.
            if (this.szSignupBeginTime[((int) beginTimeLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects a zero byte that appears before the end. For "ABC" the length must be 4:
            // cstrlen gives 3, plus 1 is 4, which matches. A stream with length 6 holding
            // "AB\0CD\0" gives 2 + 1 = 3 and fails.
            int beginTimeRealLen = TdrTypeUtil.cstrlen(this.szSignupBeginTime) + 1;
            if (beginTimeLen != beginTimeRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The end time uses the same length-prefixed format and the same checks as the begin
            // time.
            uint endTimeLen = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref endTimeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (((int) endTimeLen) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) endTimeLen) > this.szSignupEndTime.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (endTimeLen < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szSignupEndTime, (int) endTimeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (this.szSignupEndTime[((int) endTimeLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int endTimeRealLen = TdrTypeUtil.cstrlen(this.szSignupEndTime) + 1;
            if (endTimeLen != endTimeRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// On failure, buffer and usedSize are not assigned, so the caller's values stay as they
        /// were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType tDR_NO_ERROR = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Only on success is buffer replaced with the writer's begin pointer and usedSize set
            // to the bytes written.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Writes the layout that unpack reads. Each string's uint32 length is back-patched after
        /// the string is written, because the length is only known once the bytes are out.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // usedSize holds the offset of the 4-byte length slot reserved next. num2 marks where
            // the string bytes begin.
            int usedSize = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num2 = destBuf.getUsedSize();
            // Returns the bytes before the first zero. Refusing 0x20 or more keeps the string plus
            // its terminator within 0x20 bytes, which is the limit unpack enforces.
            int maxCount = TdrTypeUtil.cstrlen(this.szSignupBeginTime);
            if (maxCount >= 0x20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szSignupBeginTime, maxCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The terminator is written separately because writeCString is given only the counted
            // bytes.
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The length is the number of bytes written since num2. For "ABC" that is 3 + 1 = 4,
            // and the value is stored at the reserved offset rather than at the current position.
            int num4 = destBuf.getUsedSize() - num2;
            tDR_NO_ERROR = destBuf.writeUInt32((uint) num4, usedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // usedSize is reused as the offset of the second length slot. The end-time string
            // follows the same reserve, write, and patch sequence.
            usedSize = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num5 = destBuf.getUsedSize();
            int num6 = TdrTypeUtil.cstrlen(this.szSignupEndTime);
            if (num6 >= 0x20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szSignupEndTime, num6);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num7 = destBuf.getUsedSize() - num5;
            tDR_NO_ERROR = destBuf.writeUInt32((uint) num7, usedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and returns its text through buffer, even if errcode reports
        /// a failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errcode = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errcode;
        }

        /// <summary>
        /// Prints wIndex as a decimal number and each string with printString, in field order. It
        /// stops at the first error code that is not TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", new object[] { this.wIndex });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSignupBeginTime]", this.szSignupBeginTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSignupEndTime]", this.szSignupEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }
    }
}
