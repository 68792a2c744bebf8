/*
 * Packs and unpacks a message of two 32-bit ints, iResult then iPetColIndex, using TDR buffers,
 * and can print both as indented text. Outer overloads that take a byte array check it and wrap
 * it. Inner overloads that take a TdrWriteBuf, TdrReadBuf or TdrVisualBuf do the field work in one
 * fixed order and return the first error they meet. load follows unpack exactly, except that it
 * first turns off endian handling on the read buffer.
 */
namespace PkgCS
{
public class CSPetUnlockColumnRes : tsf4g_csharp_interface
{
	public CSPetUnlockColumnRes()
	{
	}
	public int iResult;
	/// <summary>
	/// Both fields are int, so their order cannot be inferred from the data; swapping the writes in
	/// pack without swapping the reads would silently exchange the two values.
	/// </summary>
	public int iPetColIndex;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns no error and changes nothing.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Runs before any writer is made: a null array, a zero-length array, or a size over the
		// array length gives TDR_ERR_PARAM_ILLEGAL.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// The caller's buffer and usedSize are replaced only on success; failures leave both as
		// they were passed in.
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
		// With CURRVERSION at 1, an input of 0 or 7 ends as 1 and an input of 1 stays 1, so the
		// next check always passes.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		// A failed write of iResult returns at once, so iPetColIndex is written only after iResult
		// succeeded.
		iRet = destBuf.writeInt32( iResult );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iPetColIndex );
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
		// usedSize follows the reader even when unpacking fails.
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
		// If the buffer ends right after iResult, iResult has already been overwritten when this
		// read fails, so the object can hold a new iResult beside an old iPetColIndex.
		iRet = srcBuf.readInt32( ref iPetColIndex);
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
		// Leaves endian handling off on srcBuf after returning, which also affects later reads
		// from the same buffer.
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
		iRet = srcBuf.readInt32( ref iPetColIndex);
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
		// The text is taken from destBuf even after a print error.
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
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iPetColIndex]", "{0:d}",  iPetColIndex );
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
	/// Fixed result: this type offers no size info, and sizeInfo is never written.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COMPLEX_TYPE_HAVE_NO_FIX_SIZE_INFO;
	}
}
}
