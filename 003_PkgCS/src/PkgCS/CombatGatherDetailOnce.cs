/*
 * Serializes one gather record: a 64-bit id, a name in a 64-byte array, a level, a 32-bit gather
 * time and up to 20 ArmyLeadBYTowers_Info entries counted by bArmyCnt. pack writes the name as a
 * 4-byte length followed by the text and a terminating zero, and patches in the length once the
 * text is written. unpack checks that length against the remaining input, the 64-byte capacity and
 * the terminator. load instead reads a fixed 64 name bytes and all 20 army entries.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CombatGatherDetailOnce : tsf4g_csharp_interface
    {
        public ulong ullNewsId;
        /// <summary>
        /// Zero-terminated text in a 64-byte array; pack accepts at most 63 characters so the
        /// terminator fits.
        /// </summary>
        public byte[] szName;
        public byte bLevel;
        public uint dwGatherTime;
        public byte bArmyCnt;
        /// <summary>
        /// Twenty slots; only the first bArmyCnt pass through pack, unpack and visualize, while
        /// load reads all of them.
        /// </summary>
        public ArmyLeadBYTowers_Info[] astArmyInfoList;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The name array and every army slot are allocated here, and the reads below write into
        /// them in place.
        /// </summary>
        public CombatGatherDetailOnce()
        {
            this.szName = new byte[64];
            this.astArmyInfoList = new ArmyLeadBYTowers_Info[20];
            for (int i = 0; i < 20; i++) this.astArmyInfoList[i] = new ArmyLeadBYTowers_Info();
        }

        /// <summary>
        /// Constructs each of the 20 army entries and stops at the first error; szName is not
        /// touched.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int i = 0; i < 20; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astArmyInfoList[i].construct())) return ret;
            return ret;
        }

        /// <summary>
        /// Array checks as in the other types; buffer and usedSize change only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Wire order begins with the 8-byte id, followed by the length-prefixed name block
            // below.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt64(this.ullNewsId))) return ret;
            {
                // Records where the 4-byte length slot starts, because the length is only known
                // after the text has been written.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                // Counts bytes up to the first zero in szName, not the array's full 64 bytes.
                int strLen = TdrTypeUtil.cstrlen(this.szName);
                // A length of 64 or more is refused, since with its terminator it would not fit
                // the 64-byte field the reader allows.
                if (strLen >= 64) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szName, strLen))) return ret;
                // The terminating zero is written separately, and it is counted in the stored
                // length.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // Fills the reserved slot with the bytes written since it, minus the slot's own 4;
                // for "abc" that is 3 + 1 = 4.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bLevel))) return ret;
            // For the name "abc" the record so far is 8 + 4 + 4 + 1 + 4 bytes, and bArmyCnt adds
            // 1, for 22 bytes before any army entry.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwGatherTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bArmyCnt))) return ret;
            // More than 20 armies returns TDR_ERR_REFER_SURPASS_COUNT before any army entry is
            // packed.
            if (20 < this.bArmyCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bArmyCnt; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astArmyInfoList[i].pack(ref destBuf, cutVer))) return ret;
            return ret;
        }

        /// <summary>
        /// usedSize is set from srcBuf whether unpack succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt64(ref this.ullNewsId))) return ret;
            {
                uint strSize = 0;
                // The stored length covers the text plus its terminating zero.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                // Checks in order: the length must not exceed the unread input, must fit the
                // 64-byte array, and must be at least 1 to hold the terminator.
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szName.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szName, (int)strSize))) return ret;
                // The last byte read must be zero and must be the first zero; "abc\0" with length
                // 4 passes, while "ab\0c\0" with length 5 gives TDR_ERR_STR_LEN_CONFLICT.
                if (0 != this.szName[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szName) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bLevel))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwGatherTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bArmyCnt))) return ret;
            // Caps the army count at the 20 slots before the loop indexes them.
            if (20 < this.bArmyCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bArmyCnt; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astArmyInfoList[i].unpack(ref srcBuf, cutVer))) return ret;
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // After disableEndian, the fields are read in the same order as unpack but with fixed
            // sizes.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt64(ref this.ullNewsId))) return ret;
            // Reads exactly 64 name bytes with no length prefix and no terminator check, unlike
            // unpack.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szName, 64))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bLevel))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwGatherTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bArmyCnt))) return ret;
            // All 20 army entries are read regardless of bArmyCnt, so the input must hold 20 in
            // load's layout.
            for (int i = 0; i < 20; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astArmyInfoList[i].load(ref srcBuf, cutVer))) return ret;
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", this.ullNewsId))) return ret;
            // The name goes through printString rather than a numeric format.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGatherTime]", "{0:d}", this.dwGatherTime))) return ret;
            // Level and army count print as two hex digits, so 20 armies shows as 0x14.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyCnt]", "0x{0:x2}", this.bArmyCnt))) return ret;
            // Same 20-entry limit as pack; the lines printed before this check remain in destBuf.
            if (20 < this.bArmyCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bArmyCnt; i++)
            {
                // Writes a heading line with the array name and index i before each army entry.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArmyInfoList]", i, true))) return ret;
                // Each army entry is indented one more level, except that a negative indent is
                // passed through as is.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astArmyInfoList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            return ret;
        }

        /// <summary>
        /// Null, empty or undersized arrays fail here; anything else gets the fixed result of the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and leaves sizeInfo as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
