/*
 * Converts a message holding a single int, iResult, to and from a TDR byte buffer, and prints it
 * as text. Byte-array entry points validate the array, wrap it in a read or write buffer and
 * delegate to the buffer overloads. Those overloads can also be used directly to place this
 * message inside a larger buffer. pack, unpack and load each handle the one field the same way,
 * after the same version clamp.
 */
namespace PkgCS
{
public class CSPetLevelUpBagRes : tsf4g_csharp_interface
{
	public CSPetLevelUpBagRes()
	{
	}
	/// <summary>
	/// The only field, written and read as a 32-bit signed int, so a successful pack adds just this
	/// one value to the buffer.
	/// </summary>
	public int iResult;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Leaves iResult as it is; a fresh instance already holds 0.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// On an error the ref buffer and usedSize keep the caller's values; only success copies
		// back the writer's array and used size.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Zero, or any cutVer past CURRVERSION such as 3, becomes 1. The value is not used again
		// after the check below, since the one field exists from version 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		// Unreachable as long as both version constants are 1.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		iRet = destBuf.writeInt32( iResult );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Assigned whatever iRet is, so after a short buffer the caller still learns how many
		// bytes were consumed before the failure.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		iRet = srcBuf.readInt32( ref iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Differs from unpack only in this call, which leaves the shared srcBuf with endian
		// handling disabled after return.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		iRet = srcBuf.readInt32( ref iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// Filled from destBuf regardless of iRet, so a failed print still yields the text produced
		// so far.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iResult]", "{0:d}",  iResult );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// Ignores srcBuf, always returns TDR_ERR_COMPLEX_TYPE_HAVE_NO_FIX_SIZE_INFO and leaves
	/// sizeInfo untouched; the byte-array overload only adds its length check in front.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COMPLEX_TYPE_HAVE_NO_FIX_SIZE_INFO;
	}
}
}
