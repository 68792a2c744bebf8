using tsf4g_tdr_csharp;
                                    
 
namespace PkgCS
{
    /// <summary>
    /// tag装备升级请求
    /// </summary>
    public class CSEquipmentUpgradeReq : tsf4g_csharp_interface 
    {
        /// <summary>
        /// 卡牌唯一ID
        /// </summary>
        public ulong ullCardUniqID;

        public CSEquipmentUpgradeReq()
        {
            
        }
    
      
    	/// <summary>
		/// 获取该结构体版本号基线
		/// </summary>
		public static readonly uint BASEVERSION = 1;
    
    	/// <summary>
    	/// 获取该结构体版本号当前版本
    	/// </summary>
    	public static readonly uint CURRVERSION = 1;
    
    	/// <summary>
    	/// There are no fields to prepare, so construct only reports success.
    	/// </summary>
    	public TdrError.ErrorType construct()
    	{
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
    	}
    
    	/// <summary>
    	/// 将数据序列化到内存
    	///
    	/// \param buffer 内存首地址
    	///
    	/// \param size 内存大小
    	///
    	/// \param usedSize 使用空间
    	///
    	/// \param cutVer 版本截断 0:不做截断处理
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, 
    						 ref int usedSize, 
    						  uint cutVer)
    	{
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
    		// On failure neither buffer nor usedSize is changed.
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
    		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
    		{
    			buffer = destBuf.getBeginPtr();
    			usedSize = destBuf.getUsedSize();
    		}
    
    		return iRet;
    	}
    
    	/// <summary>
    	/// 将数据序列化到缓冲中.
    	///
    	/// \param destBuf 缓冲的封装结构
    	///
    	/// param cutVer 版本截断, 0:不做截断处理
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf
    						,uint cutVer)
    	{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION before the baseline
            // check.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            	cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // The message is only the 8-byte card ID, so a successful pack always uses 8 bytes.
            iRet = destBuf.writeUInt64(ullCardUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    	    return iRet;
    	}
    
    
    
    	/// <summary>
    	/// 将内存数据反序列化到编程语言数据对象中
    	///
    	/// \param buffer 内存首地址
    	///
    	/// \param size 内存大小
    	///
    	/// \param usedSize 使用空间
    	///
    	/// \param cutVer：版本截断, 0:不做截断处理
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
    						 ref int usedSize, 
    						  uint cutVer)
    	{
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
    
    		// usedSize is set whatever unpack returns, so on error it shows how far reading got.
    		usedSize = srcBuf.getUsedSize();
    
    		return iRet;
    	}
    
    	/// <summary>
    	/// 将编程语言数据对象以内存数据反序列化
    	///
    	/// \param srcBuf 内存缓冲的封装
    	///
    	/// \param cutVer: 版本截断, 0:不做截断处理
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, 
    						   uint cutVer)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    if (cutVer == 0 || CURRVERSION < cutVer)
    	    {
    	    	cutVer = CURRVERSION;
    	    }
    
    	    if (BASEVERSION > cutVer)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	    }
    	    
    	    iRet = srcBuf.readUInt64(ref ullCardUniqID);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    return iRet;
        }
    
    	/// <summary>
    	/// 将文件数据以TAV格式反序列化到编程语言数据对象中
    	///
    	/// \param buffer TDR TAV格式的内存首地址
    	///
    	/// \param size 内存大小
    	///
    	/// \param usedSize 使用空间
    	///
    	/// \param cutVer 版本截断 
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType load(ref byte[] buffer, int size, 
    						 ref int usedSize, 
    						  uint cutVer)
    	{
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    
    		usedSize = srcBuf.getUsedSize();
    
    		return iRet;
    	}
    
    	/// <summary>
    	/// 将内存数据以TAV格式反序列化到编程语言数据对象中
    	///
    	/// \param srcBuf 内存缓冲的封装
    	///
    	/// \param cutVer 版本截断
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, 
    						  uint cutVer)
    	{
    	    // load reads with byte-order conversion off, unlike unpack; mixing the two on one
    	    // buffer gives a different card ID.
    	    srcBuf.disableEndian();
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    if (cutVer == 0 || CURRVERSION < cutVer)
    	    {
    	    	cutVer = CURRVERSION;
    	    }
    
    	    if (BASEVERSION > cutVer)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	    }
    	    
    	    iRet = srcBuf.readUInt64(ref ullCardUniqID);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    return iRet;
        }
    
    
    	/// <summary>
    	/// 可视化打印
    	///
    	/// \param buffer 用于输出的字符串缓冲
    	///
    	/// \param indent 输出字符串前的空格数量，用于调整缩进关系
    	///
    	/// \param separator 每个元素间的分隔符，推荐使用'\n'
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();
    		return iRet;
    	}
    	
    	/// <summary>
    	/// 可视化打印
    	///
    	/// \param destBuf 用于输出的缓冲
    	///
    	/// \param indent 输出字符串前的空格数量，用于调整缩进关系
    	///
    	/// \param separator 每个元素间的分隔符，推荐使用'\n'
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    	{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		// The card ID prints as unsigned decimal under the label [ullCardUniqID].
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullCardUniqID]", "{0:d}", ullCardUniqID);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                return iRet;
    		}
    
    		return iRet;
    	}
    
    	/// <summary>
    	/// 从上层读取缓冲中计算结构体的长度
    	///
    	/// \param buffer 内存首地址
    	///
    	/// \param size 内存大小
    	///
    	/// \param sizeInfo 用于存储计算结果
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
    								  ref uint sizeInfo)
    	{
    	    // A null buffer is not checked here and throws instead of returning an error code.
    	    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
    	        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    	    }
    
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
    		return iRet;
    	}
    
    	/// <summary>
    	/// 从上层读取缓冲中计算结构体的长度
    	///
    	/// \param srcBuf 内存的封装结构
    	///
    	/// \param sizeInfo 用于存储计算结果
    	///
    	/// return #TdrError::ErrorType
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
    						  ref uint sizeInfo)
    	{
    	    // Size lookup is unsupported; the result is always TDR_ERR_SIZEINFO_NOT_SUPPORT.
    	    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORT;
    	}
    
    
    }
}
