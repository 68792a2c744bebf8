/*
 * Holds a byte bQuality, a signed 32-bit iMaxLvl and a fixed array of six EhtUpgradeDetail
 * entries, and converts the whole row between the object, bytes and text. The array wrappers check
 * the buffer, wrap it in a TDR writer or reader, and call the buffer overloads. Those overloads
 * handle bQuality, then iMaxLvl, then each entry from index 0 to 5. For each entry they call that
 * entry's method of the same kind on the same buffer, passing the clamped cutVer. An error from
 * any field or entry ends the walk at once.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Enchant upgrade row for one equipment quality: the max level and the experience per level.
    /// </summary>
    public class EhtUpgradeConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bQuality;
        public int iMaxLvl;
        /// <summary>
        /// The loops below visit exactly six entries and call into each one, so the array must keep
        /// six non-null objects, as the constructor provides.
        /// </summary>
        public EhtUpgradeDetail[] astDetail = new EhtUpgradeDetail[6];

        public EhtUpgradeConfig()
        {
            // Filling every slot here lets pack, unpack, load and visualize call each entry
            // without a null check.
            for (int i = 0; i < 6; i++) astDetail[i] = new EhtUpgradeDetail();
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; size bounds the
            // writer.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only on success; usedSize then covers the 5 header bytes
            // plus all six packed entries.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // The clamped value, 1 while both constants are 1, is also what each entry receives
            // below.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = destBuf.writeUInt8(bQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // iMaxLvl is written signed, unlike the unsigned byte before it; the layout is 1 byte,
            // then 4 bytes, then the entries in index order.
            iRet = destBuf.writeInt32(iMaxLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each entry appends to the same writer, so a failure in entry 3 leaves the header
                // and entries 0 to 2 already written.
                iRet = astDetail[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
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
            // This is set even when unpack failed, reporting the bytes the reader consumed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt8(ref bQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iMaxLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Entries are overwritten in place, so a failed read leaves the earlier entries
                // updated and the later ones unchanged.
                iRet = astDetail[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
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
            // The reader is switched just above, before this check; the entries then read from the
            // same reader.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt8(ref bQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iMaxLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each entry uses load, not unpack, so the whole row, entries included, goes
                // through the same table-file path.
                iRet = astDetail[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is assigned even on error and then holds only the lines printed so far.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "0x{0:x2}", bQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxLvl]", "{0:d}", iMaxLvl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each entry gets a header line with the astDetail label and its index, followed
                // by its own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDetail]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // Nested lines go one level deeper, for example indent 2 becomes 3; a negative
                // indent is passed on unchanged instead of being increased.
                iRet = astDetail[i].visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only an empty array or a size beyond the array is rejected here; otherwise the
            // answer comes from the overload below.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The row carries no size prefix.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
