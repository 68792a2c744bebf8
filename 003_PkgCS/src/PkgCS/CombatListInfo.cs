// 本文件自动生成，请不要随意改动

using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Holds one combat list entry (a news id, troop type, attacking and defending player records,
    /// two end times, a territory name and a territory type) and converts it to and from bytes.
    /// construct resets the fields, pack writes them in a fixed order into a TdrWriteBuf, and
    /// unpack reads the same order back, with the name carried as a 4-byte length followed by its
    /// zero-terminated bytes. load reads the same fields but takes the name with a fixed count of
    /// 64 and no length, after calling disableEndian on the buffer. visualize prints each field as
    /// a labelled line and descends into both player records, while getSizeInfo only reports not
    /// implemented.
    /// </summary>
    public class CombatListInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest and current layout version; pack, unpack and load each clamp their cutVer to
        /// CURRVERSION and reject anything below BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ulong ullNewsId; /*战报ID*/

        public byte bTroopType;

        public CombatDetailPlayerInfo stAttPlayer; /*进攻方*/

        public CombatDetailPlayerInfo stDefPlayer; /*防守方*/

        public uint dwGatherOverTime; /*采集结束时间*/

        public uint dwWalkOverTime; /*行军结束时间*/

        /// <summary>
        /// Fixed 64-byte array read as a zero-terminated string; pack accepts at most 63 bytes
        /// before the first zero so the terminator still fits, and unpack refuses lengths above the
        /// array length.
        /// </summary>
        public byte[] szTerritoryName; /*目标城池名称*/

        public sbyte chTerritoryType;

        /// <summary>
        /// Allocates both nested records and the 64-byte name array, so a fresh instance has
        /// non-null members for pack, unpack and visualize to work on.
        /// </summary>
        public CombatListInfo()
        {
            stAttPlayer = new CombatDetailPlayerInfo();
            stDefPlayer = new CombatDetailPlayerInfo();
            szTerritoryName = new byte[64];
        }

        /// <summary>
        /// Zeroes the scalar fields and delegates to both player records, returning the first
        /// nested error at once; fields set after that point then keep their earlier values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            ullNewsId = 0;

            bTroopType = (byte)(0);

            iRet = stAttPlayer.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stDefPlayer.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            dwGatherOverTime = 0;

            dwWalkOverTime = 0;

            chTerritoryType = 0;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, then packs into the
        /// first size bytes. Only on success are buffer and usedSize updated, buffer being
        /// reassigned to the array the write buffer ends up holding; on failure usedSize keeps its
        /// earlier value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With both versions at 1, a cutVer of 0, 1 or 5 all become 1, so every call goes on
            // with version 1 and the base check passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE;
            }

            // Values are written back to back with no field markers in this method, so this order
            // must match unpack and load exactly.
            iRet = destBuf.writeUInt64(ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stAttPlayer.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stDefPlayer.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwGatherOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwWalkOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Remembers where the 4-byte length slot sits and skips over it, because the name's
            // byte count is only known after the name is written.
            int iCurVerLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Start of the name bytes; the reserved slot later gets the distance from here to the
            // write position after the terminator.
            int iCurVerPackLen = destBuf.getUsedSize();
            int iNameUsedSize = TdrTypeUtil.cstrlen(szTerritoryName);
            // A name with 64 or more bytes before its first zero leaves no room for a terminator
            // in the 64-byte array, so it is refused before any name byte is written.
            if (iNameUsedSize >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
            }
            iRet = destBuf.writeCString(szTerritoryName, iNameUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Writes the terminating zero explicitly after the name bytes; a 5-byte name thus
            // occupies 6 bytes and the back-filled length is 6.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCurVerPackUseSize = destBuf.getUsedSize() - iCurVerPackLen;

            // Writes the measured count into the reserved slot at its saved offset, so unpack can
            // read the length before the name.
            iRet = destBuf.writeUInt32((uint)iCurVerPackUseSize, iCurVerLenPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt8(chTerritoryType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike the pack wrapper, usedSize is set even when unpacking fails, reporting how many
        /// bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE;
            }

            // Reads in exactly the order pack writes, with nested records delegated to their own
            // unpack.
            iRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stAttPlayer.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stDefPlayer.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGatherOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwWalkOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint iCurVerUnpackLen = 0;
            // Reads the 4-byte length that pack back-filled and checks it against the bytes still
            // unread before using it as a count.
            iRet = srcBuf.readUInt32(ref iCurVerUnpackLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            else if ((int)iCurVerUnpackLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_FOR_UNPACK;
            }
            // The length includes the terminator, so it must lie between 1 and the array length of
            // 64; a length of 0 would leave no last byte to test for the ending zero.
            if ((int)iCurVerUnpackLen > szTerritoryName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
            }
            else if (((uint)1) > iCurVerUnpackLen)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_STR_LENGTH;
            }
            iRet = srcBuf.readCString(ref szTerritoryName, (int)iCurVerUnpackLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            else if (0 != szTerritoryName[(int)iCurVerUnpackLen - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
            }
            // A zero last byte is not enough: cstrlen stops at the first zero, so a length of 6
            // holding three letters, a zero, a letter and a zero gives 3 + 1 = 4, not 6, and is
            // refused.
            int iUnpackCntLen = TdrTypeUtil.cstrlen(szTerritoryName) + 1;
            if (iCurVerUnpackLen != iUnpackCntLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
            }
            // The territory type follows the name in the stream, matching its place in pack.
            iRet = srcBuf.readInt8(ref chTerritoryType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same parameter checks as the unpack wrapper, and usedSize is likewise set whether or not
        /// loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same fields in the same order as unpack, but through the nested records' load
        /// methods and with a different name layout.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's buffer and is not reversed here, so later
            // reads from the same TdrReadBuf happen after this call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE;
            }

            iRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stAttPlayer.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stDefPlayer.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGatherOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwWalkOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // No length prefix is read here: the name is taken with a count of 64, the full array
            // size, and the length and terminator checks that unpack makes are not applied.
            int iLoadUseSize = 64;
            iRet = srcBuf.readCString(ref szTerritoryName, iLoadUseSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref chTerritoryType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands it back through buffer even when a
        /// field fails, so buffer may then hold only the lines printed before the error.
        /// </summary>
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

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Byte-sized fields such as the troop and territory types print as two hex digits,
            // while the id and both times print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopType]", "0x{0:x2}", bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Prints a header line for the nested record and then its fields; a negative indent is
            // passed through unchanged while a non-negative one is raised by 1, so at indent 2 the
            // player fields print at 3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttPlayer]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stAttPlayer.visualize(ref destBuf, indent, separator);
                
            }
            else
            {
                iRet = stAttPlayer.visualize(ref destBuf, indent+1, separator);
                
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefPlayer]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stDefPlayer.visualize(ref destBuf, indent, separator);
                
            }
            else
            {
                iRet = stDefPlayer.visualize(ref destBuf, indent+1, separator);
                
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGatherOverTime]", "{0:d}", dwGatherOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWalkOverTime]", "{0:d}", dwWalkOverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTerritoryName]", szTerritoryName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chTerritoryType]", "0x{0:x2}", chTerritoryType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks only that the array is non-empty and holds at least size bytes, then defers to
        /// the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Leaves sizeInfo untouched and reports not implemented for any input, so callers cannot
        /// obtain an entry's size from this class.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
        }
    }
}
