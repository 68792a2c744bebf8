/*
 * Serializes one ranked player: a nickname, a szPotrait string, a ullHurt total and a wLevel, used
 * as the element type of CSGangDungeonHurtRankPage.astRankList. pack writes each string as a
 * 4-byte length that is back-filled after the bytes plus a terminating zero, and unpack reads that
 * length and checks it against the remaining buffer, the fixed array size and the terminator
 * position. load instead reads both strings as fixed-width fields of 128 and 512 bytes with no
 * length prefix, so the two read paths expect different byte layouts. All methods share the
 * caller's Tdr buffer and advance its position, so field order must match between writer and
 * reader.
 */
namespace PkgCS
{
    public class GangHurtPlayer : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Null-terminated byte string in a 128-byte buffer; at most 127 content bytes can be
        /// packed.
        /// </summary>
        public byte[] szNickName;
        /// <summary>
        /// Null-terminated byte string in a 512-byte buffer; at most 511 content bytes can be
        /// packed.
        /// </summary>
        public byte[] szPotrait;
        public ulong ullHurt;
        public ushort wLevel;

        public GangHurtPlayer()
        {
            // Both buffers are allocated once here; unpack and load write into them in place, and
            // unpack's size checks compare against these lengths.
            szNickName = new byte[128];
            szPotrait = new byte[512];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as the other wrappers: a null or empty array, or a size beyond
            // its length, is rejected before a buffer is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps a cutVer of 0 or above CURRVERSION to CURRVERSION; with both versions at 1
            // every accepted call works at version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // pack host order
            int iBeginPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBeginPos_szNickName = destBuf.getUsedSize();
            // cstrlen counts bytes before the first zero; a length of 128 means no terminator
            // inside the buffer, and the string is rejected instead of being written unterminated.
            int iStrLen_szNickName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName);
            if (iStrLen_szNickName >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_STRING;
            }
            iRet = destBuf.writeCString(szNickName, iStrLen_szNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly because writeCString is given only the content
            // length.
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Length covers content plus terminator, e.g. "abc" gives 3 + 1 = 4, written back at
            // iBeginPos, so the nickname takes 4 + 4 = 8 bytes on the wire.
            int iCount_szNickName = destBuf.getUsedSize() - iBeginPos_szNickName;
            iRet = destBuf.writeUInt32((uint)iCount_szNickName, iBeginPos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // pack host order
            int iBeginPos_szPotrait = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBeginPos_szPotrait_szPotrait = destBuf.getUsedSize();
            int iStrLen_szPotrait = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPotrait);
            if (iStrLen_szPotrait >= 512)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_STRING;
            }
            iRet = destBuf.writeCString(szPotrait, iStrLen_szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iCount_szPotrait = destBuf.getUsedSize() - iBeginPos_szPotrait_szPotrait;
            iRet = destBuf.writeUInt32((uint)iCount_szPotrait, iBeginPos_szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // pack host order
            iRet = destBuf.writeUInt64(ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // pack host order
            iRet = destBuf.writeUInt16(wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize reflects bytes consumed even when iRet is an error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // unpack host order
            uint iCount_szNickName = 0;
            // Reads the 4-byte length that pack back-filled; it counts the terminator as well as
            // the content.
            iRet = srcBuf.readUInt32(ref iCount_szNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length must fit in what is left of the buffer and in the 128-byte array, and
            // must be at least 1 so that a terminator position exists.
            if ((int)iCount_szNickName > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LEFT_BUF_SIZE_TOO_SMALL_FOR_COUNT;
            }
            if ((int)iCount_szNickName > szNickName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_STRING;
            }
            if (1 > iCount_szNickName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_EXTENSION;
            }
            iRet = srcBuf.readCString(ref szNickName, (int)iCount_szNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte read must be the zero terminator; readCString copies exactly
            // iCount_szNickName bytes into the array.
            if (0 != szNickName[iCount_szNickName - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_STOP_CHAR;
            }
            // The first zero must be the last byte read: a length of 4 holding "ab\0\0" gives
            // cstrlen 2, so 2 + 1 = 3 ≠ 4 and the record is rejected.
            int iUsedCount_szNickName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickName) + 1;
            if (iCount_szNickName != iUsedCount_szNickName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_STOP_CHAR;
            }

            // unpack host order
            uint iCount_szPotrait = 0;
            // szPotrait goes through the same four checks and terminator tests, bounded by its
            // 512-byte array.
            iRet = srcBuf.readUInt32(ref iCount_szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iCount_szPotrait > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LEFT_BUF_SIZE_TOO_SMALL_FOR_COUNT;
            }
            if ((int)iCount_szPotrait > szPotrait.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_STRING;
            }
            if (1 > iCount_szPotrait)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_EXTENSION;
            }
            iRet = srcBuf.readCString(ref szPotrait, (int)iCount_szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szPotrait[iCount_szPotrait - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_STOP_CHAR;
            }
            int iUsedCount_szPotrait = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPotrait) + 1;
            if (iCount_szPotrait != iUsedCount_szPotrait)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_STOP_CHAR;
            }

            // unpack host order
            iRet = srcBuf.readUInt64(ref ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt16(ref wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer ||0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // load reads a fixed layout with no length prefixes, so its input is not the output of
            // pack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // unpack host order
            
            int iCount_szNickName = 128;
            iRet = srcBuf.readCString(ref szNickName, iCount_szNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            
            int iCount_szPotrait = 512;
            iRet = srcBuf.readCString(ref szPotrait, iCount_szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt64(ref ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt16(ref wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Strings are printed with printString from their byte buffers, while ullHurt and
            // wLevel are printed as decimal numbers.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHurt]", "{0:d}", ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Unlike the other byte[] wrappers, there is no null test here; only an empty array or an
        /// oversize size is rejected.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged; every call returns
        /// TDR_ERR_USER_CHECK_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CHECK_ERROR;
        }


    }
}
