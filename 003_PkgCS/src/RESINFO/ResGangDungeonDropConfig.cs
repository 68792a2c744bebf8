/*
 * Serializes a five-field record of unsigned ints: chapter id, dungeon id, next dungeon id,
 * monster total HP and last-hit money. The byte-array overloads of pack, unpack and load validate
 * the array and size, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads.
 * Those overloads clamp cutVer against BASEVERSION and CURRVERSION, then write or read the five
 * fields in one fixed order, stopping at the first non-success code. load matches unpack except
 * that it calls disableEndian on the buffer first. visualize prints every field in decimal, and
 * getSizeInfo returns a fixed "no size info" error.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
    public class ResGangDungeonDropConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both constants are 1, so every requested cutVer is clamped to 1 and all five fields are
        /// always written and read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Field declaration order matches the order used by pack, unpack, load and visualize; a
        /// field added here must be added to all four at the same position.
        /// </summary>
        public uint dwChapterId;
        public uint dwDungeonId;
        public uint dwNextDungeonId;
        public uint dwMonsterTotalHp;
        public uint dwLastHitGetMoney;
        public ResGangDungeonDropConfig() { }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size above the array length, yields
            // TDR_ERR_INVALID_PARAMETER before any buffer object is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On failure buffer and usedSize stay as the caller passed them, so a partly written
            // array is never reported as used.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Zero means "current" and anything above CURRVERSION is lowered to it; example:
            // cutVer 3 becomes 1, then 1 passes the BASEVERSION test.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSION;
            }
            // Each write is checked at once; if the third write fails, the last two fields are
            // never written and its error code is returned.
            iRet = destBuf.writeUInt32(this.dwChapterId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwNextDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwMonsterTotalHp);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // After this last write succeeds, the record has added five UInt32 values to the
            // buffer.
            iRet = destBuf.writeUInt32(this.dwLastHitGetMoney);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Read after the call whatever its result, so on an early error usedSize reflects the
            // fields read so far per the read buffer.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads back in exactly the order pack wrote: chapter, dungeon, next dungeon, monster
        /// total HP, last-hit money. A failed read leaves the later fields with their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSION;
            }
            iRet = srcBuf.readUInt32(ref this.dwChapterId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwNextDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwMonsterTotalHp);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwLastHitGetMoney);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check and before any read, and it is the only step not
            // shared with unpack; the fields are then read in the same order.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSION;
            }
            iRet = srcBuf.readUInt32(ref this.dwChapterId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwNextDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwMonsterTotalHp);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwLastHitGetMoney);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Every field uses the decimal format, so a dwChapterId of 12 prints as 12; the first
            // failing print stops the rest from being added.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterId]", "{0:d}", this.dwChapterId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", this.dwDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextDungeonId]", "{0:d}", this.dwNextDungeonId);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterTotalHp]", "{0:d}", this.dwMonsterTotalHp);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastHitGetMoney]", "{0:d}", this.dwLastHitGetMoney);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// buffer is dereferenced without a null test, then validated like the other wrappers
        /// before the read buffer is built.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_META_NOT_HAS_SIZEINFO and leaves sizeInfo unchanged, so the
        /// wrapper above returns the same code for any valid input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_META_NOT_HAS_SIZEINFO;
        }
    }
}
