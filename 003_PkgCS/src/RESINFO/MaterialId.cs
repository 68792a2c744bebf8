/*
 * Converts a record that holds one signed 32-bit material id to and from the library's buffers,
 * and prints it. The byte[] overloads check the array and wrap it in a read or write buffer before
 * delegating. pack and unpack form a pair, load reads the same four bytes after disableEndian, and
 * visualize prints the id in decimal. The version handling matches the other records: a cutVer of
 * 0, or one above CURRVERSION, is lowered to CURRVERSION.
 */
using System;
using tdr_error = tsf4g_tdr_csharp.TdrError;
using tdr_buf = tsf4g_tdr_csharp;
namespace RESINFO
{
    /// \addtogroup RES_METALIB_CATALOGUE
    /// @{
    /// \file Assets/Scripts/_RES/EnhanceRewardConfig.cs
    /// 此文件由tdr工具生成
    /// metalib名称:gameres
    /// tagname:MaterialId
    /// Version:1
    public class MaterialId:tsf4g_csharp_interface
    {
        public MaterialId ()
        {
        }
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// This is the only field, so every packed or loaded form of the record is these 4 bytes.
        /// </summary>
        public int	iSigleMaterialId;
        /// 构造接口，给缺省值赋初值
        /// \param none
        public tdr_error.ErrorType  construct ()
        {
            // There is nothing to set up, so iSigleMaterialId keeps its default of 0.
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        ///pack
        /// \param buffer 输出缓冲区地址
        /// \param size 输出缓冲区字节数（TSS传入）
        /// \param usedSize 返回实际打包字节数返回给TSS
        /// \param cutVer 是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// \return 错误码
        /// \note TSS:必须要填usedSize，这样TSS可以知道打包了多少，可以偏移到下一块内存，进行打包下一个结构
        ///   TSF4G:可以在外部先申请好内存空间，再调用api打包到申请到的缓冲区
        public tdr_error.ErrorType  pack (ref byte[] buffer,int size, ref int usedSize,uint cutVer)
        {
            // A null or empty array, or a size past the array's end, is refused before any buffer
            // is made.
            if ((buffer == null) || (buffer.GetLength (0)==0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tdr_buf.TdrWriteBuf destbuf = new tdr_buf.TdrWriteBuf (ref buffer, size);
            tdr_error.ErrorType ret = pack (ref destbuf, cutVer);
            if (ret == tdr_error.ErrorType.TDR_NO_ERROR)
            {
             // The caller's buffer and usedSize are replaced only on success.
             buffer = destbuf.getBeginPtr ();
             usedSize = destbuf.getUsedSize ();
            }
            return ret;
        }
        ///pack
        /// \param destBuf 输出数据
        /// \param cutVer 是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// /// \return 错误码
        public tdr_error.ErrorType  pack (ref tdr_buf.TdrWriteBuf destBuf,uint cutVer)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // For example, a cutVer of 0 or 3 becomes 1; after this, cutVer cannot be below 1, so
            // the next check passes while BASEVERSION stays at 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The id goes out as 4 bytes, and any write error is returned unchanged.
            ret = destBuf.writeInt32(iSigleMaterialId);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            	return ret;
            }
            return ret;
        }
        ///unpack
        /// \param buffer 输入数据Buf
        /// \param size 输入数据字节数
        /// \param usedSize 返回实际消耗数据字节数返回给TSS
        /// \param cutVer 是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// \return 错误码
        /// \note TSS:必须要填usedSize，这样TSS可以知道解包了多少，可以偏移到下一块内存，进行解包下一个结构
        public tdr_error.ErrorType  unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength (0)==0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tdr_buf.TdrReadBuf srcbuf = new tdr_buf.TdrReadBuf (ref buffer, size);
            tdr_error.ErrorType ret  = unpack (ref srcbuf, cutVer);
            // usedSize is set whatever unpack returns, so a caller can see how much was consumed
            // before an error.
            usedSize = srcbuf.getUsedSize ();
            return ret;
        }
        ///unpack
        /// \param srcBuf 输入数据
        /// \param cutVer 是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// \return 错误码
        public tdr_error.ErrorType  unpack (ref tdr_buf.TdrReadBuf srcBuf,uint cutVer)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // This reads back the 4 bytes that pack wrote.
            ret = srcBuf.readInt32(ref iSigleMaterialId);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            return ret;
        }
        ///load
        /// \param buffer	输入数据Buf
        /// \param size	输入数据字节数
        /// \param usedSize	返回实际读取字节数
        /// \param cutVer	是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// \return 错误码
	public tdr_error.ErrorType  load (ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength (0)==0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tdr_buf.TdrReadBuf srcbuf = new tdr_buf.TdrReadBuf (ref buffer, size);
            tdr_error.ErrorType ret = load (ref srcbuf, cutVer);
            usedSize = srcbuf.getUsedSize ();
            return ret;
        }
        //textload
        /// \param srcBuf	输入数据
        /// \param cutVer	是否裁剪开关。0：不裁剪；否则裁剪成指定的cutVer对应的版本。
        /// \return 错误码
        public tdr_error.ErrorType load (ref tdr_buf.TdrReadBuf srcBuf,uint cutVer)
        {
            // This call is the only difference from unpack, and it is made before the version
            // check.
            srcBuf.disableEndian ();
            tdr_error.ErrorType  ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            ret = srcBuf.readInt32(ref iSigleMaterialId);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            return ret;
        }
        //visualize
        /// \param buffer  输出字符串
        /// \param indent 输出缩进值
        /// \param separator 输出分割符
        /// \return 错误码
        public tdr_error.ErrorType  visualize (ref string buffer, int indent, char separator)
        {
            tdr_buf.TdrVisualBuf visualBuf = new tdr_buf.TdrVisualBuf ();
            tdr_error.ErrorType ret = visualize (ref visualBuf, indent, separator);
            // The text is handed back even when printing failed.
            buffer = visualBuf.getVisualBuf ();
            return ret;
        }
        //textdump
        /// \param destBuf	输出缓冲区
        /// \param indent	输出缩进值
        /// \param separator	输出分割符
        /// \return 错误码
        public tdr_error.ErrorType visualize (ref tdr_buf.TdrVisualBuf destBuf, int indent, char separator)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // The id prints in decimal under its field name.
            ret = tdr_buf.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iSigleMaterialId]", "{0:d}", iSigleMaterialId);
            if (tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// \brief 获取大小信息
        /// \param buffer	输入数据Buf
        /// \param size	输入数据字节数
        ///	\param sizeInfo 指定字段的大小
        /// \return 错误码
        public tdr_error.ErrorType getSizeInfo (byte[] buffer, int size,ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength (0)==0 || size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            // The read buffer is built only to be passed on; the overload below never reads it.
            tdr_buf.TdrReadBuf srcbuf = new tdr_buf.TdrReadBuf (ref buffer, size);
            tdr_error.ErrorType ret = getSizeInfo (srcbuf, ref sizeInfo);
            return ret;
        }
        /// \brief 获取大小信息
        /// \param srcBuf	输入数据
        ///	\param sizeInfo 指定字段的大小
        /// \return 错误码
        public tdr_error.ErrorType getSizeInfo (tdr_buf.TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // There is no size field to report, so the result is this error code whatever the
            // buffer holds.
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	///@}
}
}
/// @}
