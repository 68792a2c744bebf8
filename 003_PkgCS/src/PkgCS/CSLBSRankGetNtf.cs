using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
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
}
