/*
 * Converts a player entry of nickname, portrait, hurt total, level and gang name to and from TDR
 * buffers, and renders it as text. Each string lives in a fixed byte array of 128, 512 or 32 bytes
 * holding a zero-terminated value. pack and unpack treat each string as a 32-bit length followed
 * by its bytes and terminator, with the 64-bit hurt and 16-bit level between the second and third
 * strings. load reads fixed widths instead, consuming the whole of each array. The byte-array
 * overloads validate the array and delegate to the buffer overloads.
 */
using System;
namespace PkgCS
{
    public class GlobalGangHurtPlayer : tsf4g_csharp_interface
    {
        public byte[] szNickName;
        public byte[] szPotrait;
        public ulong ullHurt;
        public ushort wLevel;
        public byte[] szGangName;
        /// <summary>
        /// The arrays are sized to the string limits that pack and unpack enforce. unpack and load
        /// fill them in place, so they must exist before any read.
        /// </summary>
        public GlobalGangHurtPlayer()
        {
            this.szNickName = new byte[0x80];
            this.szPotrait = new byte[0x200];
            this.szGangName = new byte[0x20];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType success = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return success;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // size may be smaller than the array but not larger. buffer and usedSize are
            // reassigned only when packing succeeds.
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            ret = this.pack(ref dest, cutVer);
            if ((ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = dest.getBeginPtr();
                usedSize = dest.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // These locals are reused for each string. iDataLenPos is where the string's length
            // prefix goes, and iInfoBegin is where its bytes start.
            int iDataLenValue = 0;
            int iInfoBegin = 0;
            int iDataLenRefer = 0;
            int iDataLenPos = 0;
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // reserve leaves four bytes for the nickname's length, which is filled in once the
            // string and its terminator are written.
            iDataLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iInfoBegin = destBuf.getUsedSize();
            iDataLenValue = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szNickName);
            // cstrlen must stay below 128 so the terminator still fits within the array's width. A
            // nickname with no zero byte in range is rejected here.
            if (!((128 > iDataLenValue)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szNickName, iDataLenValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = destBuf.writeUInt8(0);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // Example: nickname "Bo" writes 'B', 'o' and 0, so iDataLenRefer is 3, and that value
            // is written into the slot reserved at iDataLenPos.
            iDataLenRefer = (destBuf.getUsedSize() - iInfoBegin);
            iRet = destBuf.writeUInt32(((UInt32)iDataLenRefer), iDataLenPos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // The portrait repeats the same reserve, write and patch sequence, limited to 511
            // characters before the terminator.
            iDataLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iInfoBegin = destBuf.getUsedSize();
            iDataLenValue = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPotrait);
            if (!((512 > iDataLenValue)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szPotrait, iDataLenValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = destBuf.writeUInt8(0);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iDataLenRefer = (destBuf.getUsedSize() - iInfoBegin);
            iRet = destBuf.writeUInt32(((UInt32)iDataLenRefer), iDataLenPos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // Hurt and level follow with no prefix: eight bytes, then two.
            iRet = destBuf.writeUInt64(this.ullHurt);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = destBuf.writeUInt16(this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // The gang name uses the same prefixed layout, limited to 31 characters before the
            // terminator.
            iDataLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iInfoBegin = destBuf.getUsedSize();
            iDataLenValue = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szGangName);
            if (!((32 > iDataLenValue)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szGangName, iDataLenValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = destBuf.writeUInt8(0);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iDataLenRefer = (destBuf.getUsedSize() - iInfoBegin);
            iRet = destBuf.writeUInt32(((UInt32)iDataLenRefer), iDataLenPos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.unpack(ref src, cutVer);
            // usedSize is set whether or not unpacking succeeded, reporting how far reading got.
            usedSize = src.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // One variable holds each of the three length prefixes in turn, so each string's
            // checks use only its own prefix.
            uint iDataLenRefer = 0;
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref iDataLenRefer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // Each prefix is checked in order. It must fit the remaining input, must not exceed
            // the destination array, and must be at least 1 because it counts the terminator.
            if ((((int)iDataLenRefer > srcBuf.getLeftSize())))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((((int)iDataLenRefer > this.szNickName.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1 > iDataLenRefer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szNickName, ((int)iDataLenRefer));
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // The prefix must end exactly at the first zero byte. With a prefix of 3, "Bo" plus a
            // zero passes. "B" followed by two zeros fails the next check, because cstrlen plus
            // one is 2.
            if ((0 != this.szNickName[iDataLenRefer - 1]))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if ((iDataLenRefer != (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szNickName) + 1)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The portrait's prefix is read only after the nickname passed every check, so an
            // error leaves later fields as they were.
            iRet = srcBuf.readUInt32(ref iDataLenRefer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if ((((int)iDataLenRefer > srcBuf.getLeftSize())))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((((int)iDataLenRefer > this.szPotrait.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1 > iDataLenRefer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szPotrait, ((int)iDataLenRefer));
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if ((0 != this.szPotrait[iDataLenRefer - 1]))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if ((iDataLenRefer != (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPotrait) + 1)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Hurt and level are read as fixed widths between the portrait and the gang name,
            // matching pack.
            iRet = srcBuf.readUInt64(ref this.ullHurt);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = srcBuf.readUInt16(ref this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = srcBuf.readUInt32(ref iDataLenRefer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if ((((int)iDataLenRefer > srcBuf.getLeftSize())))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The gang name array is 32 bytes, so a prefix above 32 is rejected before reading.
            if ((((int)iDataLenRefer > this.szGangName.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((1 > iDataLenRefer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szGangName, ((int)iDataLenRefer));
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if ((0 != this.szGangName[iDataLenRefer - 1]))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if ((iDataLenRefer != (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szGangName) + 1)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.load(ref src, cutVer);
            // As with unpack, usedSize is set even when load fails.
            usedSize = src.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            int iOffsetValue = 0;
            // Endian handling is switched off before reading. The fixed-width record then spans
            // 128 + 512 + 8 + 2 + 32 = 682 bytes.
            srcBuf.disableEndian();
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each string consumes its full array width, whatever its real length, and no
            // terminator or length check is applied here.
            iOffsetValue = 128;
            iRet = srcBuf.readCString(ref this.szNickName, iOffsetValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iOffsetValue = 512;
            iRet = srcBuf.readCString(ref this.szPotrait, iOffsetValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = srcBuf.readUInt64(ref this.ullHurt);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = srcBuf.readUInt16(ref this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iOffsetValue = 32;
            iRet = srcBuf.readCString(ref this.szGangName, iOffsetValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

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
            // The strings print through printString, while hurt and level print in decimal through
            // printVariable.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", this.szNickName);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", this.szPotrait);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHurt]", "{0:d}", this.ullHurt);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", this.szGangName);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // The array is wrapped without computing anything, and the overload below decides the
            // result.
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size is derived. This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
            // sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// With both versions at 1, every cutVer passed to pack, unpack or load is normalized to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
