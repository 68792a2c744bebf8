/*
 * Binds one fight report and two fight detail records into a single message that is encoded,
 * decoded and printed as one unit. construct, pack, unpack, load and visualize each visit the
 * three members in the same fixed order: stFightReport, then stAttDetail, then stDefDetail. Each
 * stops at the first member that returns an error. The byte-array overloads check the array, wrap
 * it in a TDR buffer and hand off to the buffer overloads. Those overloads normalize cutVer
 * against this type's version limits and pass the result to every member.
 */
namespace PkgCS
{
	public class FIGHT_REPORT_DETAIL_COMBAT : tsf4g_csharp_interface 	
	{
        /// <summary>
        /// The report comes first on the wire, so it must stay first in pack, unpack and load
        /// alike, or the fields will be read back into the wrong members.
        /// </summary>
        public FIGHT_REPORT stFightReport;
        /// <summary>
        /// Detail for the attacking side, encoded second; stDefDetail follows it with the same
        /// type.
        /// </summary>
        public FIGHT_DETAIL stAttDetail;
        public FIGHT_DETAIL stDefDetail;
		/// <summary>
		/// All three members are allocated here, so construct and the codecs can call into them
		/// without null checks as long as callers do not replace the public fields with null.
		/// </summary>
		public FIGHT_REPORT_DETAIL_COMBAT() 
		{
            stFightReport = new FIGHT_REPORT();
            stAttDetail = new FIGHT_DETAIL();
            stDefDetail = new FIGHT_DETAIL();
        }
        /// <summary>
        ///函 数 名: construct
        ///函数描述: FIGHT_REPORT_DETAIL_COMBAT构造函数
        ///输入参数: 无
        ///输出参数: 无
        ///返回  值: 
        ///TdrError.ErrorType:构造结果
        /// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		
	        // Builds the members in place rather than reallocating them; the first failing
	        // member's error is returned and the later members are left as they were.
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	        
	        iRet = stFightReport.construct();
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;	        
            }
	
	        iRet = stAttDetail.construct();
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;	        
            }
	
	        iRet = stDefDetail.construct();
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;	        
            }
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
			// A null or empty array, or a size larger than the array, is rejected before any
			// writing. A size smaller than the array is allowed and limits how much of it may be
			// used.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
	        }
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	        // buffer and usedSize are only written back when encoding succeeds; on failure the
	        // caller's variables keep their old values.
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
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
	        // Clamps the requested version. For example, cutVer 0 becomes 24, cutVer 30 becomes
	        // 24, and cutVer 7 stays 7. The adjusted value is what each member receives.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	
	        // Rejects versions below BASEVERSION; since 0 was replaced above, only values between
	        // 1 and CURRVERSION continue.
	        if(BASEVERSION > cutVer)
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
	        }
	
	        // Members write one after another into the same destBuf, so a failure in stAttDetail
	        // leaves stFightReport's bytes already in the buffer.
	        iRet = stFightReport.pack(ref  destBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stAttDetail.pack(ref  destBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stDefDetail.pack(ref  destBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			// Same array checks as pack, applied to the source array before a read buffer is built
			// over it.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
	        }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        // usedSize is set even when decoding fails, so after an error it reports whatever
	        // getUsedSize returns at the point reading stopped.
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
	
	        if(BASEVERSION > cutVer)
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
	        }
	
	        iRet = stFightReport.unpack(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stAttDetail.unpack(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stDefDetail.unpack(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        return iRet;

		}
		
		/// <summary>
		/// Same wrapper shape as unpack, but it routes to load, which reads through the same member
		/// order.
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
			// The only step that differs from unpack: the read buffer gets disableEndian before
			// any member reads from it, and the members' own load methods then read from that
			// buffer.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }
	
	        if(BASEVERSION > cutVer)
	        {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_LESS_THAN_BASE_VERSION;
	        }
	
	        iRet = stFightReport.load(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stAttDetail.load(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        iRet = stDefDetail.load(ref  srcBuf, cutVer);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			// A fresh visual buffer is used per call and its text is copied out even when a member
			// fails, so buffer may hold partial output.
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
			// Each member is preceded by a header line naming it, printed at the caller's indent.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFightReport]", true);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

            // A negative indent is passed through unchanged; otherwise members are nested one
            // level deeper. For example, indent 0 prints "[stFightReport]" at level 0 and its
            // fields at level 1.
            if(0 > indent)
            {
		        iRet = stFightReport.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        iRet = stFightReport.visualize(ref destBuf, indent + 1, separator);
	        }
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
		    
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttDetail]", true);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

            if(0 > indent)
            {
		        iRet = stAttDetail.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        iRet = stAttDetail.visualize(ref destBuf, indent + 1, separator);
	        }
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
		    
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefDetail]", true);
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

            if(0 > indent)
            {
		        iRet = stDefDetail.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        iRet = stDefDetail.visualize(ref destBuf, indent + 1, separator);
	        }
	        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
		    
	        return iRet;
		}

        /// <summary>
        /// Version range accepted by pack, unpack and load; CURRVERSION is also what cutVer 0 or
        /// any larger value is replaced with.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 24;

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_TOO_SMALL;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf =new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			// Array checks run first, so a bad array yields TDR_ERR_DEST_BUF_TOO_SMALL instead of
			// the no-size-info error below.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error for any input and never writes sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_META_HAS_NO_SIZEINFO;
		}
	}
}
