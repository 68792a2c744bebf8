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

    /// <summary>
    /// <para>元数据描述:</para>
    /// <para> 协议请求排行榜返回 </para>
    /// <para>版本信息:</para>
    /// <para>base版本: 1</para>
    /// <para>当前版本: 209</para>
    /// </summary>
    public class CSLBSRankGetNtf: tsf4g_csharp_interface 
    {
        // 属性列表  
        public RankPage stRankPage;

        /// <summary>
        /// Versions 1 through 209 are accepted. The clamped value also governs how stRankPage is
        /// written and read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 209;

        // 构造函数
        public CSLBSRankGetNtf()
        {
            // The page is created here because pack, unpack, load and visualize all call through
            // stRankPage without a null check of their own. The int-only classes have nothing to
            // allocate.
            stRankPage = new RankPage();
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
            // A cutVer of 0 or above 209 is clamped to 209. A value inside the range, such as 150,
            // is kept as it is. It is then passed on to stRankPage, so the nested page is written
            // at the same version as this message.
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            // A version below BASEVERSION is refused before the page is touched.
            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                error = stRankPage.pack ( ref destBuf, cutVer );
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
            // This applies the same clamping as pack. The resulting cutVer is forwarded to
            // stRankPage.unpack, so the reader and the writer must agree on the version for the
            // page layout to match.
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            // A version below BASEVERSION is refused before anything is read into stRankPage.
            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                error = stRankPage.unpack ( ref srcBuf, cutVer );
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
            // Byte-order conversion is switched off on the caller's reader before any field is
            // read. This is what makes load differ from unpack. Because srcBuf is passed by
            // reference, the setting is made on the caller's own reader object.
            srcBuf.disableEndian();
            ErrorType error = ErrorType.TDR_NO_ERROR;
            // This applies the same clamping as pack. The clamped cutVer is handed to
            // stRankPage.load.
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                error = stRankPage.load ( ref srcBuf, cutVer );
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
            // The text is copied out even on error. It may stop after the header or partway
            // through the page.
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
                // This prints only the header line for the nested page. Its fields follow through
                // stRankPage.visualize.
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[stRankPage]", true );
                if ( error != ErrorType.TDR_NO_ERROR )break;
                // A negative indent is passed down unchanged. Any other value is increased by one,
                // so the page's fields print one level deeper than the "[stRankPage]" header. For
                // example, indent 2 prints the header at 2 and the page fields at 3.
                if (indent < 0 )
                    error = stRankPage.visualize ( ref destBuf, indent, separator );
                else
                    error = stRankPage.visualize ( ref destBuf, indent + 1, separator );
                if (error != ErrorType.TDR_NO_ERROR )break;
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

    /// <summary>
    /// <para>元数据描述:</para>
    /// <para> 协议请求排行榜返回 </para>
    /// <para>版本信息:</para>
    /// <para>base版本: 1</para>
    /// <para>当前版本: 1</para>
    /// </summary>
    public class CSLBSRankGetRes: tsf4g_csharp_interface 
    {
        // 属性列表  
        public int iTotalLbsCount;
        public int iRankType;
        public int iResult;

        /// <summary>
        /// Only version 1 exists, so every accepted cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        // 构造函数
        public CSLBSRankGetRes()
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
            // The field order is iTotalLbsCount, iRankType, iResult, 12 bytes in total. The first
            // failing write stops the sequence, so the fields after it are not written.
            do
            {
                error = destBuf.writeInt32 ( iTotalLbsCount );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = destBuf.writeInt32 ( iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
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
                // The read order must match pack. On failure, the fields already read keep their
                // new values and the rest keep their old ones.
                error = srcBuf.readInt32 ( ref iTotalLbsCount );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = srcBuf.readInt32 ( ref iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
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
            // Byte-order conversion is switched off on the caller's reader before the three fields
            // are read. This is the only difference from unpack.
            srcBuf.disableEndian();
            ErrorType error = ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer )
                cutVer = CURRVERSION;

            if ( BASEVERSION > cutVer )
                return ErrorType.TDR_ERR_USED_MINOR_VERSION_ERROR;
            do
            {
                // The fields are read in the same order as pack and unpack.
                error = srcBuf.readInt32 ( ref iTotalLbsCount );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
                error = srcBuf.readInt32 ( ref iRankType );
                if ( error != ErrorType.TDR_NO_ERROR)
                    break;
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
                // The fields are printed in wire order. The first error ends printing, and the
                // text gathered so far is still returned by the string overload.
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iTotalLbsCount]", "{0:d}", iTotalLbsCount );
                if ( error != ErrorType.TDR_NO_ERROR )break;
                error = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iRankType]", "{0:d}", iRankType );
                if ( error != ErrorType.TDR_NO_ERROR )break;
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
