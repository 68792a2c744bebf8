/*
 * Holds a two-field request, a 16-bit object id and a troop position byte, and converts it to and
 * from a TDR byte stream or to text. Each array-based method checks the buffer arguments, wraps
 * the array and passes it to the buffer-based overload. The buffer-based pack, unpack and load
 * clamp cutVer and then move wObjectUID followed by bTroopPos. pack and unpack are the matching
 * pair; load reads the same three bytes after calling disableEndian on the source buffer.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class GetGatherHelpCntReq : tsf4g_csharp_interface
{
    /// <summary>
    /// With both versions at 1 there is a single wire layout; every method that takes cutVer turns
    /// 0 or any value above 1 into 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public ushort			wObjectUID;
    public byte			bTroopPos;
    
    public GetGatherHelpCntReq()
    {
    }
    
    public TdrError.ErrorType construct()
    {
    	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
        // usedSize is updated only on success; a failed pack leaves buffer and usedSize as passed.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return iRet;
    }    
    
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	// wObjectUID goes first and bTroopPos second, 2 bytes then 1, and unpack and load read
    	// them in this same order.
    	iRet = destBuf.writeUInt16(wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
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
    
        // Set whether or not unpack succeeded, to the bytes the read buffer reports as used.
        usedSize = srcBuf.getUsedSize();
    
        return iRet;
    }    
    
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readUInt16(ref wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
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
    	// The only step that differs from unpack.
    	srcBuf.disableEndian();
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readUInt16(ref wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	return iRet;
	}
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
    
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
        buffer = destBuf.getVisualBuf();
    
        return iRet;
    }    
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// bTroopPos prints as two hex digits, so position 5 shows as 0x05, while wObjectUID above
		// prints in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopPos]", "0x{0:x2}", bTroopPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		return iRet;
	}
    
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // An empty array or a size past its end returns TDR_ERR_INVALID_PARAMETER before the read
        // buffer is made.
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
    	// Returns TDR_ERR_NO_SIZE_INFO for every input, leaving sizeInfo as passed.
    	return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO;
	}    
}
}
