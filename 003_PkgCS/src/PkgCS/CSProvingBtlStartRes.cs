/*
 * Holds one battle-start response record and converts it between its fields and the TDR byte
 * stream. pack writes the fields in declaration order and returns the first write error it meets;
 * unpack reads them back in the same order. Both move only the first bBtlCardCnt entries of the
 * two card arrays, so the count travels ahead of the arrays and must be set before packing. load
 * reads a fixed layout instead: all 32 entries of each array with endian conversion disabled.
 * visualize renders the same fields as text, and getSizeInfo reports that no size field exists.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSProvingBtlStartRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields are packed, unpacked and loaded in exactly this order, so reordering them changes
        /// the wire layout.
        /// </summary>
        public int iRet;
        public uint dwBattleID;
        public ushort wLevel;
        public byte bDegree;
        public byte bDropAwardNum;
        /// <summary>
        /// Number of used entries in BtlCardID and szBtlCardType. As a byte it can hold up to 255,
        /// but pack, unpack and visualize reject any value above 32.
        /// </summary>
        public byte bBtlCardCnt;
        public ushort[] BtlCardID;
        public byte[] szBtlCardType;

        /// <summary>
        /// Both versions are 1, so any requested cutVer is normalised to 1; for example, 0 or 5
        /// both become 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        public CSProvingBtlStartRes()
        {
            // Size 32 matches the count limit checked before every array loop; shorter arrays
            // would make indexing fail for counts the checks still allow.
            BtlCardID = new ushort[32];
            szBtlCardType = new byte[32];
        }

        /// <summary>
        /// Does nothing and reports success; the arrays are already allocated by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer, or a size larger than the buffer, before any
            // TdrWriteBuf is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success, so a failed pack leaves the
            // caller's values as they were.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and a value newer than this type also falls back to
            // CURRVERSION.
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // With bBtlCardCnt = 3, the fixed part is 4+4+2+1+1+1 = 13 bytes, then 3*2 = 6 bytes
            // of IDs and 3 bytes of types, 22 bytes in all.
            ret = destBuf.writeInt32(iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = destBuf.writeUInt32(dwBattleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = destBuf.writeUInt8(bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = destBuf.writeUInt8(bDropAwardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // The count is written before the arrays so the reader knows how many entries follow.
            ret = destBuf.writeUInt8(bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // A count above 32 would index past the end of the arrays. The count byte has already
            // been written, so the buffer is left partly filled.
            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                ret = destBuf.writeUInt16(BtlCardID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                ret = destBuf.writeUInt8(szBtlCardType[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, showing how far reading got before the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt32(ref dwBattleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt8(ref bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt8(ref bDropAwardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // The count read here bounds both loops below, so it must come before the arrays.
            ret = srcBuf.readUInt8(ref bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // A stream claiming more than 32 cards is refused. The scalar fields read so far keep
            // their new values.
            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                // Entries from bBtlCardCnt to 31 keep whatever the object held before.
                ret = srcBuf.readUInt16(ref BtlCardID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                ret = srcBuf.readUInt8(ref szBtlCardType[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off byte-order conversion on the shared read buffer before any field is read;
            // the change persists on srcBuf after this call.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt32(ref dwBattleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt8(ref bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt8(ref bDropAwardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = srcBuf.readUInt8(ref bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // Reads all 32 slots whatever bBtlCardCnt says, so a loaded record is always 13 + 64 +
            // 32 = 109 bytes.
            for (int i = 0; i < 32; i++)
            {
                ret = srcBuf.readUInt16(ref BtlCardID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            for (int i = 0; i < 32; i++)
            {
                ret = srcBuf.readUInt8(ref szBtlCardType[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }

            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text collected so far is returned even when visualize stopped early with an
            // error.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Integer fields print in decimal, and byte fields print as two hex digits, such as
            // 0x05.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBattleID]", "{0:d}", dwBattleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDegree]", "0x{0:x2}", bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDropAwardNum]", "0x{0:x2}", bDropAwardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBtlCardCnt]", "0x{0:x2}", bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            // The count is checked before the array header is printed, so an oversized count adds
            // no array output.
            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // printArray is given the entry count, and the loop then appends each ID with a
            // leading space; the separator closes the line.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[BtlCardID]", (long)bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                ret = destBuf.sprintf(" {0:d}", BtlCardID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }
            ret = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            if (32 < bBtlCardCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szBtlCardType]", (long)bBtlCardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            for (int i = 0; i < bBtlCardCnt; i++)
            {
                // Type bytes are appended back to back with no space between them, for example
                // 0x010x02 for two entries.
                ret = destBuf.sprintf("0x{0:x2}", szBtlCardType[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }
            // The result of writing the closing separator is what the method returns.
            ret = destBuf.sprintf("{0}", separator);

            return ret;
        }

        /// <summary>
        /// Validates the buffer as the other wrappers do, so a bad buffer yields
        /// TDR_ERR_INVALID_BUFFER_PARAMETER instead of the size-info error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// This record has no size field, so sizeInfo is never written and the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
