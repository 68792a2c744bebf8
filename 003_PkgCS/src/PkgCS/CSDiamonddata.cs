/*
 * Holds an int, a nested subscribedata record and a second int, and converts them to and from TDR
 * byte buffers in the fixed order iDiamond, stSubscribe_value, iAmt_diamond. Each byte-array
 * overload wraps the caller's array in a TdrReadBuf or TdrWriteBuf and hands it to the buffer
 * overload. That overload normalises the version, then reads or writes the three fields, passing
 * the buffer and version to the nested record's method of the same kind. pack, unpack and load
 * must keep this field order for data to round-trip, and visualize prints the same fields as text.
 */
namespace PkgCS
{
public class CSDiamonddata : tsf4g_csharp_interface
{
	/// <summary>
	/// Creates the nested record up front so pack, unpack, load and visualize can call into
	/// stSubscribe_value without a null check; both ints start at 0.
	/// </summary>
	public CSDiamonddata()
	{
		stSubscribe_value = new subscribedata();
	}

	/// <summary>
	/// Does no work and always reports success; field defaults come from the constructor.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
	{ 
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret; 
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it; size
	/// caps how many bytes the writer may use.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		
		// buffer and usedSize change only when the whole record packed; on error the caller's
		// values stay as they were.
		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		 return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
	{ 
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A version of 0 or above CURRVERSION selects the newest layout, so cutVer 0 or 7 both
		// become 1. With BASEVERSION also 1, the next check cannot fail after this clamp.
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		// Each step returns at the first error, so a failed write leaves destBuf holding only the
		// fields before it.
		ret = destBuf.writeInt32(iDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stSubscribe_value.pack(ref destBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt32(iAmt_diamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		
		// usedSize is set even when unpack fails, showing how far the reader got before stopping.
		usedSize = srcBuf.getUsedSize();
		 return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{ 
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		ret = srcBuf.readInt32(ref iDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stSubscribe_value.unpack(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iAmt_diamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();
		 return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{ 
		// Turns off the reader's endian handling before any field is read, which is what sets load
		// apart from unpack; the nested load then reads from this same reader.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		ret = srcBuf.readInt32(ref iDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stSubscribe_value.load(ref srcBuf, cutVer);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iAmt_diamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf printBuffer = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType result = visualize(ref printBuffer, indent, separator);
		buffer = printBuffer.getVisualBuf();
		return result;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamond]", "{0:d}", iDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSubscribe_value]", true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// A negative indent is passed down unchanged and a non-negative one goes one level deeper:
		// indent 2 prints the nested fields at 3, while indent -1 stays -1.
		if (0 > indent)
		{
			ret = stSubscribe_value.visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = stSubscribe_value.visualize(ref destBuf, indent+1, separator);
		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAmt_diamond]", "{0:d}", iAmt_diamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_USER_COULD_NOT_GET_SIZE_FROM_VARIABLE without reading srcBuf, so the
	/// byte-array overload above only checks its arguments and passes this result on.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{ 
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_COULD_NOT_GET_SIZE_FROM_VARIABLE;
	}

	public int iDiamond;
	public subscribedata stSubscribe_value;
	public int iAmt_diamond;

	/// <summary>
	/// Both versions are 1, so 1 is the only layout any method here accepts or produces.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}; // end of struct CSDiamonddata

} // end of namespace PkgCS
