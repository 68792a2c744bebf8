/*
 * Serializes a message of two values, ullOrderID as a 64-bit unsigned number followed by
 * iPetColIndex as a 32-bit int, into a TDR write buffer, reads it back from a read buffer, and
 * offers a text dump. The byte-array methods are thin wrappers: they check the array, build a
 * TdrWriteBuf or TdrReadBuf over it, call the buffer overload, then report the used size. Both
 * fields are always written and read in the same order in pack, unpack and load, and both sides
 * must keep that order for each value to land in its own bytes.
 */
namespace PkgCS
{
public class CSPetUnlockColumnReq : tsf4g_csharp_interface
{
	public CSPetUnlockColumnReq()
	{
	}
	public ulong ullOrderID;
	/// <summary>
	/// Follows ullOrderID on the wire; reading it before ullOrderID would misplace both values.
	/// </summary>
	public int iPetColIndex;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Sets no defaults: a new instance has both fields at 0, and a reused one keeps its old
	/// values.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A size larger than the array is refused here, so the writer is never given a limit
		// beyond the real storage.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// On failure the method returns without touching buffer or usedSize.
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
		// Clamps the version: cutVer 0 or 2 both become 1, so callers may pass 0 for the current
		// layout.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		// Each write result is checked before the next, so a failure on ullOrderID means
		// iPetColIndex is not written.
		iRet = destBuf.writeUInt64( ullOrderID );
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
		// Reported even on error, giving the count of bytes read before the failure.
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
		iRet = srcBuf.readUInt64( ref ullOrderID);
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
		// Performs the same reads as unpack. The only difference is this call on srcBuf, which
		// stays in effect for anyone reading further from the same buffer.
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
		iRet = srcBuf.readUInt64( ref ullOrderID);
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
		// Returned whether or not printing succeeded, so it may hold only the first field.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Lines are printed in field order, each with its bracketed name and the value formatted
		// by {0:d}.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[ullOrderID]", "{0:d}",  ullOrderID );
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
	/// Never succeeds and never sets sizeInfo, so callers cannot learn a size for this type from
	/// the buffer through either overload.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COMPLEX_TYPE_HAVE_NO_FIX_SIZE_INFO;
	}
}
}
