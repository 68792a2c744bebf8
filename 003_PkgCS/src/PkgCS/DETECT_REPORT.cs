/*
 * Holds a report whose content sits in the union stReport and is chosen by the one-byte bType, and
 * converts it between the object, a binary buffer, a text dump and default values. The byte-array
 * overloads check the buffer, wrap it, and call the buffer-based overloads. The buffer-based
 * overloads write or read bType first and then pass it as a long selector to every stReport
 * method, so the union knows which alternative to handle. The selector must be known before
 * stReport is touched, which is why bType comes ahead of the union in the stream. Any error stops
 * the sequence and is returned unchanged.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class DETECT_REPORT : tsf4g_csharp_interface
{
	public byte bType;
	public DETECT_REPORT_UNION stReport;

	/// <summary>
	/// Creates the union object so that every later call has an instance to pass the selector to.
	/// </summary>
	public DETECT_REPORT()
	{
		stReport = new DETECT_REPORT_UNION();
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// The union is reset with selector 0, matching the zeroed bType, so the type byte and the
		// union's content agree from the start.
		bType = 0;
		long selector = bType;
		iRet = stReport.construct(selector);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet ;
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array's length.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// On failure, the caller's buffer and usedSize are left as they were.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();	
		}

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Clamps the version so that 0, or anything above 6, becomes 6; a cutVer of 0 or 9 gives
		// 6, while 3 stays 3 and is passed on to stReport.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	iRet = destBuf.writeUInt8(bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The selector is taken from the field that was just written, so the type byte in the
		// stream and the packed alternative match.
		long selector = this.bType;
		iRet = stReport.pack(selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

		// usedSize is set even when unpacking failed, reporting how far reading got.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	// bType has to be read before the union, because stReport.unpack needs the selector to
	   	// know what follows in the stream.
	   	iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		long selector = this.bType;
		iRet = stReport.unpack(selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Unlike unpack, this calls disableEndian on the read buffer before reading, and
		// stReport.load then reads from that same buffer.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		long selector = this.bType;
		iRet = stReport.load(selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// bType is shown as two hex digits, so a value of 6 prints as 0x06.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReport]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		long selector = this.bType;
		// A negative indent is passed to the union unchanged; otherwise its fields go one level
		// deeper than the [stReport] header.
		if (0 > indent)
		{
		    iRet = stReport.visualize(selector, ref destBuf, indent, separator);
		}
		else
		{
		    iRet = stReport.visualize(selector, ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this error code on every call and does not read srcBuf.
		return TdrError.ErrorType.TDR_ERR_INDIRECT_CALL_ERROR_UNKNOWN_IO_ATOM_TYPE;
	}

	/// <summary>
	/// This sets the accepted version range of 1 to 6, which pack, unpack and load use to clamp or
	/// reject cutVer.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 6; 


};
} // namespace PkgCS
