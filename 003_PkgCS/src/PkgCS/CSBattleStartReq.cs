/*
 * Serializes a battle-start message made of fixed fields, a six-entry item array, a
 * length-prefixed string and three fields added in later versions. The cutVer argument decides
 * which versioned fields are written or read. pack writes the fields in declaration order into a
 * TdrWriteBuf, and unpack reads the same layout back while checking the string's length prefix.
 * load instead reads the string as a fixed 64-byte count with no prefix. The byte-array overloads
 * validate the array and wrap it before delegating, and visualize prints every field regardless of
 * version.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBattleStartReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION 25 is the newest layout. The VERSION_ constants give the first version that
        /// carries each later field, so a cutVer from 3 to 24 includes the string and both pay
        /// fields but not tClientStartTime.
        /// </summary>
        public static readonly uint CURRVERSION = 25;

        public ushort wLevel;
        public byte bDegree;
        /// <summary>
        /// wItemCount travels as its own field; pack, unpack and load always process all six
        /// ItemList slots, whatever its value.
        /// </summary>
        public ushort wItemCount;
        /// <summary>
        /// The serialization loops index six entries directly, so this array must keep at least six
        /// slots.
        /// </summary>
        public uint[] ItemList;
        public ushort wMode;
        /// <summary>
        /// A 64-byte buffer holding a zero-terminated string; pack accepts at most 63 content bytes
        /// so the terminator fits.
        /// </summary>
        public byte[] szFriendOpenid;
        public static readonly uint VERSION_szFriendOpenid = 3;
        public byte bHeroHelpFightPayType;
        public static readonly uint VERSION_bHeroHelpFightPayType = 3;
        public uint dwHeroHelpFightPayValue;
        public static readonly uint VERSION_dwHeroHelpFightPayValue = 3;
        /// <summary>
        /// Written as an unsigned 64-bit value, and printed by visualize as a TDR date-time.
        /// </summary>
        public ulong tClientStartTime;
        public static readonly uint VERSION_tClientStartTime = 25;

        public CSBattleStartReq()
        {
            // The arrays are allocated here because every serialization method indexes them
            // directly; construct() neither allocates nor resets them.
            ItemList = new uint[6];
            szFriendOpenid = new byte[64];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array or a size larger than the array is rejected before a
            // TdrWriteBuf is created.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only a successful pack replaces the caller's buffer and usedSize; on error,
                // partially written bytes are not reported through usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer: 0 or anything above 25 becomes 25, so from here on cutVer lies
            // between 1 and 25.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            uint version = BASEVERSION;
            if (version > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The base fields take 2+1+2+6×4+2 = 31 bytes and are present at every version.
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wItemCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All six slots are written, even when wItemCount is smaller.
            for (int i = 0; i < 6; i++) 
            {
                iRet = destBuf.writeUInt32(ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = destBuf.writeUInt16(wMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The string is sent only when cutVer is at least 3.
            if (VERSION_szFriendOpenid <= cutVer)
            {
                int szFriendOpenid_Oft = 0;
                // Remembers the offset of the 4-byte length prefix and reserves room for it, so
                // the real count can be written there once the string is out.
                szFriendOpenid_Oft = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int szFriendOpenid_Start = destBuf.getUsedSize();
                int szFriendOpenid_Len = TdrTypeUtil.cstrlen(szFriendOpenid);
                // Lengths of 64 or more are rejected because the array holds 64 bytes including
                // the terminator written next; 63 content bytes give a prefix of 64, the largest
                // value allowed.
                if (szFriendOpenid_Len >= 64)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szFriendOpenid, szFriendOpenid_Len);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The terminator is written explicitly, so the count includes it: for "abc" the
                // prefix is 3+1 = 4.
                iRet = destBuf.writeUInt8((byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int szFriendOpenid_End = destBuf.getUsedSize();
                uint szFriendOpenid_count = (uint)(szFriendOpenid_End - szFriendOpenid_Start);

                // Backpatches the measured count into the slot reserved earlier.
                iRet = destBuf.writeUInt32((uint)szFriendOpenid_count, szFriendOpenid_Oft);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // The two pay fields share version 3 with the string, so all three appear or disappear
            // together.
            if (VERSION_bHeroHelpFightPayType <= cutVer)
            {
                iRet = destBuf.writeUInt8(bHeroHelpFightPayType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            if (VERSION_dwHeroHelpFightPayValue <= cutVer)
            {
                iRet = destBuf.writeUInt32(dwHeroHelpFightPayValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // At cutVer 25 the whole message is 31 + 4 + count + 1 + 4 + 8 bytes, for example 52
            // bytes when the string is "abc".
            if (VERSION_tClientStartTime <= cutVer)
            {
                iRet = destBuf.writeUInt64(tClientStartTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize reflects the bytes consumed even if unpack stops on an error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same clamping as pack, so the reader must pass the cutVer the writer used,
            // or later fields will be read from the wrong offsets.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            uint version = BASEVERSION;
            if (version > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wItemCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i = 0; i < 6; i++) 
            {
                // Reads all six slots in order, matching pack's fixed loop.
                iRet = srcBuf.readUInt32(ref ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt16(ref wMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_szFriendOpenid <= cutVer)
            {
                uint szFriendOpenid_count = 0;
                // The 4-byte count that pack backpatched is read first and then validated before
                // any string bytes are read.
                iRet = srcBuf.readUInt32(ref szFriendOpenid_count);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The checks run in order: the count must fit in the remaining input, must not
                // exceed the 64-byte array, and must be at least 1 to hold the terminator.
                if (szFriendOpenid_count > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if (szFriendOpenid_count > szFriendOpenid.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > szFriendOpenid_count)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                // Reads exactly count bytes, terminator included, into szFriendOpenid.
                iRet = srcBuf.readCString(ref szFriendOpenid, (int)szFriendOpenid_count);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The last byte read must be the zero terminator that pack appended.
                if (0 != szFriendOpenid[szFriendOpenid_count-1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Compares the count with cstrlen(szFriendOpenid)+1, the same measure pack used,
                // so a packed "abc" with prefix 4 passes.
                int __tmp_szFriendOpenid_len = TdrTypeUtil.cstrlen(szFriendOpenid)+1;
                if (szFriendOpenid_count != __tmp_szFriendOpenid_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            if (VERSION_bHeroHelpFightPayType <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHeroHelpFightPayType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // Below version 3 the pay type is reset to 0 rather than keeping an earlier value;
                // szFriendOpenid gets no such reset.
                bHeroHelpFightPayType = 0;
            }
            if (VERSION_dwHeroHelpFightPayValue <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwHeroHelpFightPayValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // The pay value is likewise zeroed when cutVer is below 3.
                dwHeroHelpFightPayValue = 0;
            }
            if (VERSION_tClientStartTime <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref tClientStartTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // tClientStartTime is zeroed for any cutVer below 25.
                tClientStartTime = 0;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is updated from the read buffer even when load returns an error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the read buffer before reading.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            uint version = BASEVERSION;
            if (version > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wItemCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i = 0; i < 6; i++) 
            {
                iRet = srcBuf.readUInt32(ref ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt16(ref wMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_szFriendOpenid <= cutVer)
            {
                // Passes a fixed count of 64 to readCString, with no prefix and none of unpack's
                // length and terminator checks, so load expects a different string layout from the
                // one pack writes.
                int szFriendOpenid_count = (int)64;
                iRet = srcBuf.readCString(ref szFriendOpenid, szFriendOpenid_count);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            if (VERSION_bHeroHelpFightPayType <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHeroHelpFightPayType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bHeroHelpFightPayType = 0;
            }
            if (VERSION_dwHeroHelpFightPayValue <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwHeroHelpFightPayValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwHeroHelpFightPayValue = 0;
            }
            if (VERSION_tClientStartTime <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref tClientStartTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                tClientStartTime = 0;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            // The text collected in a new TdrVisualBuf is assigned to buffer even if formatting
            // fails partway.
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Byte fields are shown as two hex digits, so bDegree 10 prints as 0x0a; the word and
            // dword fields print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDegree]", "0x{0:x2}", bDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wItemCount]", "{0:d}", wItemCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // printArray writes the label for six items. Each value then follows with a leading
            // space, and the separator written afterwards closes the line.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemList]", 6);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i=0; i<6; i++) 
            {
                iRet = destBuf.sprintf(" {0:d}", ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMode]", "{0:d}", wMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // visualize prints every field, including the versioned ones, regardless of which
            // cutVer last filled them.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFriendOpenid]", szFriendOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroHelpFightPayType]", "0x{0:x2}", bHeroHelpFightPayType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroHelpFightPayValue]", "{0:d}", dwHeroHelpFightPayValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // tClientStartTime goes through the date-time printer instead of being shown as a raw
            // number.
            iRet = TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientStartTime]", tClientStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size beyond the array, then defers to the overload
            // below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Size info is not set for this message, so the result is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
