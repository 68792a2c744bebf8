/*
 * Serializes a gem slot config record (slot ID, two level thresholds and an open flag) to and from
 * the TDR binary buffers, and renders it as text for debugging. Each byte-array overload validates
 * its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer
 * overload that does the field-by-field work. pack, unpack and load must handle the fields in the
 * same order and at the same widths, or a round trip would misread every field after the first
 * mismatch. Every step stops at the first library error and returns that error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class GemSlotConfig: tsf4g_csharp_interface
{
	public	byte	bSlotID;//宝石孔ID 
	public	uint	dwRequireStarLevel;//以目前英雄的星级开放孔 
	public	uint	dwRequireLevel;//以目前英雄的等级开放孔 
	public	byte	bIsOpen;//默认是否开放 
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every cutVer given to pack, unpack or load ends
	/// up treated as version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
 public  GemSlotConfig()
 {
 }
 /// <summary>
 /// Nothing needs setting up, so this returns TDR_NO_ERROR and leaves every field at its current
 /// value.
 /// </summary>
 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	// Rejects a null or empty array and a size larger than the array; a size smaller than the
	// array is allowed.
	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

	if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
	{

		// buffer and usedSize are assigned only on success, so a caller sees them unchanged when
		// packing fails.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 means the current version, and a higher one is capped: 0 becomes 1, and 5 also
	// becomes 1.
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
	}


	// Field order on the wire is one byte, two four-byte unsigned values, then one byte.
	iRet = destBuf.writeUInt8( bSlotID);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

	iRet = destBuf.writeUInt32( dwRequireStarLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

	iRet = destBuf.writeUInt32( dwRequireLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

	iRet = destBuf.writeUInt8( bIsOpen);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	// usedSize is set even when unpacking fails, so it then shows how far reading got before the
	// error.
	usedSize = srcBuf.getUsedSize();
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
	}


	iRet = srcBuf.readUInt8( ref bSlotID);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
    	return iRet;
    }

	iRet = srcBuf.readUInt32( ref dwRequireStarLevel);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
    	return iRet;
    }

	iRet = srcBuf.readUInt32( ref dwRequireLevel);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
    	return iRet;
    }

	iRet = srcBuf.readUInt8( ref bIsOpen);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
    	return iRet;
    }


	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	// Apart from this disableEndian call on the source buffer, load reads exactly the same fields
	// as unpack.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
	}


	iRet = srcBuf.readUInt8( ref bSlotID);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = srcBuf.readUInt32( ref dwRequireStarLevel);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = srcBuf.readUInt32( ref dwRequireLevel);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = srcBuf.readUInt8( ref bIsOpen);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}


	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf ,indent ,separator);
	// The text is copied out whatever the result, so on failure buffer holds only the lines
	// written before the error.
	buffer = destBuf.getVisualBuf();
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// The byte fields print as two-digit hex, so a bSlotID of 10 shows as 0x0a, and the uint
	// fields print in decimal.
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[bSlotID]","0x{0:x2}",bSlotID);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[dwRequireStarLevel]","{0:d}",dwRequireStarLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[dwRequireLevel]","{0:d}",dwRequireLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[bIsOpen]","0x{0:x2}",bIsOpen);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
	// This check does not test buffer for null, unlike the other byte-array overloads.
	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);


	tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	// Always reports that size info is unsupported and never writes sizeInfo.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CHOICE_NOT_SUPPORT_GET_SIZEINFO;
}
} // end of class GemSlotConfig
} // end of namespace RESINFO
