/*
 * EmbassyHelped holds a name string and four numeric fields, and converts them to and from a TDR
 * byte layout and to a readable text dump. pack writes szName as a 4-byte length prefix and the
 * NUL-terminated name bytes, then bHelpType, iSkillID, bBuildLv and bBuildType in that order, and
 * unpack reads that same layout back, checking the terminator. load reads a different layout, with
 * a fixed 256-byte name slot, after calling disableEndian on the read buffer. Each byte-array
 * overload wraps the caller's array in a buffer, calls the buffer overload and reports the bytes
 * used.
 */
using System;
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class EmbassyHelped:tsf4g_csharp_interface
{
    	/// <summary>
    	/// Both versions are 1, so every accepted cutVer ends up as 1 and all five fields are
    	/// written and read.
    	/// </summary>
    	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// The constructor allocates 256 bytes; pack needs a NUL within the first 255 so the name and
	/// its terminator fit.
	/// </summary>
	public byte[] szName;
	public byte bHelpType;
	public int iSkillID;
	public byte bBuildLv;
	public byte bBuildType;
	
	
	public EmbassyHelped()
	{
		szName = new byte[256];
	}
					
	/// <summary>
	/// Does no work and reports success; fields keep the values they already hold.
	/// </summary>
	public TdrError.ErrorType construct()
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
				
	    return iRet;
	}
	
	/** 将类的对象实例打包到内存buffer中
	    @param[out] buffer 输出内存的起始地址
	    @param[in] size 输出内存的长度
	    @param[in,out] usedSize 传入期望打包的长度，传出实际打包的长度
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    // Rejects a null or empty array, or a size larger than the array, before any buffer is
	    // built.
	    if (null == buffer ||
		buffer.GetLength(0) == 0 ||
		size > buffer.GetLength(0))
		return TdrError.ErrorType.TDR_ERR_WRONG_PARA;
	
	    TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

	    // buffer and usedSize change only on success; on failure usedSize keeps the caller's
	    // value.
	    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
	    {
	        buffer = hostBuf.getBeginPtr();
		usedSize = hostBuf.getUsedSize();
	    }

	    return iRet;
	}

	/** 将类的对象实例打包到WriteBuf中
	    @param[out] destBuf 输出WriteBuf
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
	    // cutVer 0 or anything above CURRVERSION means the current version, so a cutVer of 5 is
	    // treated as 1.
	    if (0 == cutVer || CURRVERSION < cutVer)
	    {
	    	cutVer = CURRVERSION;
	    }
	    

	    if (BASEVERSION > cutVer)
	        return TdrError.ErrorType.TDR_ERR_NOT_SELECTED_ITEM;

			// Four bytes are reserved here for the name's length prefix, which is written back at
			// this saved position once the encoded length is known.
			int metalib_PkgCS_EmbassyHelped_array_szName_Pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        return iRet;

	    {
		int metalib_PkgCS_EmbassyHelped_array_szName_GenBegPos = destBuf.getUsedSize();

		// cstrlen counts the bytes before the first NUL, and a count of 256 or more is rejected so
		// the name plus terminator fits szName.
		int metalib_PkgCS_EmbassyHelped_array_szName_ActLen = TdrTypeUtil.cstrlen(szName);
		if(metalib_PkgCS_EmbassyHelped_array_szName_ActLen >= 256)
			return TdrError.ErrorType.TDR_ERR_BUFF_OVERFLOW;

		// Only the counted bytes are written, followed by an explicit 0 byte as the terminator.
		iRet = destBuf.writeCString(szName, metalib_PkgCS_EmbassyHelped_array_szName_ActLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        return iRet;
		iRet = destBuf.writeUInt8((byte)0);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        return iRet;

	        // The prefix is the bytes written since the reservation, that is name length plus one;
	        // for "abc" it is 4, so the name takes 8 bytes in all.
	        uint metalib_PkgCS_EmbassyHelped_array_szName_ActLen_u = (uint)(destBuf.getUsedSize() - metalib_PkgCS_EmbassyHelped_array_szName_GenBegPos);
		    iRet = destBuf.writeUInt32((uint)metalib_PkgCS_EmbassyHelped_array_szName_ActLen_u, metalib_PkgCS_EmbassyHelped_array_szName_Pos);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                return iRet;

	    }
	    
	    // The remaining fields take 1, 4, 1 and 1 bytes, 7 in all, and unpack reads them in this
	    // same order.
	    iRet = destBuf.writeUInt8(bHelpType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = destBuf.writeInt32(iSkillID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = destBuf.writeUInt8(bBuildLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = destBuf.writeUInt8(bBuildType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    return iRet;
	}

	/** 从buffer中提取信息到类的对象实例中
	    @param[in] buffer 输入内存的起始地址
	    @param[in] size 输入内存的长度
	    @param[in,out] usedSize 传入期望解包的长度，传出实际解包的长度
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (null == buffer ||
		buffer.GetLength(0) == 0 ||
		size > buffer.GetLength(0))
		return TdrError.ErrorType.TDR_ERR_WRONG_PARA;
	
	    TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
	    TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
	    // usedSize is set even when unpacking fails, showing how far reading got.
	    usedSize = hostBuf.getUsedSize();
	    return iRet;
	}

	/** 从ReadBuf中提取信息到类的对象实例中
	    @param[in] srcBuf 输入ReadBuf
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer)
	    {
	    	cutVer = CURRVERSION;
	    };

	    if (BASEVERSION > cutVer)
	        return TdrError.ErrorType.TDR_ERR_NOT_SELECTED_ITEM;

	    uint metalib_PkgCS_EmbassyHelped_array_szName_ActLen = 0;
		// Reads the length prefix that pack wrote in front of the name bytes.
		iRet = srcBuf.readUInt32(ref metalib_PkgCS_EmbassyHelped_array_szName_ActLen);
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		        return iRet;

		// The length must fit both the unread bytes and the 256-byte szName, and must be at least
		// 1 so a terminator can be present; a prefix of 0 fails here.
		if(metalib_PkgCS_EmbassyHelped_array_szName_ActLen > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	    if(metalib_PkgCS_EmbassyHelped_array_szName_ActLen > szName.GetLength(0))
	        return TdrError.ErrorType.TDR_ERR_BUFF_OVERFLOW;
		if(metalib_PkgCS_EmbassyHelped_array_szName_ActLen < 1)
			return TdrError.ErrorType.TDR_ERR_IO_LESS_DATA_FOR_NOSIZEINFO;
	    
	    iRet = srcBuf.readCString(ref szName, (int)metalib_PkgCS_EmbassyHelped_array_szName_ActLen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        return iRet;
		// The last byte read must be 0 and the first NUL must sit exactly there; a prefix of 4
		// with bytes "ab", 0, 0 gives cstrlen 2 plus 1 = 3, which does not match 4, so it fails.
		if (szName[metalib_PkgCS_EmbassyHelped_array_szName_ActLen-1] != 0)
		    return TdrError.ErrorType.TDR_ERR_IO_NO_NTTB_FOR_CSTRLEN;
		int metalib_PkgCS_EmbassyHelped_array_szName_ActLen_cstrlen = TdrTypeUtil.cstrlen(szName) + 1;
			    if( (long)metalib_PkgCS_EmbassyHelped_array_szName_ActLen != (long)metalib_PkgCS_EmbassyHelped_array_szName_ActLen_cstrlen )
					return TdrError.ErrorType.TDR_ERR_IO_NO_NTTB_FOR_CSTRLEN;

	    
	    // The fixed-width fields follow the name in the order pack wrote them.
	    iRet = srcBuf.readUInt8(ref bHelpType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readInt32(ref iSkillID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readUInt8(ref bBuildLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readUInt8(ref bBuildType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    return iRet;
	}

	/** 从内存buffer中加载信息到类的对象实例中
	    @param[in] buffer 输入内存的起始地址
	    @param[in] size 输入内存的长度
	    @param[in,out] usedSize 传入期望加载的长度，传出实际加载的长度
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	    if (null == buffer ||
		buffer.GetLength(0) == 0 ||
		size > buffer.GetLength(0))
		return TdrError.ErrorType.TDR_ERR_WRONG_PARA;
	
	    TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
	    TdrError.ErrorType iRet = load(ref hostBuf, cutVer);

	    // As in unpack, usedSize is reported whether or not loading succeeded.
	    usedSize = hostBuf.getUsedSize();

	    return iRet;
	}

	/** 从ReadBuf中加载信息到类的对象实例中
	    @param[in] srcBuf 输入ReadBuf
	    @param[in] cutVer 版本裁剪指示值
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{					srcBuf.disableEndian();
		// The disableEndian call on the opening line applies to the caller's buffer for the rest
		// of this read and later reads, a step unpack does not take.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
	    if (0 == cutVer || CURRVERSION < cutVer)
	    {
	    	cutVer = CURRVERSION;
	    }
	    

	    if (BASEVERSION > cutVer)
	        return TdrError.ErrorType.TDR_ERR_NOT_SELECTED_ITEM;

	    {
		    // The name occupies a fixed 256-byte slot with no length prefix and no terminator
		    // checks, so this layout differs from what pack produces; pack's output is read back
		    // with unpack.
		    int metalib_PkgCS_EmbassyHelped_array_szName_Cnt = 256;
		    iRet = srcBuf.readCString(ref szName, (int)metalib_PkgCS_EmbassyHelped_array_szName_Cnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			        return iRet;
	    }
	    
	    // After the fixed name slot the same four fields are read in the same order as unpack.
	    iRet = srcBuf.readUInt8(ref bHelpType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readInt32(ref iSkillID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readUInt8(ref bBuildLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    iRet = srcBuf.readUInt8(ref bBuildType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
	    return iRet;
	}

	/** 将类的实例可视化到字符串缓冲区中
	    @param[out] buffer 输出生成的可视化字符串
	    @param[in] indent 起始缩进字符的个数
	    @param[in] separator 缩进字符
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
	    TdrVisualBuf hostBuf = new TdrVisualBuf();
	    // The text is copied out even when visualizing fails, so the caller gets whatever was
	    // printed before the error.
	    TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
	    buffer = hostBuf.getVisualBuf();
	    return iRet;
	}

	/** 将类的实例可视化到VisualBuf中
	    @param[out] destBuf 输出VisualBuf
	    @param[in] indent 起始缩进字符的个数
	    @param[in] separator 缩进字符
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	    // Each field is printed at the same indent; byte fields use two-digit hex, so bBuildLv 10
	    // prints as 0x0a, and iSkillID prints in decimal; printing stops at the first error.
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHelpType]", "0x{0:x2}", bHelpType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillID]", "{0:d}", iSkillID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildLv]", "0x{0:x2}", bBuildLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildType]", "0x{0:x2}", bBuildType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
	
	    return iRet;
	}

	/** 获得相应成员变量的打包偏移位置以及长度
	    @param[in] buffer 输入内存的起始地址
	    @param[in] size 输入内存的长度
	    @param[out] sizeInfo 输出读取到的偏移长度信息
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Rejects an empty array or a size beyond its length before delegating to the buffer
		// overload.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_WRONG_PARA;
	
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
		return iRet;

	}
	
	/** 获得相应成员变量的打包偏移位置以及长度
	    @param[in] srcBuf 输入内存的起始地址
	    @param[out] sizeInfo 输出读取到的偏移长度信息
	    @return 成功返回TDR_NO_ERROR；不成功返回错误码
	*/
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this error code without reading srcBuf or setting sizeInfo, so the byte-array
		// overload returns the same code whenever its argument checks pass.
		return TdrError.ErrorType.TDR_ERR_NO_VERSION_LESS_SPEC_ITEM;
	}
}
}
