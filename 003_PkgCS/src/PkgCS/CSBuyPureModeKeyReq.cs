/*
 * Holds a single byte count, bNum, and moves it between the object and a TDR byte buffer. Each
 * operation has a byte-array wrapper that checks the array, wraps it in a TdrWriteBuf, TdrReadBuf
 * or TdrVisualBuf, and passes it to an overload that takes that buffer. Every buffer overload
 * first clamps cutVer into the supported version range, then writes or reads bNum as one unsigned
 * byte. load differs from unpack only in calling disableEndian on the buffer first.
 */
namespace PkgCS
{
public class CSBuyPureModeKeyReq : tsf4g_csharp_interface
{
public byte bNum;
 

/// <summary>
/// Oldest and newest layout versions; both are 1, so a cutVer of 0, 1 or 7 ends up as 1 after
/// clamping.
/// </summary>
public  static readonly uint BASEVERSION = ((uint)1U);

public  static readonly uint CURRVERSION = ((uint)1U);

public  CSBuyPureModeKeyReq() 
{
}

public tsf4g_tdr_csharp.TdrError.ErrorType construct()
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return nRet;
}

/// <summary>
/// Rejects a null or empty array, or a size larger than the array, before any write. buffer and
/// usedSize are replaced only when packing succeeds, so after a failure the caller's usedSize is
/// untouched.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
	{
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 or above CURRVERSION means the newest layout; for example, cutVer 3 becomes 1.
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	// The whole wire form is this one byte, so a successful pack uses exactly 1 byte of the
	// buffer.
	nRet = destBuf.writeUInt8( bNum);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
	// Unlike pack, this sets usedSize even when unpacking fails, reporting the read position as
	// the buffer gives it.
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	nRet = srcBuf.readUInt8(ref bNum);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
	usedSize = srcBuf.getUsedSize();
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
{
	// This is called before the version check, so the buffer's endian setting changes even if the
	// version is then rejected.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((cutVer == 0) || (CURRVERSION < cutVer))
	{
	cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LESS_THEN_MIN;
	}

	nRet = srcBuf.readUInt8(ref bNum);
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator) 
{
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf() ;
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// Prints bNum as two lowercase hex digits; for example, 10 becomes 0x0a.
	nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", string.Format("0x{0:x2}", bNum));
	if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	{
		return nRet;
	}
	return nRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 

{
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(destBuf, ref sizeInfo);
	return ret;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 

{
	// Does not read srcBuf; sizeInfo is left as passed, and the call always reports
	// TDR_ERR_VERSION_COMPATIBLE_VIOLATION.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_COMPATIBLE_VIOLATION;
}
}
}
