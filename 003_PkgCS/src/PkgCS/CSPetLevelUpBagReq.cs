/*
 * Converts a message holding a ulong (ullOrderID) and an int (iBagLevel) to and from a TDR byte
 * buffer, and renders it as indented text. Each byte-array method checks the array and size, wraps
 * it in a TdrWriteBuf or TdrReadBuf, and hands it to the overload of the same name. That overload
 * does the field work and can also be called directly to chain several messages through one
 * buffer. Writing and both reading paths handle the fields in one fixed order, ullOrderID then
 * iBagLevel, so a change to the field list has to be made in pack, unpack, load and visualize
 * together.
 */
namespace PkgCS
{
public class CSPetLevelUpBagReq : tsf4g_csharp_interface
{
	public CSPetLevelUpBagReq()
	{
	}
	public ulong ullOrderID;
	public int iBagLevel;
	/// <summary>
	/// With both versions at 1, every cutVer is clamped to 1, and both fields belong to that
	/// version.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Sets nothing, so a reused instance keeps its earlier field values.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size past the array's end, before any byte is
		// written.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_ILLEGAL;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// The caller's buffer and usedSize change only on success; on any error they keep the
		// values passed in.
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
		// A cutVer of 0 means the current layout: 0, and any value above CURRVERSION such as 5,
		// both become 1 here.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		// Cannot trigger while BASEVERSION and CURRVERSION are both 1, because cutVer is already 1
		// at this point.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_MEET_MIN_VERSION;
		}
		// Stops at the first failed write and returns its error, so iBagLevel is written only
		// after ullOrderID succeeded.
		iRet = destBuf.writeUInt64( ullOrderID );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iBagLevel );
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
		// usedSize is set even when unpacking fails, so it shows how far the reader got.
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
		iRet = srcBuf.readInt32( ref iBagLevel);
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
	/// <summary>
	/// Reads the same fields in the same order as unpack, but first calls disableEndian on srcBuf.
	/// Nothing here turns it back on, so later reads on a shared buffer are affected as well.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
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
		iRet = srcBuf.readInt32( ref iBagLevel);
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
		// The text is returned even when printing stops early on an error, so the caller may get a
		// partial dump.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Each field becomes one line labelled with its bracketed name, with the value formatted
		// by {0:d}.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[ullOrderID]", "{0:d}",  ullOrderID );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iBagLevel]", "{0:d}",  iBagLevel );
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
	/// Always reports that this message has no fixed size info and never writes sizeInfo, so the
	/// byte-array overload returns either TDR_ERR_PARAM_ILLEGAL or this error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COMPLEX_TYPE_HAVE_NO_FIX_SIZE_INFO;
	}
}
}
