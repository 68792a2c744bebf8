/*
 * Serializes a PvP rule record, a 32-bit ID plus four description strings held in fixed 2048-byte
 * buffers, through the TDR buffer library. Each byte-array entry point checks the buffer and size,
 * wraps them in a read or write buffer and delegates to an overload that walks the fields in one
 * fixed order: ID, current-rank, fight-rule, high-score, then daily-rule description. pack and
 * unpack use a length-prefixed form in which each string carries a 4-byte length that counts its
 * terminating zero, while load reads the same order as C strings with no prefixes. Every step
 * stops at the first error code, so fields read before a failure stay overwritten. visualize
 * prints the same fields as labelled text.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class ResDotaPvpRuleInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Bounds for the cutVer argument of load, pack and unpack: a cutVer of 0 or above
        /// CURRVERSION is replaced by CURRVERSION, and one below BASEVERSION is rejected with
        /// TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwID;
        /// <summary>
        /// Each description is a zero-terminated byte string in a 0x800 (2048) byte buffer, so at
        /// most 2047 content bytes fit before the terminator; pack rejects anything longer.
        /// </summary>
        public byte[] szCurrentRankDes = new byte[0x800];
        public byte[] szDailyRuleDes = new byte[0x800];
        public byte[] szFightRuleDes = new byte[0x800];
        public byte[] szHighScoreDes = new byte[0x800];

        /// <summary>
        /// Only reports success; the fields already get their values from their initializers, so
        /// nothing else is set here.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType success = TdrError.ErrorType.TDR_NO_ERROR;
            return success;
        }

        /// <summary>
        /// Validates the buffer and wraps it for the overload below, which returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input, so sizeInfo is left untouched.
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

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is taken from the read buffer even when loading fails, so on error it reports
        /// how many bytes were consumed before the failing field.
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
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off byte-order handling for this read buffer before any field is read, so the
            // ID comes in the buffer's raw byte order.
            srcBuf.disableEndian();
            TdrError.ErrorType success = TdrError.ErrorType.TDR_NO_ERROR;
            // With both version constants at 1, a cutVer of 0 becomes 1 and a cutVer of 7 also
            // becomes 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            success = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // Reads carry no length prefix here; each string is read with its full 2048-byte
            // capacity as the limit, in the serialized order, which puts the daily-rule
            // description last even though it is declared second.
            int size = 0x800;
            success = srcBuf.readCString(ref this.szCurrentRankDes, size);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num2 = 0x800;
            success = srcBuf.readCString(ref this.szFightRuleDes, num2);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num3 = 0x800;
            success = srcBuf.readCString(ref this.szHighScoreDes, num3);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num4 = 0x800;
            return srcBuf.readCString(ref this.szDailyRuleDes, num4);
        }

        /// <summary>
        /// On success the caller's buffer reference is replaced by the write buffer's start and
        /// usedSize gets the bytes written; on failure both keep their previous values.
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
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == type)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType success = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            success = destBuf.writeUInt32(this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The offset is remembered before reserving 4 bytes, because the string's length is
            // only known after it is written and is then stored back at this offset.
            int usedSize = destBuf.getUsedSize();
            success = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The position after the reserved slot marks where the string bytes begin, and is the
            // base for the length computed once the terminator is written.
            int num2 = destBuf.getUsedSize();
            int num3 = TdrTypeUtil.cstrlen(this.szCurrentRankDes);
            // cstrlen counts bytes up to the first zero; a length of 2048 or more means no
            // terminator would fit in the field, so packing stops here.
            if (num3 >= 0x800)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            success = destBuf.writeCString(this.szCurrentRankDes, num3);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The terminating zero is written on its own after the content bytes, so the stored
            // length counts it.
            success = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // Stored length is content plus terminator: for "abc", three bytes and one zero give
            // 4, which overwrites the reserved slot at usedSize.
            int num5 = destBuf.getUsedSize() - num2;
            success = destBuf.writeUInt32((uint) num5, usedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The next three strings repeat the same reserve, write, terminate and back-fill
            // sequence, each with its own pair of remembered offsets.
            int num6 = destBuf.getUsedSize();
            success = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num7 = destBuf.getUsedSize();
            int num8 = TdrTypeUtil.cstrlen(this.szFightRuleDes);
            if (num8 >= 0x800)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            success = destBuf.writeCString(this.szFightRuleDes, num8);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num10 = destBuf.getUsedSize() - num7;
            success = destBuf.writeUInt32((uint) num10, num6);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num11 = destBuf.getUsedSize();
            success = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num12 = destBuf.getUsedSize();
            int num13 = TdrTypeUtil.cstrlen(this.szHighScoreDes);
            if (num13 >= 0x800)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            success = destBuf.writeCString(this.szHighScoreDes, num13);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num15 = destBuf.getUsedSize() - num12;
            success = destBuf.writeUInt32((uint) num15, num11);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num16 = destBuf.getUsedSize();
            success = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num17 = destBuf.getUsedSize();
            int num18 = TdrTypeUtil.cstrlen(this.szDailyRuleDes);
            if (num18 >= 0x800)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            success = destBuf.writeCString(this.szDailyRuleDes, num18);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            int num20 = destBuf.getUsedSize() - num17;
            success = destBuf.writeUInt32((uint) num20, num16);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            return success;
        }

        /// <summary>
        /// Like load's wrapper, usedSize is set whether or not unpacking succeeded.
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
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType success = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            success = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // Each string is preceded by a 4-byte length that includes its terminator, the form
            // pack writes.
            uint num = 0;
            success = srcBuf.readUInt32(ref num);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The prefix must fit both the bytes left in the buffer and the 2048-byte field, and
            // be at least 1 so there is room for the terminator.
            if ((int) num > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int) num > this.szCurrentRankDes.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            success = srcBuf.readCString(ref this.szCurrentRankDes, (int) num);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            // The last byte covered by the prefix must be zero, otherwise the data was not a
            // terminated string of that length.
            if (0 != this.szCurrentRankDes[(int) num - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects embedded zeros: for a prefix of 4, "abc" plus a zero gives cstrlen 3 plus 1,
            // which matches, while "a", a zero, "c" and a zero give 1 plus 1, which is 2 and
            // fails.
            int num2 = TdrTypeUtil.cstrlen(this.szCurrentRankDes) + 1;
            if (num != num2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The fight-rule, high-score and daily-rule strings below go through the same prefix,
            // bounds, terminator and length checks in that order.
            uint num3 = 0;
            success = srcBuf.readUInt32(ref num3);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if ((int) num3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int) num3 > this.szFightRuleDes.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            success = srcBuf.readCString(ref this.szFightRuleDes, (int) num3);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if (0 != this.szFightRuleDes[(int) num3 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num4 = TdrTypeUtil.cstrlen(this.szFightRuleDes) + 1;
            if (num3 != num4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint num5 = 0;
            success = srcBuf.readUInt32(ref num5);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if ((int) num5 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int) num5 > this.szHighScoreDes.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num5)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            success = srcBuf.readCString(ref this.szHighScoreDes, (int) num5);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if (0 != this.szHighScoreDes[(int) num5 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num6 = TdrTypeUtil.cstrlen(this.szHighScoreDes) + 1;
            if (num5 != num6)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint num7 = 0;
            success = srcBuf.readUInt32(ref num7);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if ((int) num7 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int) num7 > this.szDailyRuleDes.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num7)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            success = srcBuf.readCString(ref this.szDailyRuleDes, (int) num7);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            if (0 != this.szDailyRuleDes[(int) num7 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num8 = TdrTypeUtil.cstrlen(this.szDailyRuleDes) + 1;
            if (num7 != num8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Reached only when all four strings pass their checks, so this returns TDR_NO_ERROR.
            return success;
        }

        /// <summary>
        /// The text collected so far is handed back through buffer even when a field fails to
        /// print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Fields are printed in serialized order with indent and separator passed through to each
        /// line; the ID uses a decimal format and each string is printed from its byte buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType success = TdrError.ErrorType.TDR_NO_ERROR;
            success = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", new object[] { this.dwID });
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCurrentRankDes]", this.szCurrentRankDes);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFightRuleDes]", this.szFightRuleDes);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHighScoreDes]", this.szHighScoreDes);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            success = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDailyRuleDes]", this.szDailyRuleDes);
            if (TdrError.ErrorType.TDR_NO_ERROR != success)
            {
                return success;
            }
            return success;
        }
    }
}
