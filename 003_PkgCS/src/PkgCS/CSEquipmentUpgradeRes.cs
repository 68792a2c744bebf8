/*
 * Holds one signed 32-bit result code and converts it between the object and TDR byte buffers. The
 * byte-array overloads of pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp cutVer and then write
 * or read exactly one Int32. load turns off the reader's byte-order handling first, while unpack
 * leaves it as it is. visualize renders the field as labelled text, and getSizeInfo reports that
 * no size information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSEquipmentUpgradeRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// The clamp in pack, unpack and load turns 0, or anything above CURRVERSION, into
        /// CURRVERSION. With both values at 1, a cutVer of 0, 1 or 7 always ends as 1 and passes
        /// the BASEVERSION check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The field has the same name as the local status variable in every method, so the
        /// conversion code reaches it as this.iRet, and a bare iRet there means the local status.
        /// On the wire it takes 4 bytes.
        /// </summary>
        public int iRet;

        public CSEquipmentUpgradeRes()
        {
        }

        public TdrError.ErrorType construct()
        {
            // The local shadows the field here, so construct leaves the field's value untouched
            // and only reports success.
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
            // Rejects a null array, an empty array, or a size larger than the array before any
            // writing starts. Size bounds how many bytes the writer may use.
            if (null == buffer || (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success, and a failed pack leaves the caller's
            // variables as they were. On success usedSize is the number of bytes written for the
            // one Int32.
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
            // cutVer 0 selects the local version, and a newer request is lowered to CURRVERSION,
            // so the layout written is always the current one.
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
            // usedSize is assigned whether or not the read worked, so callers must check the
            // returned status before trusting it or the field.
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
            // Byte-order conversion is switched off before the version check, so even a rejected
            // load leaves it off. srcBuf comes in by ref, so the caller's reader keeps this
            // setting afterwards.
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

            // The stored code is overwritten only through this read, and a failed read returns its
            // error at once.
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
            // The text is handed back even when printing failed, so the string may hold only part
            // of the output.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) /*NO_THROW_SPEC*/
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the field under the label [iRet] as a decimal integer, using the caller's
            // indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) /*NO_THROW_SPEC*/
        {
            // The same length and size test as pack is applied before the reader is built, so a
            // bad size yields the invalid-buffer error, not the size-info one.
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
            // Always returns the not-set error and never writes sizeInfo. As a result, both
            // getSizeInfo overloads end in either this error or the invalid-buffer error.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    } /* CSEquipmentUpgradeRes */

}
