/*
 * Serializes a two-byte record (a money type followed by a lottery type) through the TDR buffers
 * of tsf4g_tdr_csharp, and renders it as text. The byte-array methods validate their arguments,
 * wrap the array in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those
 * overloads clamp the version and then process bMoneyType before bLotteryType, stopping at the
 * first error. pack, unpack and load must keep that order, and load differs from unpack only in
 * first calling disableEndian on the source buffer.
 */
namespace PkgCS {
using tsf4g_tdr_csharp;

public class TaskEvent_LotteryReport : tsf4g_csharp_interface 
{
	public TaskEvent_LotteryReport() {}
	/// <summary>
	/// Does nothing but return TDR_NO_ERROR; both byte fields keep their current values.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public byte bMoneyType;

	public byte bLotteryType;

    /// <summary>
    /// Both set to 1, so the clamp in every pack, unpack and load maps any cutVer to 1 and a single
    /// two-byte layout.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Refuses a null or empty array and a size greater than the array length with
		// TDR_ERR_INVALID_PARAMETER.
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
			// Only a successful pack updates the caller's buffer and usedSize.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
			
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 selects the current version, and values above it are capped. For example,
		// 2 becomes 1.
		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// Unreachable while BASEVERSION is 1, because cutVer is at least 1 here.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		// bMoneyType is written first. If it fails, bLotteryType is not written and that error
		// code is returned.
		terr = destBuf.writeUInt8(bMoneyType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = destBuf.writeUInt8(bLotteryType);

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

		// Set even after a failed unpack, reflecting the reader's used size at the point where it
		// stopped.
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


		// If reading bLotteryType fails, bMoneyType has already been overwritten with the value
		// from the buffer.
		terr = srcBuf.readUInt8(ref bMoneyType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readUInt8(ref bLotteryType);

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
		// Applied before any check or read. This is the only difference from the unpack overload
		// above.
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


		terr = srcBuf.readUInt8(ref bMoneyType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readUInt8(ref bLotteryType);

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

		// Returned even after a print error, so the text may hold only the bMoneyType line.
		buffer = destBuf.getVisualBuf();

		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// Each byte prints as 0x plus two lower-case hex digits. For example, a money type of 2
		// shows as 0x02.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[bMoneyType]", "0x{0:x2}", bMoneyType);
		if(TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
									
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[bLotteryType]", "0x{0:x2}", bLotteryType);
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
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo, so callers
		// cannot obtain a size from this record.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
