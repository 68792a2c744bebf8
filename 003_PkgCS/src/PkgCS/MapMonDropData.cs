/*
 * Holds one monster drop entry on a map: a 32-bit dwId and a 16-bit wNum count, encoded, decoded
 * and printed in that order. pack writes the two values straight into a TDR write buffer. unpack
 * and load read them back in the same order, with load first calling disableEndian on the read
 * buffer. The byte-array overloads validate the array, wrap it in a buffer and delegate. The
 * version is fixed at 1, so every cutVer is reduced to 1 before encoding or decoding.
 */
namespace PkgCS
{
    public class MapMonDropData : tsf4g_csharp_interface 	
    {
        /// <summary>
        /// First value on the wire, written and read as an unsigned 32-bit integer.
        /// </summary>
        public uint dwId;
        /// <summary>
        /// Second value on the wire, written and read as an unsigned 16-bit integer.
        /// </summary>
        public ushort wNum;

        /// <summary>
        ///函 数 名: construct
        ///函数描述: MapMonDropData构造函数
        ///输入参数: 无
        ///输出参数: 无
        ///返回  值: 
        ///TdrError.ErrorType:构造结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Nothing to prepare, since both fields are value types; it always reports success.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        ///函 数 名: pack
        ///函数描述: 网络包编码
        ///输入参数: 
        ///size:编码目标网络包大小
        ///cutVer:网络包支持的最大版本
        ///输出参数:
        ///buffer:编码输入流
        /// usedSize:网络包编码大小
        ///返回  值: 
        ///TdrError.ErrorType:编码结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty or undersized arrays are refused before a write buffer is made; size may
            // be smaller than the array.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Output values are copied back only on success, so a failed pack leaves the
                // caller's usedSize untouched.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        ///函 数 名: pack
        ///函数描述: 网络包编码
        ///输入参数: 
        ///cutVer:网络包支持的最大版本
        ///输出参数:
       /// destBuf:编码目标流
        ///返回  值: 
        ///TdrError.ErrorType:编码结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // With CURRVERSION 1, cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1, so
            // the layout never varies with the requested version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
            }

            // dwId must be written before wNum; unpack and load read them in this same order.
            iRet = destBuf.writeUInt32(dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // If this write fails, dwId has already been written to destBuf and the error is
            // returned as is.
            iRet = destBuf.writeUInt16(wNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        ///函 数 名: unpack
        ///函数描述: 网络包解码
        ///输入参数: 
        ///buffer：网络包解码流
        ///size:编码目标网络包大小
        ///cutVer:网络包支持的最大版本
        ///输出参数:
        /// usedSize:网络包解码大小
        ///返回  值: 
        ///TdrError.ErrorType:解码结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not decoding succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        ///函 数 名: unpack
        ///函数描述: 网络包解码
        ///输入参数: 
        ///srcBuf：网络包解码流
        ///cutVer:网络包支持的最大版本
        ///输出参数:
        ///返回  值: 
        ///TdrError.ErrorType:解码结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
            }

            // Fields are filled directly from the stream; if wNum's read fails, dwId already holds
            // the newly read value.
            iRet = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref wNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;

        }

        /// <summary>
        /// Same validation and delegation as unpack, but it calls load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to the buffer before either field is read; apart from this call, load
            // matches unpack step for step.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
            }

            iRet = srcBuf.readUInt32(ref dwId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref wNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        ///函 数 名: visualize
        ///函数描述: 结构体转换为string
        ///输入参数: 
        ///destBuf:转换目标结构体
        ///indent：转换是是否偏移
        ///输出参数:
        ///buffer:目标结构体每个可显示变量值隐射string值存放位置
        ///返回  值: 
        ///TdrError.ErrorType:转换结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Text is taken from the visual buffer even on error, so a failure on wNum still
            // returns the dwId line.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        ///函 数 名: visualize
        ///函数描述: 结构体转换为string
        ///输入参数: 
        ///indent：转换是是否偏移
        ///输出参数:
        ///destBuf:转换目标流
       /// separator:分隔符
        ///返回  值: 
        ///TdrError.ErrorType:转换结果
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            {
                // Both fields are formatted with "{0:d}" as plain decimal integers, at the indent
                // given by the caller.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}" , dwId);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNum]", "{0:d}" , wNum);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// Both limits are 1, so the version checks accept only cutVer 1 after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Validates the array and delegates, but the delegate reports no size info for any buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this error for any input and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_META_HAS_NO_SIZEINFO;
        }
    }

}
