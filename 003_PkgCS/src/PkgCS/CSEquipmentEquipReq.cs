/*
 * Holds one request made of a card unique ID, an equipment slot index and an equipment ID, and
 * converts it to and from the TDR binary form of tsf4g_tdr_csharp. The byte[] overloads of pack,
 * unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the
 * buffer overloads. Those overloads clamp cutVer and then write or read the three fields in one
 * fixed order. visualize renders the same fields as labelled text, and getSizeInfo reports that
 * size discovery is not supported.
 */
using tsf4g_tdr_csharp;
                                    
                         
namespace PkgCS
{
    /// <summary>
    /// tag装备请求
    /// </summary>
    public class CSEquipmentEquipReq : tsf4g_csharp_interface 
    {
        /// <summary>
        /// 卡牌唯一ID
        /// </summary>
        public ulong ullCardUniqID;
        /// <summary>
        /// 装备部位
        /// </summary>
        public byte bEquipmentIndex;
        /// <summary>
        /// 装备ID
        /// </summary>
        public uint dwEquipmentID;

        /// <summary>
        /// Every field starts at zero, so a request packed without assignments carries three zero
        /// values.
        /// </summary>
        public CSEquipmentEquipReq()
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
    	/// Needed by the interface; it sets no field and always reports TDR_NO_ERROR.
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
    		// Rejects a null or empty array and a size larger than the array; a size equal to the
    		// array length passes, e.g. a 16-byte array with size 16.
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    
    		// The array is passed by ref with size as the writable limit, and the wrapper's array
    		// is read back into buffer below.
    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
    		// buffer and usedSize are replaced only on success; after a failure both keep the
    		// caller's values, so usedSize means nothing unless TDR_NO_ERROR came back.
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
            // cutVer 0 means no truncation and a value above CURRVERSION is capped, so 0 and 7
            // both become 1 here.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            	cutVer = CURRVERSION;
            }
    
            // Versions below BASEVERSION are refused; with both constants at 1 the clamp above
            // already leaves cutVer at 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // This order is the wire layout: card ID, then slot index, then equipment ID. unpack
            // and load read in the same order, so any reordering or added field here must be
            // mirrored in both.
            iRet = destBuf.writeUInt64(ullCardUniqID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8(bEquipmentIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The first failing write ends packing; bytes written by earlier fields stay in
            // destBuf.
            iRet = destBuf.writeUInt32(dwEquipmentID);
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
    		// Same parameter rule as pack: a null or empty array, or a size beyond its length,
    		// returns TDR_ERR_INVALID_PARAMETER before any field changes.
    		if (buffer == null 
    			|| buffer.GetLength(0) == 0
    			|| size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
    
    		// usedSize is set even when unpacking failed, so it reports how far reading got.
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
    	    // Same cutVer clamping as pack.
    	    if (cutVer == 0 || CURRVERSION < cutVer)
    	    {
    	    	cutVer = CURRVERSION;
    	    }
    
    	    if (BASEVERSION > cutVer)
    	    {
    	        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    	    }
    	    
    	    // Fields are overwritten as they are read, so a failure partway leaves a mix: if
    	    // reading dwEquipmentID fails, ullCardUniqID and bEquipmentIndex already hold the new
    	    // data while dwEquipmentID keeps its old value.
    	    iRet = srcBuf.readUInt64(ref ullCardUniqID);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt8(ref bEquipmentIndex);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt32(ref dwEquipmentID);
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
    	    // Turns off the endian handling of srcBuf before any read; srcBuf arrives by ref, so
    	    // the caller's reader keeps this setting after load returns. Apart from this the reads
    	    // match unpack field for field.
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
    
    	    iRet = srcBuf.readUInt8(ref bEquipmentIndex);
    	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    	    {
    	        return iRet;
    	    }
    
    	    iRet = srcBuf.readUInt32(ref dwEquipmentID);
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
    		// A fresh TdrVisualBuf is used per call, and its text is copied into buffer even after
    		// an error, so buffer may hold only the fields printed before the failure.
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
    
    		// Each field is printed under its bracketed name, stopping at the first failing print.
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullCardUniqID]", "{0:d}", ullCardUniqID);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                return iRet;
    		}
    
    		// The slot index prints as two lowercase hex digits, e.g. 10 becomes 0x0a and 255
    		// becomes 0xff.
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bEquipmentIndex]", "0x{0:x2}", bEquipmentIndex);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                return iRet;
    		}
    
    		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEquipmentID]", "{0:d}", dwEquipmentID);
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
    	    // A null buffer makes GetLength throw NullReferenceException rather than returning an
    	    // error code; an empty array or a size beyond its length returns
    	    // TDR_ERR_INVALID_PARAMETER.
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
    	    // Always answers TDR_ERR_SIZEINFO_NOT_SUPPORT and leaves sizeInfo unchanged, so
    	    // neither overload can give the struct length from a buffer.
    	    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORT;
    	}
    
    
    }
}
