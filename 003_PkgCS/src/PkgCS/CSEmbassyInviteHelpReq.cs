using System;
using tsf4g_tdr_csharp;


namespace PkgCS
{
/// <summary>
/// Client request inviting help. Its whole wire form is that of the single nested EmbassyHelp
/// record.
/// </summary>
public class CSEmbassyInviteHelpReq:tsf4g_csharp_interface
{
    	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// Created in the constructor, so pack, unpack, load and visualize can call it without a null
	/// check unless a caller replaces it with null.
	/// </summary>
	public EmbassyHelp stInviteHelpDate;
	
	
	public CSEmbassyInviteHelpReq()
	{
		stInviteHelpDate = new EmbassyHelp();
	}
					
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
	    if (null == buffer ||
		buffer.GetLength(0) == 0 ||
		size > buffer.GetLength(0))
		return TdrError.ErrorType.TDR_ERR_WRONG_PARA;
	
	    TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
	    TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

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
	    
	    if (0 == cutVer || CURRVERSION < cutVer)
	    {
	    	cutVer = CURRVERSION;
	    }
	    

	    if (BASEVERSION > cutVer)
	        return TdrError.ErrorType.TDR_ERR_NOT_SELECTED_ITEM;

	    // Pass on the cutVer already normalized to this message's version, so the nested record is
	    // cut to the same version.
	    iRet = stInviteHelpDate.pack(ref destBuf, cutVer);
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

	    // On failure, the nested record may be left partly filled and the read position stays
	    // wherever it stopped. The wrapper still reports that position through usedSize.
	    iRet = stInviteHelpDate.unpack(ref srcBuf, cutVer);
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
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
	    if (0 == cutVer || CURRVERSION < cutVer)
	    {
	    	cutVer = CURRVERSION;
	    }
	    

	    if (BASEVERSION > cutVer)
	        return TdrError.ErrorType.TDR_ERR_NOT_SELECTED_ITEM;

	    iRet = stInviteHelpDate.load(ref srcBuf, cutVer);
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
	
	    // First print a header line for the nested record, then print its fields one indent level
	    // deeper. A negative indent is passed on unchanged, because adding 1 would turn it into a
	    // real indent.
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInviteHelpDate]", true);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			if (0 > indent )
				iRet = stInviteHelpDate.visualize(ref destBuf, indent, separator);
			else
				iRet = stInviteHelpDate.visualize(ref destBuf, indent+1, separator);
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
		return TdrError.ErrorType.TDR_ERR_NO_VERSION_LESS_SPEC_ITEM;
	}
}
}
