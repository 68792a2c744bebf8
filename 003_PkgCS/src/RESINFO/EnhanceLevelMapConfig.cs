/*
 * Holds three unsigned 32-bit values and moves them between a byte buffer and these fields. Each
 * byte-array entry point (pack, unpack, load and getSizeInfo) checks the array, wraps it in a TDR
 * read or write buffer and hands off to the overload that does the work. visualize wraps a text
 * buffer the same way. pack writes dwEnhanceLevel, dwEnhanceLevelNext and dwBoundaryType in that
 * order, and unpack and load read them back in the same order, so all three sequences must stay in
 * step. Every overload stops at the first error the buffer reports and returns it.
 */
using System;
using tdr_error = tsf4g_tdr_csharp.TdrError;
using tdr_buf = tsf4g_tdr_csharp;
namespace RESINFO
{
    /// \addtogroup RES_METALIB_CATALOGUE
    /// @{
    /// \file Assets/Scripts/_RES/EnhanceLevelMap.cs
    /// 此文件由tdr工具生成
    /// metalib名称:gameres
    /// tagname:EnhanceLevelMapConfig
    /// Version:1
    public class EnhanceLevelMapConfig:tsf4g_csharp_interface
    {
        public EnhanceLevelMapConfig ()
        {
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. With
        /// both at 1, every request is clamped to version 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        public uint	dwEnhanceLevel;
        public uint	dwEnhanceLevelNext;
        public uint	dwBoundaryType;
        /// 构造接口，给缺省值赋初值
        /// \param none
        public tdr_error.ErrorType  construct ()
        {
            // construct leaves all three fields as they are and only reports success.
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
            // A null or zero-length array is refused before any buffer object is made, and the
            // caller's buffer and usedSize stay untouched.
            if ((buffer == null) || (buffer.GetLength (0)==0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            // size may be smaller than the array, which limits how much of it the write buffer
            // covers, but it may not be larger.
            if (size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tdr_buf.TdrWriteBuf destbuf = new tdr_buf.TdrWriteBuf (ref buffer, size);
            tdr_error.ErrorType ret = pack (ref destbuf, cutVer);
            if (ret == tdr_error.ErrorType.TDR_NO_ERROR)
            {
             // buffer and usedSize are written back only on success, where three 4-byte fields
             // give usedSize 12. On an error the caller's array reference and usedSize keep their
             // old values.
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
            // A cutVer of 0 means the current version, and any request above CURRVERSION is
            // lowered to it. So 0 becomes 1, 5 becomes 1 and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            // After the clamp cutVer is at least 1. This error can therefore come back only for a
            // nonzero cutVer below BASEVERSION, which needs BASEVERSION above 1.
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The field order here is the byte layout, and unpack and load read in the same order.
            // Moving or adding a field means changing all three methods.
            ret = destBuf.writeUInt32(dwEnhanceLevel);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            	// An error on an earlier write returns at once, so the later fields are not
            	// written and the buffer holds only part of the record.
            	return ret;
            }
            ret = destBuf.writeUInt32(dwEnhanceLevelNext);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            	return ret;
            }
            ret = destBuf.writeUInt32(dwBoundaryType);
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
            // usedSize is set even when unpack fails, reporting how far reading got before the
            // error.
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
            // A failed read returns at once. Fields already read keep their new values and the
            // rest keep their old ones, so after an error the object can mix old and new data.
            ret = srcBuf.readUInt32(ref dwEnhanceLevel);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            ret = srcBuf.readUInt32(ref dwEnhanceLevelNext);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            ret = srcBuf.readUInt32(ref dwBoundaryType);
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
            // load differs from unpack only in this disableEndian call on the read buffer, made
            // before the same three reads in the same order.
            srcBuf.disableEndian ();
            tdr_error.ErrorType  ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            ret = srcBuf.readUInt32(ref dwEnhanceLevel);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            ret = srcBuf.readUInt32(ref dwEnhanceLevelNext);
            if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
            return ret;
            }
            ret = srcBuf.readUInt32(ref dwBoundaryType);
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
            // buffer receives whatever text was produced even when visualize returns an error, so
            // it may hold only the fields printed before the failure.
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
            // Each field becomes one labelled line formatted with "{0:d}", with indent and
            // separator passed through unchanged.
            ret = tdr_buf.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwEnhanceLevel]", "{0:d}", dwEnhanceLevel);
            if (tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tdr_buf.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwEnhanceLevelNext]", "{0:d}", dwEnhanceLevelNext);
            if (tdr_error.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tdr_buf.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwBoundaryType]", "{0:d}", dwBoundaryType);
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
            // These are the same checks as in the other byte-array entry points, folded into one
            // condition; on failure sizeInfo is left unchanged.
            if (buffer == null || buffer.GetLength (0)==0 || size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
            // This overload ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // without touching sizeInfo. The byte-array overload passes that code straight back.
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	///@}
}
}
