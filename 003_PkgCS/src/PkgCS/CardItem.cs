/*
 * Serializes a card entry made of a one-byte type followed by a nested CardBaseInfo. pack, unpack,
 * load and visualize each handle bType themselves, then pass the same buffer and the clamped cut
 * version to the matching method of stBaseInfo, so the nested record continues where bType ends.
 * The byte-array overloads validate the array, wrap it and delegate. A failing step returns its
 * error at once and skips the remaining steps. construct does no work, and getSizeInfo always
 * returns an error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CardItem: tsf4g_csharp_interface 
{
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// CURRVERSION 44 is both the default cut version and its cap. pack, unpack and load pass the
	/// clamped value on to stBaseInfo.
	/// </summary>
	public static readonly uint CURRVERSION = 44;
	public byte bType;
	/// <summary>
	/// The constructor creates this object so that every serialize and visualize call can use it
	/// directly. If it were set to null, those calls would throw.
	/// </summary>
	public CardBaseInfo stBaseInfo;
	public CardItem()
	{
		stBaseInfo = new CardBaseInfo();
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			// This class reports a bad array as TDR_ERR_INVALID_PARAMETER, not the buffer-specific
			// code that CSZeroProfitNtf and CancleExitMapNtf return.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref srcBuf, cutVer);
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; on error they keep the caller's
			// values.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cut version of 0 or above 44 becomes 44, so 50 becomes 44. A value of 20 stays 20 and
		// is passed unchanged to stBaseInfo.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			// Here a cut version below BASEVERSION returns TDR_ERR_VERSION_MISMATCH, not the
			// too-small code used by CSZeroProfitNtf and CancleExitMapNtf.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		// bType is written first because unpack and load read fields in this same order and expect
		// it at the start.
		iRet = destBuf.writeUInt8(bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The nested record goes into the same destBuf right after bType, using the clamped
		// cutVer.
		iRet = stBaseInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		// usedSize is taken from the read buffer even when unpack failed.
		usedSize = srcBuf.getUsedSize();
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		iRet = srcBuf.readUInt8( ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reads the nested record from the position just after bType, with the same clamped
		// cutVer.
		iRet = stBaseInfo.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is applied to the source buffer before anything is read, and
		// stBaseInfo.load below then reads from that same buffer.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		iRet = srcBuf.readUInt8( ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = stBaseInfo.load(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf srcBuf = new TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref srcBuf, indent, separator);
	    buffer = srcBuf.getVisualBuf();
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// bType prints as 0x followed by two hex digits, so 10 appears as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Prints a header line for the nested record before its own fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseInfo]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed through unchanged. Otherwise the nested fields are indented
		// one level deeper, so an indent of 2 becomes 3.
		if (0 > indent)
		{
			iRet = stBaseInfo.visualize(ref destBuf, indent, separator); 
		}
		else
		{
			iRet = stBaseInfo.visualize(ref destBuf, (indent+1), separator); 
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;

	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo) 
	{
		// An empty array, or a size beyond its length, returns TDR_ERR_INVALID_PARAMETER.
		// Otherwise the call is delegated to the buffer overload.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		// Always returns this error and leaves sizeInfo unchanged.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_UNKOWN_SIZEINFO;
	}
};
}
