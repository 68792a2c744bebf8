/*
 * Carries one unsigned 32-bit value, dwResID, and converts it to and from TDR byte buffers. pack,
 * unpack and load each have a byte-array overload that checks the array and wraps it in a
 * TdrWriteBuf or TdrReadBuf. These pass the wrapped buffer to a buffer overload, which clamps
 * cutVer and writes or reads a single UInt32. load switches off the reader's byte-order conversion
 * first, and unpack does not. visualize prints the value as text, and getSizeInfo reports that no
 * size information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSTowerSummonReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// cutVer 0 or any value above CURRVERSION is clamped to CURRVERSION before the BASEVERSION
        /// test. While both are 1, every request therefore becomes version 1 and is accepted.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Unsigned 32-bit, written with writeUInt32 and read with readUInt32, so a value above
        /// int.MaxValue such as 3000000000 keeps its value through pack and unpack. No local
        /// variable shares its name, so the methods use it without this.
        /// </summary>
        public uint dwResID;

        public CSTowerSummonReq()
        {
        }

        public TdrError.ErrorType construct()
        {
            // construct leaves dwResID as it is and only reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /**
        @brief 网络传输数据，字节序转化
        @return   success:0
                  error:<0
        @param[in,out] destBuf 输出转换后数据的缓冲区，用(buffer, size)表示
        @param[in] cutVer 0 必须用本地TDR的版本号 >0使用该版本对数据进行转换
        */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            // A null array, an empty array, or a size larger than the array fails here with
            // nothing written.
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success, with usedSize being the 4 bytes of
            // the UInt32. A failed pack leaves both as the caller had them.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A request of 0 means the local version, and a request newer than CURRVERSION is
            // lowered to it, so only the current layout is ever produced.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The field is already uint, so the cast changes nothing.
            iRet = destBuf.writeUInt32((UInt32)(dwResID));
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        /**
        @brief 网络传输数据，字节序转化
        @return   success:0
                  error:<0
        @param[in,out] srcBuf 输入数据，用(buffer, size)表示
        @param[in] cutVer 0 必须用本地TDR的版本号 >0使用该版本对数据进行转换
        */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is written even when the read fails, so the returned status must be checked
            // before using it or dwResID.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // dwResID is changed only by this read, and any read error is returned immediately.
            iRet = srcBuf.readUInt32(ref dwResID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) /*NO_THROW_SPEC*/
        {
            // Byte-order conversion is turned off before the version check, so it stays off even
            // if the load is then rejected. Because srcBuf is passed by ref, the caller's reader
            // keeps the setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwResID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The text is returned even when printing failed, so it may be incomplete.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the value under the label [dwResID] in decimal form, using the caller's
            // indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResID]", "{0:d}", dwResID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // The array is measured the same way as in pack before the reader is built, and a size
            // larger than the array gives the invalid-buffer error.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
            
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // Always returns the not-set error and never assigns sizeInfo, so callers get no size
            // from this message.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    } /* CSTowerSummonReq */

}
