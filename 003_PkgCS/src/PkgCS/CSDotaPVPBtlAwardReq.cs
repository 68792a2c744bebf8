/*
 * Serializes a one-byte request message through the TDR buffer classes. The byte[] overloads of
 * pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overloads. Those overloads normalize the cut version and then move the
 * single field bReserve. load differs from unpack only in calling disableEndian on the reader
 * first. visualize renders the field as text, and getSizeInfo returns a failure code without
 * reading anything.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSDotaPVPBtlAwardReq: tsf4g_csharp_interface
{
	/// <summary>
	/// Both version bounds are 1, so every cut version normalizes to 1 and the BASEVERSION check in
	/// pack, unpack and load cannot fail for this message.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bReserve;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Cleared before validation, so a rejected call or a failed pack leaves usedSize at 0;
		// buffer and usedSize are replaced only after a successful write.
		usedSize = 0;

		if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct the version of cut 
		if (cutVer == 0 || cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		if (cutVer < BASEVERSION)
			return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERROR;

		// The whole encoded body is this one byte, which unpack and load read back from the same
		// position.
		iRet = destBuf.writeUInt8(bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		usedSize = 0;

		if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType tdr_error = unpack( ref srcBuf, cutVer );
		// usedSize is taken from the reader even when unpack fails, unlike pack, which leaves it
		// at 0 on error.
		usedSize = srcBuf.getUsedSize();

		return tdr_error;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct the version of cut 
		if (cutVer == 0 || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERROR;

		iRet = srcBuf.readUInt8(ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		usedSize = 0;

		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType tdr_error = load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();

		return tdr_error;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call comes before the version check and the read, and it is the only step where
		// load departs from unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct the version of cut 
		if (cutVer == 0 || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERROR;

		iRet = srcBuf.readUInt8(ref bReserve);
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
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// The x2 format prints the byte as two hex digits, so a value of 10 appears as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Whatever the buffer holds, the result is TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED, and
	/// sizeInfo is left as the caller passed it.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED;

		return iRet;
	}
}
}
