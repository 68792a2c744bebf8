/*
 * Serializes a one-byte record, bReason, to and from the TDR binary buffers of tsf4g_tdr_csharp,
 * and formats it as readable text. Each byte-array method checks the array and size, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and calls the buffer overload. That overload normalises
 * the version and transfers the single byte. load reads exactly what unpack reads, except that it
 * first calls disableEndian on the source buffer.
 */
namespace PkgCS {
using tsf4g_tdr_csharp;

public class TaskEvent_JoinInGangReport : tsf4g_csharp_interface 
{
	public TaskEvent_JoinInGangReport() {}
	/// <summary>
	/// Leaves bReason untouched and reports TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public byte bReason;

    /// <summary>
    /// The version range is 1 to 1, so every cutVer is mapped to the same layout.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Argument check shared by the byte-array entry points: a null or empty array and a size
		// over the array length are refused.
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		{
			// Assigned only after a successful write. A failed pack leaves the caller's buffer
			// reference and usedSize as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
			
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// For example, cutVer 0 and cutVer 7 are both treated as 1, the current version.
		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// Cannot trigger while BASEVERSION is 1, because the clamp above leaves cutVer at 1 or
		// more.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		terr = destBuf.writeUInt8(bReason);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		// usedSize is reported whether or not the read succeeded.
		usedSize = srcBuf.getUsedSize();
		
		return terr;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		terr = srcBuf.readUInt8(ref bReason);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		
		return terr;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// The only step that separates load from unpack. It runs first, even when the version
		// check then fails.
		srcBuf.disableEndian();

		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		terr = srcBuf.readUInt8(ref bReason);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		// The string is produced even if printing failed, so it may be empty or partial.
		buffer = destBuf.getVisualBuf();

		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// The x2 format pads to two hex digits, so a reason of 255 prints as 0xff.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[bReason]", "0x{0:x2}", bReason);
		if(TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo) 
	{
		if (buffer.GetLength(0)== 0||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf tb = new TdrReadBuf(ref buffer, size);
		return getSizeInfo(tb, ref sizeInfo);
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Fixed result: no size info is ever read, and sizeInfo is not assigned.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
