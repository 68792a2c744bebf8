/*
 * Carries two byte fields, bDailyBtlNum followed by bResetCDFlag, through the TDR pack, unpack,
 * load and visualize calls. The byte[] overloads check the array and size, wrap the array in a
 * reader or writer, and hand off to the buffer overloads. The buffer overloads normalize the cut
 * version, then process the fields in declaration order and stop at the first code other than
 * TDR_NO_ERROR. Because pack writes and unpack and load read in the same order, the two bytes sit
 * on the wire in that order.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSDotaPVPBtlInfoNtf: tsf4g_csharp_interface
{
	/// <summary>
	/// With both bounds at 1, any cutVer, whether 0, 1 or 7, normalizes to 1, so the version check
	/// after it never returns an error here.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bDailyBtlNum;
	public byte bResetCDFlag;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		usedSize = 0;

		// A null or empty array, or a size larger than the array, is rejected before a writer is
		// created; a size smaller than the array is accepted.
		if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; on failure usedSize keeps the 0 set
			// at the top.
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

		// This write order must match the reads in unpack and load; swapping the two writes would
		// make the receiver read bResetCDFlag into bDailyBtlNum.
		iRet = destBuf.writeUInt8(bDailyBtlNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(bResetCDFlag);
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
		// The reader's used size is reported even when unpack returns an error.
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

		iRet = srcBuf.readUInt8(ref bDailyBtlNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// If this second read fails, bDailyBtlNum has already been overwritten, so the object can
		// be left half updated.
		iRet = srcBuf.readUInt8(ref bResetCDFlag);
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
		// Apart from this call on the reader, load runs the same steps as unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct the version of cut 
		if (cutVer == 0 || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERROR;

		iRet = srcBuf.readUInt8(ref bDailyBtlNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = srcBuf.readUInt8(ref bResetCDFlag);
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
		// Each byte is printed as two hex digits, so a count of 3 appears as 0x03.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyBtlNum]", "0x{0:x2}", bDailyBtlNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResetCDFlag]", "0x{0:x2}", bResetCDFlag);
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
	/// This returns TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED for every input and never assigns
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED;

		return iRet;
	}
}
}
