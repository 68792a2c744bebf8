using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
    /// <summary>
    /// <para>元数据描述:</para>
    /// <para> 协议请求排行榜排名 </para>
    /// <para>版本信息:</para>
    /// <para>base版本: 1</para>
    /// <para>当前版本: 1</para>
    /// </summary>
    public class CSLBSRankGetReq: tsf4g_csharp_interface 
    {
        // 属性列表  
        public int iResFlag;
        public int iRankType;

        /// <summary>
        /// Only version 1 exists for this request. Both fields are always written.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        // 构造函数
        public CSLBSRankGetReq()
        {
        }

        /// <summary>
        /// 结构初始化函数
        /// </summary>
        public ErrorType construct ()
        {
            ErrorType _error = ErrorType.TDR_NO_ERROR;
            return _error;
        }  

        /// <summary>
        /// 将结构序列化到buffer中
        /// </summary>
        /// <param name="  buffer  " > Buffer存放序列化数据</param>
        /// <param name="  size " > Buffer的实际大小</param>
        /// <param name="  usedSize " > 实际有效大小</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }

        /// <summary>
        /// 将结构序列化到buffer中
        /// </summary>
        /// <param name=" destBuf " > Buffer存放序列化数据</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer )
        {
            ErrorType error = ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            // The field order is iResFlag then iRankType, 4 bytes each, 8 bytes in total. unpack
            // and load must read in this same order.
            do
            {
                error = destBuf.writeInt32 ( iResFlag );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = destBuf.writeInt32 ( iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
            } while ( false );
            return error;
        }

        /// <summary>
        /// 从buffer中反序列化
        /// </summary>
        /// <param name="  buffer  " > Buffer存放序列化数据</param>
        /// <param name="  size " > Buffer的实际大小</param>
        /// <param name="  usedSize " > 实际有效大小</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType unpack( ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            ErrorType _error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error; 
        }

        /// <summary>
        /// 从buffer中反序列化
        /// </summary>
        /// <param name=" srcBuf " > Buffer存放序列化数据</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer )

        {

            ErrorType error = ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                // The read order must match pack. If iRankType fails, iResFlag has already been
                // overwritten.
                error = srcBuf.readInt32 ( ref iResFlag );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = srcBuf.readInt32 ( ref iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
            } while ( false );
            return error;
        }

        /// <summary>
        /// 从buffer中反序列化,考虑主机序
        /// </summary>
        /// <param name=" buffer " > Buffer存放序列化数据</param>
        /// <param name="  size " > Buffer的实际大小</param>
        /// <param name="  usedSize " > 实际有效大小</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType load ( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }

        /// <summary>
        /// 从buffer中反序列化,考虑主机序
        /// </summary>
        /// <param name=" srcBuf " > Buffer存放序列化数据</param>
        /// <param name="  cutver " > 版本号</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Byte-order conversion is switched off on the caller's reader before either field is
            // read. This is the only difference from unpack.
            srcBuf.disableEndian();
            ErrorType error = ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                // The fields are read in the same order as pack and unpack.
                error = srcBuf.readInt32 ( ref iResFlag );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = srcBuf.readInt32 ( ref iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
            } while ( false );
            return error;
        }

        /// <summary>
        /// 按照自定义格式可视化,返回字符串
        /// </summary>
        /// <param name=" buffer " > 可视化结果</param>
        /// <param name="  indent " > 缩进空格数目</param>
        /// <param name="  seperator " > 属性之间的分隔符</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public ErrorType visualize ( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType _error = visualize(ref destBuf, indent, separator);
            // The text is copied out even on error, so it may be partial.
            buffer = destBuf.getVisualBuf();
            return _error;
        }

        /// <summary>
        /// 按照自定义格式可视化,返回字符串
        /// </summary>
        /// <param name=" destBuf " > 可视化结果的缓存</param>
        /// <param name="  indent " > 缩进空格数目</param>
        /// <param name="  seperator " > 属性之间的分隔符</param>
        /// <returns > ErrorType.TDR_NO_ERROR=0成功</returns>
        public  ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            ErrorType error = ErrorType.TDR_NO_ERROR;
            do
            {
                // The fields are printed in wire order. Printing stops at the first error, so the
                // text may be partial.
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iResFlag]", "{0:d}", iResFlag );
                if ( error != ErrorType.TDR_NO_ERROR )break;
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iRankType]", "{0:d}", iRankType );
                if ( error != ErrorType.TDR_NO_ERROR )break;
            } while ( false );
            return error;
        }

        /// <summary>
        /// 获取sizeinfo  
        /// </summary>
        public ErrorType getSizeInfo ( byte[] buffer, int size, ref uint sizeInfo )
            
        {
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
            return error;
        }

        /// <summary>
        /// This always returns the not-supported error.
        /// </summary>
        public ErrorType getSizeInfo ( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return ErrorType.TDR_ERR_NOT_SUPPORT_FOR_VARIALBE_ARRAY;
        }

    }
}
