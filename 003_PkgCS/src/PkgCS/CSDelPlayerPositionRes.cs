using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
    /// <summary>
    /// <para>元数据描述:</para>
    /// <para> 协议删除玩家坐标返回 </para>
    /// <para>版本信息:</para>
    /// <para>base版本: 1</para>
    /// <para>当前版本: 1</para>
    /// </summary>
    public class CSDelPlayerPositionRes: tsf4g_csharp_interface 
    {
        // 属性列表  
        public int iResult;

        /// <summary>
        /// pack, unpack and load accept any cutVer from BASEVERSION up to CURRVERSION, after 0 has
        /// been mapped to CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        // 构造函数
        public CSDelPlayerPositionRes()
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
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is built. A size equal to the array length is allowed.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            // The writer is limited to the first size bytes of the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType _error = pack(ref destBuf, cutVer);
            if (_error == ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only on success. After a failed write the
                // caller's array and usedSize are left as they were.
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
            // A cutVer of 0 or one newer than this class knows is treated as the current version.
            // For example, 0 or 5 both become 1 here.
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            // This returns a version error rather than writing when the clamped cutVer is below
            // BASEVERSION.
            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            // Each step breaks out of the block on its first error, and that error is returned.
            // This is a single field, so the reply occupies 4 bytes on the wire.
            do
            {
                error = destBuf.writeInt32 ( iResult );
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
            // The same argument rules apply as for pack. size may not exceed the array length.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            // The reader is limited to the first size bytes.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            ErrorType _error = unpack(ref srcBuf, cutVer);
            // usedSize is set even when the read fails. It then gives the number of bytes consumed
            // before the error.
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

            // A cutVer below BASEVERSION returns a version error before anything is read.
            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                // If the read fails, iResult may be left as it was before the call.
                error = srcBuf.readInt32 ( ref iResult );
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
            // The same argument rules apply as for pack.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType _error = load(ref srcBuf, cutVer);
            // usedSize is set even on failure. It then reports how far the read got.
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
            // Byte-order conversion is switched off on the caller's reader before the read. This
            // is the only difference from unpack.
            srcBuf.disableEndian();
            ErrorType error = ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                error = srcBuf.readInt32 ( ref iResult );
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
            // The text is copied out even when visualize fails, so the caller may receive partial
            // output.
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
                // Each field is printed with its bracketed name and decimal format. The first
                // error stops the output.
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult );
                if ( error != ErrorType.TDR_NO_ERROR )break;
            } while ( false );
            return error;
        }

        /// <summary>
        /// 获取sizeinfo  
        /// </summary>
        public ErrorType getSizeInfo ( byte[] buffer, int size, ref uint sizeInfo )
            
        {
            // Unlike pack and unpack, there is no null check here. An empty array or a size beyond
            // its length is rejected.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
            return error;
        }

        /// <summary>
        /// This always reports that size info is not supported. Whatever reaches it, the outer
        /// overload can only return this error or INVALID_PARAM.
        /// </summary>
        public ErrorType getSizeInfo ( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return ErrorType.TDR_ERR_NOT_SUPPORT_FOR_VARIALBE_ARRAY;
        }

    }
}
