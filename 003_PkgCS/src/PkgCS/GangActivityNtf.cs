/*
 * Serializes a notification carrying a 16-bit count and a fixed array of 20 GangActivity entries
 * through the TDR buffer classes. Each byte-array overload of pack, unpack, load and getSizeInfo
 * wraps the array in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. pack and
 * unpack handle the count and then only the first wCount entries, while load reads the count and
 * then all 20 slots. visualize prints the count and each entry as indented text.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class GangActivityNtf : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version range for cutVer: a request of 0 or above 29 is treated as 29.
    /// </summary>
    public static readonly uint CURRVERSION = 29;
    public ushort			wCount;
    public GangActivity[]			astActivityList;
    
    /// <summary>
    /// Every one of the 20 slots is filled here so pack, unpack and load can call into any entry
    /// without a null check; 20 is also the limit the count checks enforce.
    /// </summary>
    public GangActivityNtf()
    {
    	astActivityList = new GangActivity[20];
    	for (int i = 0; i < 20; i++ )
    	{
    		astActivityList[i] = new GangActivity();
    	}
    }
    
    public TdrError.ErrorType construct()
    {
    	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // On this early return neither buffer nor usedSize is touched.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are only updated when packing succeeds, so on an error usedSize
            // keeps the caller's value.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return iRet;
    }    
    
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	int i = 0;
    
    	// Example: cutVer 0 becomes 29, 35 becomes 29, and 12 stays 12 and is handed to each
    	// entry's pack.
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = destBuf.writeUInt16(wCount);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
	
    	// The count is written before this check, so a wCount of 21 has already put its two bytes
    	// into destBuf when TDR_ERR_ARR_GREAT_MAX is returned.
    	if (20 < wCount)
    	{ 
    		return TdrError.ErrorType.TDR_ERR_ARR_GREAT_MAX;
    	}
    	// Only the first wCount entries are written; slots past the count are not serialized.
    	for (i = 0; i < wCount; i++)
    	{
    		iRet = astActivityList[i].pack(ref destBuf, cutVer);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    			return iRet;
    	}
    	return iRet;
	}
    
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // 参数判断
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
        // usedSize is set even when unpacking fails, reporting how many bytes were consumed up to
        // the error.
        usedSize = srcBuf.getUsedSize();
    
        return iRet;
    }    
    
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	int i = 0;
    
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readUInt16(ref wCount);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
	
    	// Rejecting counts above 20 before the loop keeps indexing inside the 20-slot array.
    	if (20 < wCount)
    	{ 
    		return TdrError.ErrorType.TDR_ERR_ARR_GREAT_MAX;
    	}
    	for (i = 0; i < wCount; i++)
    	{
    		iRet = astActivityList[i].unpack(ref srcBuf,  cutVer);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    			return iRet;
    	}
    	return iRet;
	}
    
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // 参数判断
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    
        usedSize = srcBuf.getUsedSize();
    
        return iRet;
    }    
    
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
    	// disableEndian is called on the shared srcBuf before any read, so its effect covers the
    	// count and every entry read below.
    	srcBuf.disableEndian();
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	int i = 0;
    
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readUInt16(ref wCount);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
	
    	// Unlike unpack, all 20 slots are read whatever wCount says, so the input must contain 20
    	// entries, and wCount is not checked against 20 here.
    	for (i = 0; i < 20; i++)
    	{
    		iRet = astActivityList[i].load(ref srcBuf,  cutVer);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    			return iRet;
    	}
    	return iRet;
	}
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
    
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
        // buffer receives the text produced so far even if visualizing failed partway.
        buffer = destBuf.getVisualBuf();
    
        return iRet;
    }    
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
	
    	if (20 < wCount)
    	{ 
    		return TdrError.ErrorType.TDR_ERR_ARR_GREAT_MAX;
    	}
    	for (int i = 0; i < wCount; i++)
    	{
    		// Null slots are skipped without printing a header.
    		if (null == astActivityList[i])
    			continue;
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActivityList]", i, true);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    			return iRet;
    		// A negative indent is passed to entries unchanged; otherwise each entry is one level
    		// deeper, e.g. indent 2 prints entries at 3.
    		if (0 > indent)
    			iRet = astActivityList[i].visualize(ref destBuf, indent, separator);
    		else
    			iRet = astActivityList[i].visualize(ref destBuf, indent + 1, separator);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    			return iRet;
    	}
    	return iRet;
	}
    
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
    	// No size information is available for this type, so this always returns
    	// TDR_ERR_NO_SIZE_INFO and leaves sizeInfo unchanged.
    	return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO;
	}    
}

}
