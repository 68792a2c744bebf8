/*
 * Encodes and decodes one fixed 64-byte, zero-terminated string field, szOpenid. pack writes a
 * 4-byte length slot, then the string bytes and a trailing zero, then goes back and fills the slot
 * with the count of bytes written after it. unpack reads that length and checks it against the
 * unread bytes, the 64-byte field and where the terminator falls. load instead calls disableEndian
 * and reads all 64 bytes with no length prefix. The byte-array overloads only check arguments and
 * wrap the array in a reader or writer before calling the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGangInviteReq : tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// The constructor fixes this at 64 bytes, and pack, unpack and load all depend on that
        /// size. unpack and load read into this same array instead of allocating a new one.
        /// </summary>
        public byte[] szOpenid;

        public CSGangInviteReq()
        {
            szOpenid = new byte[64];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before any writing.
        /// buffer and usedSize change only when packing succeeds, so after an error the caller's
        /// values are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGangInviteReq.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }

            // nOff1 marks the start of the 4-byte length slot and nOff2 the start of the string.
            // The slot is reserved now and filled at the end, once the written length is known.
            Int32 nOff1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 nOff2 = destBuf.getUsedSize();

            Int32 iDateLen = 0;
            iDateLen = TdrTypeUtil.cstrlen(szOpenid);
            // One of the 64 bytes must stay free for the terminator written below, so a string
            // counted at 64 bytes is refused before any of it is written.
            if (iDateLen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_FOR_MAX_DATE_SIZE;
            }
            iRet = destBuf.writeCString(szOpenid, iDateLen);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 nSize = 0;
            // The stored length covers the string plus its terminator, so "abc" gives 3 + 1 = 4.
            // That value goes into the reserved slot at nOff1.
            nSize = destBuf.getUsedSize() - nOff2;
            iRet = destBuf.writeUInt32((UInt32)nSize, nOff1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it then shows how far reading got
            // before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGangInviteReq.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }

            UInt32 sizeInfoOfszOpenid = 0;
            iRet = srcBuf.readUInt32(ref sizeInfoOfszOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The declared length must fit both in the unread bytes and in the 64-byte field, and
            // it must be at least 1 so the terminator has room.
            if ((Int32)sizeInfoOfszOpenid > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_LEFT_SIZE;
            }

            if ((Int32)sizeInfoOfszOpenid > szOpenid.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_FOR_MAX_DATE_SIZE;
            }

            if (1 > sizeInfoOfszOpenid)
            {
                return TdrError.ErrorType.TDR_ERR_ADDR_HAS_TOO_SHORT_DATE_LEN;
            }
            iRet = srcBuf.readCString(ref szOpenid, (Int32)sizeInfoOfszOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last declared byte must be zero, and the cstrlen count plus one must equal the
            // declared length. A length of 4 over "abc" and a zero byte passes (3 + 1 = 4), but 4
            // over "ab" and two zero bytes fails, because the count gives 2 + 1 = 3.
            if (0 != szOpenid[sizeInfoOfszOpenid - 1])
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_MATCH_DATALEN_FOR_USED_VAR_SIZEINFO;
            }

            Int32 iDateLen = 0;
            iDateLen = TdrTypeUtil.cstrlen(szOpenid) + 1;
            if (sizeInfoOfszOpenid != iDateLen)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_MATCH_DATALEN_FOR_USED_VAR_SIZEINFO;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader. It then reads a fixed 64
            // bytes into szOpenid with no length prefix and no terminator checks.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGangInviteReq.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }

            //skip for VAR_SIZEINFO
            Int32 len = 64;
            iRet = srcBuf.readCString(ref szOpenid, len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_SIZEINFO_FOR_VARIABLE_INVALID without reading srcBuf, so sizeInfo
        /// is never set. The byte-array overload only adds its argument checks before calling here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SIZEINFO_FOR_VARIABLE_INVALID;
        }

    }
}
