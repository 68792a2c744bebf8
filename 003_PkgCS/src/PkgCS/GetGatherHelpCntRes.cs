/*
 * Holds one response record of seven small numeric fields and converts it to and from a binary
 * buffer and a readable text dump. Each byte[] entry point checks its arguments, wraps the array
 * in a TDR read or write buffer and hands off to the matching buffer overload. That overload
 * writes or reads the fields in declaration order and stops at the first non-success code. pack
 * and unpack are the paired directions, and load reads the same layout after calling disableEndian
 * on the reader. The record takes 8 bytes: one signed byte, one 16-bit value and five bytes.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class GetGatherHelpCntRes : tsf4g_csharp_interface
{
    /// <summary>
    /// Both version bounds are 1, so every cutVer normalises to 1 and only one layout exists.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public sbyte			chResult;
    public ushort			wObjectUID;
    public byte			bTroopPos;
    public byte			bTotalContainHeroNum;
    public byte			bCurrentContainHeroNum;
    public byte			bTotalContainPlayerNum;
    public byte			bCurrentContainPlayerNum;
    
    public GetGatherHelpCntRes()
    {
    }
    
    /// <summary>
    /// There is nothing to initialise because every field is a value type, so construct only
    /// reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
    	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected before any writing. Only
    /// on success are buffer and usedSize replaced from the write buffer; a failed pack leaves both
    /// caller values as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        // The writer spans only the first size bytes of the array, not its full length.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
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
    	// A cutVer of 0 or above CURRVERSION means the latest version, so 0 or 5 both become 1.
    	// With BASEVERSION also 1, the next check cannot fire while these constants stay as they
    	// are.
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	// Field order here is the wire order. unpack and load must read the same sequence, or
    	// every field after a mismatch comes out misaligned.
    	iRet = destBuf.writeInt8(chResult);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt16(wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bTotalContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bCurrentContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bTotalContainPlayerNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = destBuf.writeUInt8(bCurrentContainPlayerNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	return iRet;
	}
    
    /// <summary>
    /// Unlike pack, this sets usedSize even when unpack fails, so it then tells how far the reader
    /// got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // 参数判断
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
        usedSize = srcBuf.getUsedSize();
    
        return iRet;
    }    
    
    /// <summary>
    /// Fields are read straight into this object, so a failure partway leaves earlier fields
    /// updated and later ones at their old values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readInt8(ref chResult);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt16(ref wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTotalContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bCurrentContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTotalContainPlayerNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bCurrentContainPlayerNum);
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
    
    /// <summary>
    /// This reads the same field sequence as unpack; the only difference is the disableEndian call
    /// on the reader before anything is read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
    	srcBuf.disableEndian();
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	if (0 == cutVer || CURRVERSION < cutVer)
    		cutVer = CURRVERSION;
    	if (BASEVERSION > cutVer )
    		return TdrError.ErrorType.TDR_ERR_VERISON_NOT_SUPPORTED;
    	iRet = srcBuf.readInt8(ref chResult);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt16(ref wObjectUID);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTroopPos);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTotalContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bCurrentContainHeroNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bTotalContainPlayerNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		return iRet;
    	iRet = srcBuf.readUInt8(ref bCurrentContainPlayerNum);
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
    
    /// <summary>
    /// Writes one labelled entry per field through TdrBufUtil.printVariable. Byte fields use
    /// two-digit hex and wObjectUID uses decimal.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    	TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopPos]", "0x{0:x2}", bTroopPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalContainHeroNum]", "0x{0:x2}", bTotalContainHeroNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrentContainHeroNum]", "0x{0:x2}", bCurrentContainHeroNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalContainPlayerNum]", "0x{0:x2}", bTotalContainPlayerNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrentContainPlayerNum]", "0x{0:x2}", bCurrentContainPlayerNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		return iRet;
	}
    
    /// <summary>
    /// Checks size against the array, then defers to the reader overload, which returns
    /// TDR_ERR_NO_SIZE_INFO without touching sizeInfo.
    /// </summary>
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
    	return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO;
	}    
}

}
