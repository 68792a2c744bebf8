/*
 * Serializes a single 128-byte C-style string field, szRoleName, in two different layouts. pack
 * and unpack use a variable layout: pack reserves a 4-byte size slot, writes the string bytes and
 * a terminating zero, then back-fills the slot once the length is known. unpack checks that size
 * against the remaining input, the array capacity and the terminator. load instead calls
 * disableEndian and reads a fixed 128-byte field with no size prefix, so its input layout differs
 * from what pack writes. The byte-array wrappers report bad arguments as
 * TDR_ERR_INVALID_PARAMETER.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class MapRoleName : tsf4g_csharp_interface
    {
        //! 生成数据时保证最后一个字符为\0
        public byte[] szRoleName;

        public MapRoleName()
        {
            // Fixed capacity of 128 bytes. pack rejects strings of 128 or more characters, unpack
            // rejects sizes above this array's length, and load always reads this many bytes.
            szRoleName = new byte[128];
        }

        /// <summary>
        /// Leaves szRoleName untouched, so its previous contents survive construct.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// On success buffer and usedSize are updated; on failure usedSize keeps the caller's
        /// value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With both constants at 1, any cutVer becomes 1 here. The too-small error code is
            // TDR_ERR_VERSION_LESS_THAN_BASE_VERSION, not the TDR_ERR_CUTVER_TOO_SMALL used by the
            // other two records.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 记录基本类型数值传输大小
            int temp1 = destBuf.getUsedSize();
            // temp1 marks where the 4-byte size will go. reserve advances past that slot so the
            // string lands after it, and temp2 is where the counted bytes begin.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int temp2 = destBuf.getUsedSize();

            // 计算不大于szRoleName最大长度
            int actualSzRoleName = TdrTypeUtil.cstrlen(this.szRoleName);

            // cstrlen counts the bytes before the first zero. A length of 128 or more leaves no
            // room for the terminator in 128 bytes, so the method returns with the 4-byte slot
            // already reserved but still unfilled.
            if (!(actualSzRoleName < 128))
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            iRet = destBuf.writeCString(this.szRoleName, actualSzRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written on its own, because writeCString is given only the counted
            // length.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 实际传输基本类型数值传输大小
            int temp3 = destBuf.getUsedSize() - temp2; UInt32 realSize1 = (UInt32)temp3;
            // Back-fills the slot at temp1 with the number of bytes written after it. Example:
            // 'abc' gives 3 string bytes plus 1 terminator, so 4 is stored and the whole encoding
            // takes 8 bytes.
            iRet = destBuf.writeUInt32(realSize1, temp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Rejects the same bad arguments as pack; usedSize is assigned even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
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
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 读取基本类型数值传输大小
            UInt32 realSize1 = 0;
            // Reads the 4-byte size that pack back-filled; it counts the terminator as well as the
            // string bytes.
            iRet = srcBuf.readUInt32(ref realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 检查是否超出可用的网络数据大小
            if ((int)realSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LACK_BUF;
            }
            // The size must fit both the remaining input, checked above, and the array. For
            // example, 129 fails here, 0 fails just below, and 1 is an empty string holding only
            // its terminator.
            int iTotalSize_szRoleName = szRoleName.GetLength(0);
            if ((int)realSize1 > iTotalSize_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            if (1 > realSize1)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_SIZEINFO;
            }

            // Reads exactly realSize1 bytes into the start of szRoleName.
            iRet = srcBuf.readCString(ref this.szRoleName, (int)realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte read must be the terminating zero.
            if (0 != szRoleName[(realSize1 - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }
            // Rejects embedded zeros. Example: size 4 with bytes a,0,c,0 passes the last-byte
            // check, but cstrlen gives 1, so 2 does not equal 4 and decoding fails.
            int check_sizeinfo_szRoleName = TdrTypeUtil.cstrlen(this.szRoleName) + 1;
            if (realSize1 != check_sizeinfo_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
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
            // disableEndian is called on the source buffer before any read, as in the other
            // records' load.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // Always reads a fixed 128 bytes, with no size prefix and none of unpack's terminator
            // checks.
            int iTotalSzRoleName = (int)128;
            iRet = srcBuf.readCString(ref this.szRoleName, iTotalSzRoleName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // printString receives the whole 128-byte array.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Validates the array and forwards it; the result comes only from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_NOT_VARIABLE_STRUCT and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
        }

        /// <summary>
        /// Both are 1. Static readonly fields are initialized before any instance exists, so
        /// declaring them after the methods that use them does not matter.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
