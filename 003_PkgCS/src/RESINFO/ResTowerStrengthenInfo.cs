/*
 * Holds one row of eighteen numeric fields and moves it between those fields and TDR byte buffers.
 * The byte[] overloads of pack, unpack and load check the array and size, then wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads write or read
 * every field in one fixed order and stop at the first error code. load reads in the same order as
 * unpack but first calls disableEndian on the buffer. visualize prints the same fields as labelled
 * text, and getSizeInfo only ever returns an error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Tower strengthen row for one tower star level: costs, materials, unlocked skill and growth factors.
    /// </summary>
    public class ResTowerStrengthenInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both constants are 1, so every cutVer passes the version handling in pack, unpack and
        /// load: 0 and anything above 1 become 1 before the lower-bound test.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The declaration order matches the order pack writes and unpack and load read. Adding or
        /// reordering a field has to be done in all three, or a row written by one is decoded
        /// field-shifted by the others.
        /// </summary>
        public ushort wId;
        public ushort wStarLevel;
        public ushort wUnlockSkill;
        public ushort wUnlockSkillLevel;
        public ushort wCostType;
        /// <summary>
        /// dwCost is the only 32-bit integer. It follows five 16-bit values with no padding, so in
        /// the packed row it starts at byte offset 10.
        /// </summary>
        public uint dwCost;
        public ushort wNeedLevel;
        public ushort wMatType;
        public ushort wMatNeedLevel;
        public ushort wMatNeedStarLevel;
        public ushort wMatID;
        public ushort wStrengthChipCount;
        /// <summary>
        /// The six floats close the row. They are written with writeFloat and printed with "{0:g}"
        /// rather than the "{0:d}" used for the integers.
        /// </summary>
        public float fGrowthFactor;
        public float fStarFactor;
        public float fStrengthFactor;
        public float fStrengthIncrease;
        public float fAgilityIncrease;
        public float fIntellectIncrease;

        /// <summary>
        /// Every field starts at zero; construct does not change that.
        /// </summary>
        public ResTowerStrengthenInfo()
        {
        }

        /// <summary>
        /// Sets nothing and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Bad arguments are rejected before a TdrWriteBuf is created, so nothing is written for a
        /// null or empty array or for a size larger than the array.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only on success. After a failure the caller's
            // usedSize keeps its old value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes all eighteen fields in declaration order and returns the first non-success code.
        /// Fields already written stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Example: a cutVer of 0 or 9 becomes 1, and 1 stays 1. After the next test, cutVer
            // plays no further part and every field is written.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A full row is eleven 16-bit values (22 bytes), one 32-bit value (4) and six floats
            // (24), so 50 bytes in all.
            iRet = destBuf.writeUInt16(wId);
            // Each check returns at once. Nothing is rolled back, so a failure partway leaves the
            // earlier fields in the buffer.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wUnlockSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wUnlockSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wMatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wMatNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wMatNeedStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wMatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt16(wStrengthChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fGrowthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fStarFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fStrengthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fStrengthIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fAgilityIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fIntellectIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // iRet can only be TDR_NO_ERROR here, because every failure has already returned.
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is assigned whether or not decoding succeeded, and the caller's
        /// array reference is never replaced.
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
        /// Reads the fields back with the same order and types that pack uses. Fields read before a
        /// failure keep their new values and later ones keep their old values, so a failed call can
        /// leave the object mixing two rows.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each read depends on the previous ones having consumed exactly their width. Changing
            // a type here but not in pack or load shifts every later field.
            iRet = srcBuf.readUInt16(ref wId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wUnlockSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wUnlockSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatNeedStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wStrengthChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fGrowthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStarFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStrengthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStrengthIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fAgilityIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fIntellectIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Bytes after the 50-byte row are not checked. The caller can compare usedSize with
            // size to detect trailing data.
            return iRet;
        }

        /// <summary>
        /// Has the same argument checks and usedSize handling as the byte[] unpack; only the
        /// overload it calls differs.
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
        /// Reads the same fields in the same order as unpack. The only difference is the
        /// disableEndian call before the reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Table files keep the stored byte order.
            srcBuf.disableEndian();
            // disableEndian is called before this version check, so it has already been applied
            // even if the call returns early.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt16(ref wId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wUnlockSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wUnlockSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatNeedStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wMatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wStrengthChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fGrowthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStarFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStrengthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fStrengthIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fAgilityIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fIntellectIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// A new TdrVisualBuf is built on each call. buffer receives its text even when iRet
        /// reports a failure, so it then holds the lines produced before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Emits one labelled entry per field in the same order as pack and stops at the first
        /// error from printVariable.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wId]", "{0:d}", wId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLevel]", "{0:d}", wStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockSkill]", "{0:d}", wUnlockSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockSkillLevel]", "{0:d}", wUnlockSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostType]", "{0:d}", wCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCost]", "{0:d}", dwCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNeedLevel]", "{0:d}", wNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatType]", "{0:d}", wMatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatNeedLevel]", "{0:d}", wMatNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatNeedStarLevel]", "{0:d}", wMatNeedStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatID]", "{0:d}", wMatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStrengthChipCount]", "{0:d}", wStrengthChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrowthFactor]", "{0:g}", fGrowthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStarFactor]", "{0:g}", fStarFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStrengthFactor]", "{0:g}", fStrengthFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStrengthIncrease]", "{0:g}", fStrengthIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAgilityIncrease]", "{0:g}", fAgilityIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIntellectIncrease]", "{0:g}", fIntellectIncrease);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// There is no null test here, unlike pack, unpack and load. A null buffer throws
        /// NullReferenceException at GetLength instead of returning
        /// TDR_ERR_INVALID_BUFFER_PARAMETER.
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
            // srcBuf is not read and sizeInfo keeps whatever value the caller passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
