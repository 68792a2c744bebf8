/*
 * Holds a fixed set of 20 MaterialId entries and moves them between a byte buffer and those
 * entries, handing each entry's bytes to MaterialId's own pack, unpack, load and visualize. The
 * byte-array entry points check the array, wrap it in a TDR buffer and call the buffer-based
 * overloads. Those overloads loop over indices 0 to 19 in order. Because the constructor allocates
 * all 20 entries, the loops can call into each entry without a null check. Any error from an entry
 * stops the loop and is returned.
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
    /// tagname:EnhanceRewardConfig
    /// Version:1
    public class EnhanceRewardConfig:tsf4g_csharp_interface
    {
        public EnhanceRewardConfig ()
        {
            // The count 20 here must match every loop below. An array with fewer elements makes
            // pack, unpack and load throw IndexOutOfRangeException, and a null entry makes them
            // throw NullReferenceException.
            astRewardMaterials = new MaterialId[20];
            for(int i=0; i<20; i++)
            {
                astRewardMaterials[i] = new MaterialId();
            }
        }
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// This field is public and can be replaced. The serialising loops expect exactly 20
        /// non-null elements, while visualize alone tolerates null entries.
        /// </summary>
        public MaterialId[] astRewardMaterials;
        /// 构造接口，给缺省值赋初值
        /// \param none
        public tdr_error.ErrorType  construct ()
        {
            // construct does not reset the entries; it only reports success.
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
            // A null or empty array, or a size larger than the array, is refused before any write
            // buffer is made.
            if ((buffer == null) || (buffer.GetLength (0)==0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (size > buffer.GetLength (0)) return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tdr_buf.TdrWriteBuf destbuf = new tdr_buf.TdrWriteBuf (ref buffer, size);
            tdr_error.ErrorType ret = pack (ref destbuf, cutVer);
            if (ret == tdr_error.ErrorType.TDR_NO_ERROR)
            {
             // Only a successful pack updates buffer and usedSize. usedSize is then the total
             // bytes written by all 20 entries in turn.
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
            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. So 0 and 7 both
            // become 1, and the clamped value is what reaches every entry.
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Entries are written in index order with the clamped cutVer passed down, so each
            // MaterialId packs at the same version as this record. unpack and load must walk the
            // same order.
            for (int i=0; i<20; ++i)
            {
            	ret = astRewardMaterials[i].pack(ref destBuf,cutVer);
                if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
                {
                	// The loop stops at the first failing entry, and the entries after it are not
                	// written.
                	return ret;
                }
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
            // usedSize is reported even on failure and covers every entry read before the error.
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
            for (int i=0; i<20; ++i)
            {
            	// When entry i fails, entries below i already hold new data and entries above i
            	// keep their previous values.
            	ret = astRewardMaterials[i].unpack(ref srcBuf, cutVer);
                if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
                {
                	return ret;
                }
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
            // disableEndian is called once on the shared read buffer before the loop, so every
            // entry's load runs against a buffer that has had that call.
            srcBuf.disableEndian ();
            tdr_error.ErrorType  ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
            if (BASEVERSION > cutVer)
            return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            for (int i=0; i<20; ++i)
            {
            	ret = astRewardMaterials[i].load(ref srcBuf, cutVer);
                if(tdr_error.ErrorType.TDR_NO_ERROR != ret)
                {
                	return ret;
                }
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
            for(int i=0; i<20; i++)
            {
                // Null entries are skipped without output, so the printed indices can have gaps.
                if( null == astRewardMaterials[i])
                {
                    continue;
                }
                // A header line naming the array with index i comes before each entry's own
                // fields.
                ret = tdr_buf.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astRewardMaterials]", i, true);
                if ( tdr_error.ErrorType.TDR_NO_ERROR != ret)
                {
                    // break leaves the loop with the error still in ret, and the return below
                    // passes it back. Output ends at the failing entry.
                    break;
                }
                // A negative indent is passed through unchanged. A non-negative one grows by one
                // so entries nest under their header: indent 2 prints entry fields at 3, while -1
                // stays -1.
                if (indent < 0)
                {
                    ret = astRewardMaterials[i].visualize (ref destBuf, indent, separator);
                }
                else
                {
                    ret = astRewardMaterials[i].visualize (ref destBuf, indent + 1, separator);
                }
                if (tdr_error.ErrorType.TDR_NO_ERROR != ret)
                {
                    break;
                }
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
            // This overload ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
            // leaving sizeInfo unchanged.
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	///@}
}
}
/// @}
