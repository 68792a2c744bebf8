/*
 * Serializes a record holding a single byte, bForgingType, through the TDR buffers of
 * tsf4g_tdr_csharp, and renders it as text. The byte-array methods validate their arguments, wrap
 * the array in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those overloads
 * clamp the requested version and then write or read the one byte. unpack and load read the same
 * layout and differ only in that load first calls disableEndian on the source buffer.
 */
namespace PkgCS {
using tsf4g_tdr_csharp;

public class TaskEvent_ForgingReport : tsf4g_csharp_interface 
{
	public TaskEvent_ForgingReport() {}
	/// <summary>
	/// Returns TDR_NO_ERROR without resetting bForgingType.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public byte bForgingType;

    /// <summary>
    /// With both versions at 1, every cutVer value ends up as 1, and the layout is always the
    /// single byte.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size beyond the array's length, yields
		// TDR_ERR_INVALID_PARAMETER before any buffer is created.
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
			// The caller's buffer and usedSize change only when the write succeeded.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
			
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 3 becomes 1.
		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// With BASEVERSION at 1 this check cannot fail after the clamp above. It would matter only
		// if BASEVERSION rose above 1.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		terr = destBuf.writeUInt8(bForgingType);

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

		// Assigned even when unpack failed, so the caller still learns how much of the buffer the
		// reader reports as used.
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


		terr = srcBuf.readUInt8(ref bForgingType);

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
		// Called before the version checks, so the buffer's setting is changed even if load then
		// returns TDR_ERR_VERSION.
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


		terr = srcBuf.readUInt8(ref bForgingType);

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

		// The collected text is handed back regardless of terr.
		buffer = destBuf.getVisualBuf();

		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Printed as 0x followed by two lower-case hex digits, so 3 shows as 0x03.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[bForgingType]", "0x{0:x2}", bForgingType);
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
		// Never computes a size: it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
		// sizeInfo as the caller passed it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
