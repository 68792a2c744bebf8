/*
 * Serializes a reconnect limit record, a 16-bit count followed by a float wait time, to and from
 * the TDR binary buffers, and prints it as text. The byte-array overloads check their arguments
 * and wrap the array in a read or write buffer. They then delegate to the buffer overloads, which
 * clamp the version and handle the two fields in a fixed order. pack and unpack or load must keep
 * that order and those widths to stay compatible with each other.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResReconnectLimit: tsf4g_csharp_interface
{
	public	ushort	wConnectCount;//断线次数 
	public	float	fWaitTime;//断线等待时间 
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Since both version constants are 1, the version clamping maps every cutVer to 1.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
 public  ResReconnectLimit()
 {
 }
 /// <summary>
 /// Has no state to initialize, so this only returns TDR_NO_ERROR.
 /// </summary>
 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	// A size smaller than the array length is accepted, while a larger size, an empty array or a
	// null array gives TDR_ERR_INVALID_PARAM.
	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

	if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
	{

		// Updates buffer and usedSize only when the whole record was written, so they stay
		// untouched after a failure.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 selects the current version, and anything above it is lowered to it, so 0 and
	// 3 both become 1.
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
	}


	// Writes the unsigned 16-bit count first and the float second, which is the order both readers
	// expect.
	iRet = destBuf.writeUInt16( wConnectCount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}

	iRet = destBuf.writeFloat( fWaitTime);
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
	// usedSize is taken from the buffer whether or not reading succeeded.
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


	iRet = srcBuf.readUInt16( ref wConnectCount);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
    	return iRet;
    }

	iRet = srcBuf.readFloat( ref fWaitTime);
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
	// This disableEndian call is the only step that makes load differ from unpack.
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


	iRet = srcBuf.readUInt16( ref wConnectCount);
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	iRet = srcBuf.readFloat( ref fWaitTime);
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
	// The text is returned even after an error, holding just the fields printed before it.
	buffer = destBuf.getVisualBuf();
	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[wConnectCount]","{0:d}",wConnectCount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	// The float uses the general "g" format, so a wait time of 1.5 prints as 1.5.
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf ,indent , separator ,"[fWaitTime]","{0:g}",fWaitTime);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
		return iRet;
	}

	return iRet;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);


	tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
}
/// <summary>
/// Returns TDR_ERR_CHOICE_NOT_SUPPORT_GET_SIZEINFO on every call and leaves sizeInfo unchanged.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CHOICE_NOT_SUPPORT_GET_SIZEINFO;
}
} // end of class ResReconnectLimit
} // end of namespace RESINFO
