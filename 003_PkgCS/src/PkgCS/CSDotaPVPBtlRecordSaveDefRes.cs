/*
 * Serializes a response made of a signed 16-bit result code followed by a nested DotaPVPMatchNode.
 * Each buffer-level pack, unpack and load handles nResult itself. It then hands the same buffer
 * and the normalized cut version to the matching method on stMapCfg, so the nested node's encoding
 * follows directly after the result. The byte[] overloads only validate input and wrap the array.
 * visualize prints nResult, then a header line for stMapCfg, then the node's own output one indent
 * level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSDotaPVPBtlRecordSaveDefRes: tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// This bounds the cut version: 0 or any value above 198 becomes 198, while a value such as 50
	/// passes through unchanged and reaches stMapCfg as 50.
	/// </summary>
	public static readonly uint CURRVERSION = 198;
	public short nResult;
	/// <summary>
	/// Created with the object so the nested calls have an instance to work on; unpack and load
	/// fill this instance in place rather than assigning a new one.
	/// </summary>
	public DotaPVPMatchNode stMapCfg = new DotaPVPMatchNode();

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		usedSize = 0;

		// A null or empty array, or a size larger than the array, is rejected with usedSize left
		// at 0.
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

		iRet = destBuf.writeInt16(nResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// The node gets the already normalized cutVer, so it is encoded against the same version
		// bound as this message.
		iRet = stMapCfg.pack(ref destBuf, cutVer);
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
		// usedSize reflects what the reader consumed even if nResult or stMapCfg failed to unpack.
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

		iRet = srcBuf.readInt16(ref nResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// If this fails, nResult has already been overwritten with the value just read.
		iRet = stMapCfg.unpack(ref srcBuf, cutVer);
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
		// disableEndian is called on the same reader that stMapCfg.load uses after nResult is
		// read.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct the version of cut 
		if (cutVer == 0 || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return TdrError.ErrorType.TDR_ERR_VERSION_EXCEED_ERROR;

		iRet = srcBuf.readInt16(ref nResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = stMapCfg.load(ref srcBuf, cutVer);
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
		// The {0:d} format prints the signed value in decimal, so a result of -3 appears as -3.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// Only a label line for the nested node is written here; its fields are printed by the
		// call below.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapCfg]", true );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// A negative indent is passed to the node unchanged, while a non-negative one grows by
		// one, so indent 2 passes 3 to stMapCfg.visualize.
		if (indent < 0)
			iRet = stMapCfg.visualize(ref destBuf, indent, separator);
		else
			iRet = stMapCfg.visualize(ref destBuf, indent + 1, separator);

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
	/// The result is TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED for every buffer, and sizeInfo is not
	/// assigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_PROC_SIZE_INFO_FOR_CUTVER_FAILED;

		return iRet;
	}
}
}
