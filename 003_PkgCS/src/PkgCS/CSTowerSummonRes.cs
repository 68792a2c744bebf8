/*
 * Holds one signed 32-bit result code and moves it between the object and TDR byte buffers. The
 * byte-array overloads of pack, unpack and load validate the array, wrap it in a writer or reader,
 * and call the buffer overloads. Those overloads clamp cutVer and then transfer exactly one Int32.
 * load first disables the reader's byte-order handling, while unpack keeps it. visualize writes
 * the code as labelled decimal text, and getSizeInfo always reports that no size information is
 * available.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSTowerSummonRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// After clamping, 0 and any version above CURRVERSION both become CURRVERSION. With both
        /// constants at 1, a requested 0, 1 or 3 ends as 1 and passes the check against
        /// BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Every method also declares a local named iRet for its status, which hides this field, so
        /// the conversion methods must write this.iRet to reach it. It takes 4 bytes on the wire.
        /// </summary>
        public int iRet;

        public CSTowerSummonRes()
        {
        }

        public TdrError.ErrorType construct()
        {
            // Only the local status is set here, so the field keeps whatever value it already had.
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
            // Any null array, empty array, or size past the array's end is refused before the
            // writer is created.
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // The caller's buffer and usedSize change only after a successful pack, and usedSize
            // then counts the 4 bytes written. On failure they keep their earlier values.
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
            // A request of 0 stands for the local version, and newer requests are lowered to
            // CURRVERSION.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32((Int32)(this.iRet));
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
            // usedSize is assigned regardless of the result, so the status must be checked before
            // it or the field is used.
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

            // On a failed read the error is returned at once and the code is not used further.
            iRet = srcBuf.readInt32(ref this.iRet);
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
            // The reader's byte-order conversion is disabled before anything else, so even a load
            // rejected on version leaves it off. Because srcBuf is passed by ref, the change
            // persists for the caller.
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

            iRet = srcBuf.readInt32(ref this.iRet);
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
            // The collected text is returned even after an error, so it may be partial.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Writes the field as a decimal number labelled [iRet], honouring the given indent and
            // separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // The array length and size are tested as in pack, and a failure here returns the
            // invalid-buffer error.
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
            // Always answers with the not-set error and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    } /* CSTowerSummonRes */

}
