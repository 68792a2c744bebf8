/*
 * Serializes a request made of a 4-byte C-string field and a nested PlayerData record. pack writes
 * a 4-byte length prefix, then the string and a 0 terminator, then the record. unpack reads the
 * prefix and checks it against the array size and the terminator. load reads the string as a fixed
 * 4-byte block with no prefix, after calling disableEndian on the buffer. The byte-array overloads
 * wrap the array in a TdrWriteBuf or TdrReadBuf and forward to the buffer overloads, and each step
 * returns the first error it meets.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class SetDotaPVPDataReq : tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Sized to 4 bytes by the constructor; pack accepts at most 3 characters, so the 0
        /// terminator still fits.
        /// </summary>
        public byte[] szUpdateType;
        public PlayerData stPlayerData;
        public SetDotaPVPDataReq()
        {
            this.szUpdateType = new byte[((Int32)4)];
            this.stPlayerData = new PlayerData();
        }
        /// <summary>
        /// Resets only the nested record through its own construct; szUpdateType keeps its bytes.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = this.stPlayerData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            // buffer and usedSize change only when packing succeeds; on success buffer is
            // reassigned to whatever getBeginPtr returns.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means current; with both constants at 1,
            // every input ends up as 1 here, so the next check passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iStartOff marks where the length prefix goes; reserve skips its 4 bytes so the
            // string can be written first and its real length patched in afterwards.
            Int32 iStartOff = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 iBeginDataOff = destBuf.getUsedSize();

            Int32 iLen;
            iLen = TdrTypeUtil.cstrlen(this.szUpdateType);
            // The string must leave room for its terminator in the 4-byte field: a length of 3 or
            // less passes, 4 or more is rejected before anything is written.
            if (iLen >= (Int32)4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szUpdateType, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written separately because writeCString is given only iLen bytes.
            iRet = destBuf.writeUInt8((Byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Counts the string plus its terminator; for "AB" this is 2 + 1 = 3, which is stored
            // in the reserved prefix at iStartOff.
            Int32 iPackLen = destBuf.getUsedSize() - iBeginDataOff;

            iRet = destBuf.writeUInt32((UInt32)iPackLen, iStartOff);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = this.stPlayerData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);
            // usedSize is set even when unpacking fails, so it shows how far reading got.
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            UInt32 iPackLen = 0;
            iRet = srcBuf.readUInt32(ref iPackLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The prefix is checked before any string read: it must fit the remaining input and
            // the 4-byte array, and be at least 1 for the terminator, so 0 and 5 are both
            // rejected.
            if ((Int32)iPackLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((Int32)iPackLen > this.szUpdateType.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((Int32)(1) > iPackLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szUpdateType, (Int32)iPackLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte must be the terminator and no earlier byte may be 0: 'A','B',0 with
            // prefix 3 gives cstrlen 2, and 2 + 1 = 3 matches; 'A',0,0 gives 1 + 1 = 2 and is
            // rejected.
            if (0 != szUpdateType[iPackLen - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            Int32 iLen = TdrTypeUtil.cstrlen(szUpdateType) + 1;
            if ((UInt32)iLen != iPackLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = this.stPlayerData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the caller's buffer, and that same buffer object is then
            // handed to the nested load.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Unlike unpack, there is no length prefix and no terminator check here: the full
            // 4-byte field is always read.
            Int32 iLen = 4;
            iRet = srcBuf.readCString(ref szUpdateType, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = this.stPlayerData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpdateType]", this.szUpdateType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed through unchanged; otherwise the record prints one level
            // deeper, e.g. indent 2 becomes 3.
            if (0 > indent)
            {
                iRet = this.stPlayerData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stPlayerData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
}
