/*
 * Holds one military camp record: a 16-bit id, three byte strings kept in fixed 32-, 32- and
 * 128-byte arrays, an army count, and up to RESINFOMacros.MAX_ARMY_COUNT 16-bit army ids. pack and
 * unpack use a compact layout in which each string is prefixed by its length and only bArmyNum ids
 * follow the count. load instead reads a fixed-width row in which every string field and every id
 * slot is present. The byte[] overloads wrap the array and defer to the buffer overloads.
 * visualize prints the same fields but lists only the first bArmyNum ids.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Military camp row: id, name, icon sprite, description and the armies the camp trains.
    /// </summary>
    public class MilitaryCampConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wID;
        /// <summary>
        /// Strings are held as zero-terminated bytes, and the array length is the capacity
        /// including the terminator, so at most 31 text bytes fit.
        /// </summary>
        public byte[] szName = new byte[32];
        public byte[] szIcon = new byte[32];
        /// <summary>
        /// The same rule applies with a 128-byte capacity, which allows at most 127 text bytes.
        /// </summary>
        public byte[] szDesc = new byte[128];
        /// <summary>
        /// This is the number of ArmyIds entries in use; pack, unpack and visualize reject any
        /// value above MAX_ARMY_COUNT.
        /// </summary>
        public byte bArmyNum;
        /// <summary>
        /// The array is allocated once at full capacity. unpack overwrites only the first bArmyNum
        /// slots, so later slots keep whatever they held before.
        /// </summary>
        public ushort[] ArmyIds = new ushort[RESINFOMacros.MAX_ARMY_COUNT];

        public MilitaryCampConfig()
        {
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
            // On failure buffer and usedSize are left untouched, even though some bytes may
            // already be in destBuf.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Any cutVer of 0 or above 1 is treated as 1; with both versions at 1, the too-small
            // branch never fires.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = destBuf.writeUInt16(wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szName = TdrTypeUtil.cstrlen(szName);
            // A length of 32 would leave no byte for the terminator. For example, a 5-byte name
            // passes and takes 4 + 5 + 1 = 10 bytes on the wire.
            if (len_szName >= 32) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szName + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szName, len_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A string goes out as its length (text plus terminator), the text and a zero byte.
            int len_szIcon = TdrTypeUtil.cstrlen(szIcon);
            if (len_szIcon >= 32) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szIcon + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szIcon, len_szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            int len_szDesc = TdrTypeUtil.cstrlen(szDesc);
            // The description follows the same prefix, text and zero-byte layout, with up to 127
            // text bytes.
            if (len_szDesc >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            iRet = destBuf.writeUInt32((uint)(len_szDesc + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeCString(szDesc, len_szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is written before it is range-checked, so a count above MAX_ARMY_COUNT
            // fails with the count byte already in destBuf.
            iRet = destBuf.writeUInt8(bArmyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (bArmyNum > RESINFOMacros.MAX_ARMY_COUNT) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Only the ids in use are written, 2 bytes each; three armies add 6 bytes.
            for (int i = 0; i < bArmyNum; i++)
            {
                iRet = destBuf.writeUInt16(ArmyIds[i]);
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
            // usedSize reflects the bytes consumed up to a failure as well as after a success.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // cutVer is clamped the same way as in pack before any field is read.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt16(ref wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            uint len_szName = 0;
            iRet = srcBuf.readUInt32(ref len_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Three checks come before reading a string. The declared length, terminator included,
            // must fit in what is left of the buffer, must not exceed the 32-byte field, and must
            // be at least 1 to hold the terminator.
            if ((int)len_szName > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szName > szName.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szName) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szName, (int)len_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // After the read, the last byte must be zero and must be the first zero. A length of 6
            // holding Alpha and a terminator passes. A length of 7 with a zero after the second
            // byte gives cstrlen 2, and 2 + 1 ≠ 7, so it fails with TDR_ERR_STR_LEN_CONFLICT.
            if (0 != szName[len_szName - 1] || len_szName != TdrTypeUtil.cstrlen(szName) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            uint len_szIcon = 0;
            iRet = srcBuf.readUInt32(ref len_szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if ((int)len_szIcon > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szIcon > szIcon.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szIcon) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szIcon, (int)len_szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The icon goes through the same checks against its 32-byte field.
            if (0 != szIcon[len_szIcon - 1] || len_szIcon != TdrTypeUtil.cstrlen(szIcon) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            uint len_szDesc = 0;
            iRet = srcBuf.readUInt32(ref len_szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The description goes through the same checks against its 128-byte field.
            if ((int)len_szDesc > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len_szDesc > szDesc.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len_szDesc) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref szDesc, (int)len_szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (0 != szDesc[len_szDesc - 1] || len_szDesc != TdrTypeUtil.cstrlen(szDesc) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            iRet = srcBuf.readUInt8(ref bArmyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is checked before the loop so that ArmyIds[i] never indexes past the
            // array.
            if (bArmyNum > RESINFOMacros.MAX_ARMY_COUNT) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < bArmyNum; i++)
            {
                iRet = srcBuf.readUInt16(ref ArmyIds[i]);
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
            // usedSize is set whether or not load succeeds.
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
            // A row's size is fixed at 2 + 32 + 32 + 128 + 1 = 195 bytes plus 2 per army slot,
            // whatever bArmyNum holds.
            iRet = srcBuf.readUInt16(ref wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szName, 32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Table rows hold the string in a fixed-width field.
            iRet = srcBuf.readCString(ref szIcon, 32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The description also uses its full 128-byte width, with no length prefix and no
            // terminator check.
            iRet = srcBuf.readCString(ref szDesc, 128);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // bArmyNum is stored as read; the id loop below counts to MAX_ARMY_COUNT, not to this
            // value.
            iRet = srcBuf.readUInt8(ref bArmyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The fixed layout always stores every slot, so the reader stays in step with the next row.
            for (int i = 0; i < RESINFOMacros.MAX_ARMY_COUNT; i++)
            {
                iRet = srcBuf.readUInt16(ref ArmyIds[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count prints as two hex digits, so 5 shows as 0x05, while the id prints in
            // decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyNum]", "0x{0:x2}", bArmyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is checked before printing so that the loop stays within ArmyIds.
            if (bArmyNum > RESINFOMacros.MAX_ARMY_COUNT) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // This prints the [ArmyIds] label with the count. The ids are then appended, each
            // preceded by a space, and one separator closes the list; ids 4, 9 and 12 append ' 4 9
            // 12'.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ArmyIds]", bArmyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < bArmyNum; i++)
            {
                iRet = destBuf.sprintf(" {0:d}", ArmyIds[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Once the parameter check passes, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO,
            // because the overload below returns it without reading anything.
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The row carries no size prefix.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
