/*
 * Stores one record of numeric fields and zero-terminated byte strings, and converts it between
 * binary buffers and readable text through the TDR library. All codecs walk the fields in the same
 * declared order. load reads a flat layout in which each byte array takes its full width. pack
 * writes, and unpack reads, a layout in which each byte array is preceded by a 32-bit length. The
 * byte-array overloads only check the caller's buffer, wrap it in a TdrReadBuf or TdrWriteBuf and
 * delegate to the buffer overloads, which stop at the first failing step and return its error
 * code.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// The members below carry the tsf4g_csharp_interface methods; each returns a
    /// TdrError.ErrorType, with TDR_NO_ERROR meaning success.
    /// </summary>
    public class ResMissionConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so the clamp at the start of load, pack and
        /// unpack turns every cutVer into 1, and the BASEVERSION guard after it cannot trip while
        /// the two stay equal.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// load, pack, unpack and visualize all handle the fields in exactly this declaration
        /// order, so inserting or reordering a field means editing all four methods the same way.
        /// </summary>
        public ushort wID;

        public ushort wLID;

        public ushort wDifficulty;

        public ushort wEvent;

        public ushort wEntitySetType;

        public ushort wSubIndex;

        public ushort wLevel;

        /// <summary>
        /// Holds a zero-terminated string of at most 4 bytes including the terminator. load reads
        /// all 4 bytes, pack rejects 4 or more bytes before the first zero, and unpack rejects a
        /// length prefix above 4.
        /// </summary>
        public byte[] szOp;

        public ushort wNumber;

        public ushort wKillerType;

        public ushort wKillerSubIndex;

        public uint dwTime;

        /// <summary>
        /// Same scheme as szOp with a 20-byte capacity, so at most 19 characters plus the
        /// terminator survive pack.
        /// </summary>
        public byte[] szIconBig;

        /// <summary>
        /// Same 20-byte capacity and 19-character limit as szIconBig.
        /// </summary>
        public byte[] szIconSmall;

        /// <summary>
        /// Same scheme with a 64-byte capacity, so at most 63 characters plus the terminator
        /// survive pack.
        /// </summary>
        public byte[] szDescribe;

        public uint dwAwardValue;

        public uint dwAwardType;

        /// <summary>
        /// Allocates the byte arrays, while numeric fields start at zero. unpack takes its upper
        /// bounds from these array lengths, but load and pack use the literals 4, 20 and 64, so the
        /// sizes here must match those literals.
        /// </summary>
        public ResMissionConfig()
        {
            this.szOp = new byte[4];
            this.szIconBig = new byte[0x14];
            this.szIconSmall = new byte[0x14];
            this.szDescribe = new byte[0x40];
        }

        /// <summary>
        /// There is nothing to reset because the constructor already allocates the arrays, so this
        /// always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer, or a size larger than the array, with
        /// TDR_ERR_ERROR_BUF_NOT_ENOUGH. Otherwise it delegates to the overload below, so a size is
        /// never produced and sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_BUF_NOT_ENOUGH;
            }
            return this.getSizeInfo(new TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        /// <summary>
        /// Returns TDR_ERR_UNSUPPORTED_IN_CS without reading srcBuf or touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_IN_CS;
        }

        /// <summary>
        /// size may be smaller than buffer.Length but not larger. usedSize is set whether or not
        /// loading succeeds, so after a failure it shows how far reading got, and the fields read
        /// before the failing step keep their new values.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            int num;
            // Only load calls disableEndian; unpack reads the same numeric fields without it.
            // Output from pack must go back through unpack, not load, because load does not expect
            // the length prefixes that pack adds.
            srcBuf.disableEndian();
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and a request newer than CURRVERSION is
            // lowered to it, so 0 and 5 both become 1. No read below depends on cutVer.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INTERNAL_ERROR;
            }
            // Seven 16-bit fields come first, 14 bytes in all. Any failed read returns at once and
            // leaves the later fields untouched.
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wLID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wDifficulty);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wEntitySetType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // In this flat layout each string fills its whole array width with no prefix: 4 bytes
            // here, then 20, 20 and 64. That gives a fixed record of 14 + 4 + 6 + 4 + 20 + 20 + 64
            // + 8 = 140 bytes.
            num = 4;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szOp, num);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wKillerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wKillerSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = 20;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szIconBig, num);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = 20;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szIconSmall, num);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = 0x40;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szDescribe, num);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The two trailing 32-bit fields end the record. Leftover bytes in the buffer are not
            // an error; the wrapper's usedSize reports how many were consumed.
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwAwardValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwAwardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Only on success does this copy back getBeginPtr and the used size. On failure this
        /// method neither reassigns buffer nor sets usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_BUF_NOT_ENOUGH;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == error)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Writes the length-prefixed layout that unpack reads. Each string goes out as a 32-bit
        /// length, then its bytes up to the first zero, then one zero byte. The length counts the
        /// characters plus that zero.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            int num;
            int num2;
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as load; no write below depends on cutVer.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INTERNAL_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wLID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wDifficulty);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wEntitySetType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Saves where szOp's 4-byte length slot begins, reserves the slot, then notes where
            // the string bytes start. This lets the length be filled in once the string has been
            // written.
            int usedSize = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. A count of 4 or more means szOp has
            // no terminator inside its array, so it is rejected with TDR_ERR_ERROR_ARRAY_OVERFLOW
            // instead of being written.
            int num4 = TdrTypeUtil.cstrlen(this.szOp);
            if (num4 >= 4)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szOp, num4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The terminator is written on its own after the counted characters, and unpack
            // requires it as the final byte of each string.
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The length is the number of bytes written since the reserved slot: "ab" gives 'a',
            // 'b', 0 and a length of 3, and an empty string gives 1. writeUInt32 with an offset
            // stores this value into the slot saved at usedSize.
            num2 = destBuf.getUsedSize() - num;
            tDR_NO_ERROR = destBuf.writeUInt32((uint)num2, usedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wKillerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wKillerSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The three remaining strings repeat the same steps: reserve, count, write, terminate
            // and backfill. Each has its own saved slot offset (num5, num7, num9) and its own
            // limit (20, 20, 64).
            int num5 = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = destBuf.getUsedSize();
            // szIconBig accepts up to 19 characters, so its length lies between 1 and 20, within
            // the array length unpack checks against.
            int num6 = TdrTypeUtil.cstrlen(this.szIconBig);
            if (num6 >= 20)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szIconBig, num6);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num2 = destBuf.getUsedSize() - num;
            tDR_NO_ERROR = destBuf.writeUInt32((uint)num2, num5);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num7 = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = destBuf.getUsedSize();
            int num8 = TdrTypeUtil.cstrlen(this.szIconSmall);
            if (num8 >= 20)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szIconSmall, num8);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num2 = destBuf.getUsedSize() - num;
            tDR_NO_ERROR = destBuf.writeUInt32((uint)num2, num7);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num9 = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num = destBuf.getUsedSize();
            // szDescribe accepts up to 63 characters, giving a length between 1 and 64.
            int num10 = TdrTypeUtil.cstrlen(this.szDescribe);
            if (num10 >= 0x40)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szDescribe, num10);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            num2 = destBuf.getUsedSize() - num;
            tDR_NO_ERROR = destBuf.writeUInt32((uint)num2, num9);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The record ends with the two 32-bit fields. With all four strings empty the packed
            // size is 14 + 5 + 6 + 4 + 5 + 5 + 5 + 8 = 52 bytes, and each extra character adds one
            // byte.
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwAwardValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwAwardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Same guard and usedSize behaviour as the byte-array load, but decodes the
        /// length-prefixed layout that pack produces.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Numeric fields are read as they come. Each string is checked against its 32-bit length
        /// before and after its bytes are read, so a record that passes has every string ending in
        /// its only zero byte.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as load and pack.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INTERNAL_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wLID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wDifficulty);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wEntitySetType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // pInfo holds the length prefix of the string being read; it is reset to 0 and reused
            // for each of the four strings.
            uint pInfo = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The length passes three checks before any string bytes are read. It must fit in what
            // is left of the buffer, fit in the destination array (4 for szOp), and be at least 1
            // so the terminator has room. For szOp, 0 or 5 fails here and 3 passes.
            if (pInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_TO_SMALL_BUF;
            }
            if (pInfo > this.szOp.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            if (1 > pInfo)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_UNDERFLOW;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szOp, (int)pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // After the read, the last byte must be zero and must also be the first zero. With
            // length 3, bytes 'a', 'b', 0 pass. Bytes 'a', 0, 0 have cstrlen 1, and 1 + 1 is not
            // 3, so the method returns TDR_ERR_ERROR_NOT_TRIM_ZERO.
            if (0 != this.szOp[pInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            if (pInfo != (TdrTypeUtil.cstrlen(this.szOp) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wKillerType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wKillerSubIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // szIconBig goes through the same length and terminator checks, bounded by its 20-byte
            // array.
            pInfo = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (pInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_TO_SMALL_BUF;
            }
            if (pInfo > this.szIconBig.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            if (1 > pInfo)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_UNDERFLOW;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szIconBig, (int)pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 != this.szIconBig[pInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            if (pInfo != (TdrTypeUtil.cstrlen(this.szIconBig) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            // szIconSmall gets the same checks, bounded by its 20-byte array.
            pInfo = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (pInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_TO_SMALL_BUF;
            }
            if (pInfo > this.szIconSmall.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            if (1 > pInfo)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_UNDERFLOW;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szIconSmall, (int)pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 != this.szIconSmall[pInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            if (pInfo != (TdrTypeUtil.cstrlen(this.szIconSmall) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            // szDescribe gets the same checks, bounded by its 64-byte array.
            pInfo = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (pInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_TO_SMALL_BUF;
            }
            if (pInfo > this.szDescribe.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_OVERFLOW;
            }
            if (1 > pInfo)
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_ARRAY_UNDERFLOW;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szDescribe, (int)pInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (0 != this.szDescribe[pInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            if (pInfo != (TdrTypeUtil.cstrlen(this.szDescribe) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_NOT_TRIM_ZERO;
            }
            // The trailing 32-bit fields need no extra checks. On success the read position sits
            // just after them, which the wrapper reports as usedSize.
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwAwardValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwAwardType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Starts a fresh TdrVisualBuf and hands its text back in buffer even when an error stopped
        /// the dump partway. In that case the string holds only the fields before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints one labelled entry per field, in the same order as the binary layouts, passing
        /// indent and separator unchanged to every call. Numbers use printVariable with "{0:d}".
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}" , new object[] { this.wID });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLID]", "{0:d}" , new object[] { this.wLID });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDifficulty]", "{0:d}" , new object[] { this.wDifficulty });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEvent]", "{0:d}" , new object[] { this.wEvent });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEntitySetType]", "{0:d}" , new object[] { this.wEntitySetType });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSubIndex]", "{0:d}" , new object[] { this.wSubIndex });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}" , new object[] { this.wLevel });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Byte-array fields go through printString, which takes the array itself instead of a
            // format string and argument list.
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOp]", this.szOp);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNumber]", "{0:d}" , new object[] { this.wNumber });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wKillerType]", "{0:d}" , new object[] { this.wKillerType });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wKillerSubIndex]", "{0:d}" , new object[] { this.wKillerSubIndex });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}" , new object[] { this.dwTime });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconBig]", this.szIconBig);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconSmall]", this.szIconSmall);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescribe]", this.szDescribe);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardValue]", "{0:d}" , new object[] { this.dwAwardValue });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Reaching the final return means every field was printed.
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardType]", "{0:d}" , new object[] { this.dwAwardType });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }
    }
}
