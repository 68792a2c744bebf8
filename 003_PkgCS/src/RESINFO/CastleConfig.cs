/*
 * Serializes a castle level row holding two numbers, a model string kept in a 32-byte array and up
 * to four nested CostConfig entries. pack and unpack use a variable layout: the string travels as
 * a uint length, its text and a zero byte, and only the first wUnlockNum entries are written or
 * read. Each entry is handled by its own pack or unpack with the same cutVer. load reads a fixed
 * layout instead, taking 32 string bytes and all four entries whatever wUnlockNum holds. visualize
 * prints the scalars, the string and each counted entry one level deeper, and the byte[] overloads
 * only validate and wrap the array before delegating.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Castle level row: wood bonus, model name and the wUnlockNum unlock entries (key and value).
    /// </summary>
    public class CastleConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wLevel;
        public uint dwWoodAdd;
        /// <summary>
        /// This is a fixed 32-byte array; pack accepts at most 31 bytes of text, so the terminator
        /// always fits.
        /// </summary>
        public byte[] szModel = new byte[32];
        public ushort wUnlockNum;
        /// <summary>
        /// The array always has four slots, and the constructor fills every one, so the nested
        /// pack, unpack and load calls never meet a null; wUnlockNum says how many slots are in
        /// use.
        /// </summary>
        public CostConfig[] astUnlockList = new CostConfig[4];

        public CastleConfig()
        {
            for (int i = 0; i < 4; i++) astUnlockList[i] = new CostConfig();
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only if the whole row, nested entries
            // included, packed without error.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // A cutVer of 0, or any value above 1, becomes 1, and the clamped value is the one
            // passed on to each CostConfig.pack.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwWoodAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szModel = TdrTypeUtil.cstrlen(szModel);
            // For example, the text abc gives 3, so 4 is written as the length, followed by the
            // three bytes and then the zero; text of 32 or more characters fails with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if (len_szModel >= 32) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szModel + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szModel, len_szModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is written before it is range-checked, so a value above 4 returns
            // TDR_ERR_REFER_SURPASS_COUNT after the count is already in destBuf.
            iRet = destBuf.writeUInt16(wUnlockNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (4 < wUnlockNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Only slots 0 to wUnlockNum-1 go out; for example, with wUnlockNum 2, slots 2 and 3
            // are skipped entirely.
            for (int i = 0; i < wUnlockNum; i++)
            {
                iRet = astUnlockList[i].pack(ref destBuf, cutVer);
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
            // usedSize is reported even if unpack failed partway through the row.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwWoodAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            uint len_szModel = 0;
            // The length prefix counts the terminator, so the text abc arrives with a prefix of 4.
            iRet = srcBuf.readUInt32(ref len_szModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The length must fit both the unread bytes and the 32-byte array, and it must be at
            // least 1 for the terminator, so a prefix of 0 or 33 is rejected.
            if ((int)len_szModel > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szModel > szModel.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szModel) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szModel, (int)len_szModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The last byte read must be zero and the text must end exactly there; for example, a
            // prefix of 4 with the bytes a, b, 0, 0 fails because a text length of 2 plus 1 is not
            // 4.
            if (0 != szModel[len_szModel - 1] || len_szModel != TdrTypeUtil.cstrlen(szModel) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            iRet = srcBuf.readUInt16(ref wUnlockNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is checked before the loop, so the index never goes past the four slots.
            if (4 < wUnlockNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < wUnlockNum; i++)
            {
                iRet = astUnlockList[i].unpack(ref srcBuf, cutVer);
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
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwWoodAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szModel, 32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt16(ref wUnlockNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // All four entry slots are read no matter what wUnlockNum holds, so a loaded row
            // always covers the whole array.
            for (int i = 0; i < 4; i++)
            {
                iRet = astUnlockList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string is taken from the visual buffer even when a print failed partway.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWoodAdd]", "{0:d}", dwWoodAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModel]", szModel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockNum]", "{0:d}", wUnlockNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // This is the same bound as in pack, and slots beyond wUnlockNum are never printed.
            if (4 < wUnlockNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < wUnlockNum; i++)
            {
                // A label line with index i is printed before the entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUnlockList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // Entries are nested one level deeper, so an indent of 2 gives 3, while a negative
                // indent is passed on unchanged.
                iRet = astUnlockList[i].visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array form checks only emptiness and size before wrapping the array for the
            // TdrReadBuf form.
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
            // This returns at once without reading srcBuf, leaving sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
