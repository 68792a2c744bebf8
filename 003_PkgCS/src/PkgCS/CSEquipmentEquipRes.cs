/*
 * Holds one reply made of a signed result code and the equipment state before and after the
 * change, and converts it to and from the TDR binary form of tsf4g_tdr_csharp. The byte[]
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * pass it to the buffer overloads, which clamp cutVer and then handle the three fields in one
 * fixed order. visualize renders the fields as text, and getSizeInfo reports that size discovery
 * is not supported.
 */
using tsf4g_tdr_csharp;
                                    
 
namespace PkgCS
{
    /// <summary>
    /// tag装备回复
    /// </summary>
    public class CSEquipmentEquipRes : tsf4g_csharp_interface 
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int iRes;
        /// <summary>
        /// 装备前的状态
        /// </summary>
        public ushort wEquipmentStatePre;
        /// <summary>
        /// 装备后的状态
        /// </summary>
        public ushort wEquipmentStatePost;

        /// <summary>
        /// All three fields start at zero until assigned or filled by unpack or load.
        /// </summary>
        public CSEquipmentEquipRes()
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
    	/// Needed by the interface; it leaves the fields as they are and always reports
    	/// TDR_NO_ERROR.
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
    		// A null or empty array, or a size larger than the array, is refused before anything
    		// is written; a size equal to the array length is accepted.
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
    		// Only a successful pack updates buffer and usedSize; after an error the caller's
    		// values are left untouched and should not be read as a length.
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
            // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION; e.g. 0 and 3
            // both become 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            	cutVer = CURRVERSION;
            }
    
            // Guards against a cutVer below BASEVERSION; with both constants at 1 the clamp
            // already yields 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Wire order is result code, then the state before, then the state after; unpack and
            // load read in this exact order, so a change here must be repeated in both. iRes is
            // written as a signed value, so a negative code keeps its sign.
            iRet = destBuf.writeInt32(iRes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt16(wEquipmentStatePre);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The first failing write ends packing, leaving earlier bytes in destBuf.
            iRet = destBuf.writeUInt16(wEquipmentStatePost);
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
    		// Same parameter rule as pack; on rejection no field and neither ref argument changes.
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
    
    		// usedSize is set whether or not unpacking succeeded, so after an error it shows how
    		// far reading got.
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
    	    // Same cutVer clamping and baseline check as pack.
    	    if (cutVer == 0 || CURRVERSION < cutVer)
    	    {
    	    	cutVer = CURRVERSION;
    	    }
    
    	    if (BASEVERSION > cutVer)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	    }
    	    
    	    // Each read overwrites its field at once, so a failure on wEquipmentStatePost leaves
    	    // iRes and wEquipmentStatePre already updated and wEquipmentStatePost holding its old
    	    // value.
    	    iRet = srcBuf.readInt32(ref iRes);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt16(ref wEquipmentStatePre);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt16(ref wEquipmentStatePost);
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
    		
    		// Same checks and usedSize handling as unpack, routed to load instead.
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
    	    // Turns off endian handling on srcBuf before reading; because srcBuf is passed by ref,
    	    // the caller's reader keeps that setting afterwards. The reads themselves match
    	    // unpack.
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
    	    
    	    iRet = srcBuf.readInt32(ref iRes);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt16(ref wEquipmentStatePre);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt16(ref wEquipmentStatePost);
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
    		// A new TdrVisualBuf per call; its text is copied into buffer even after an error, so
    		// partial output is possible.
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
    
    		// All three fields print in decimal; iRes keeps its sign, e.g. -3 prints as -3, and
    		// each state prints as an unsigned value up to 65535.
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRes]", "{0:d}", iRes);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                return iRet;
    		}
    
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wEquipmentStatePre]", "{0:d}", wEquipmentStatePre);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                return iRet;
    		}
    
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wEquipmentStatePost]", "{0:d}", wEquipmentStatePost);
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
    	    // A null buffer makes GetLength throw NullReferenceException instead of yielding an
    	    // error code; an empty array or an oversized size returns TDR_ERR_INVALID_PARAMETER.
    	    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	    {
    	        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    	    }
    
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    		// The result comes entirely from the overload below.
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
    	    // Always reports TDR_ERR_SIZEINFO_NOT_SUPPORT and never writes sizeInfo, so callers
    	    // must not rely on it to learn the reply's length.
    	    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORT;
    	}
    
    
    }
}
