/*
 * Holds a result code, an operation type byte and a union of operation results, and moves them to
 * and from TDR buffers in a fixed order: iRet as a signed 32-bit value, bOpType as one unsigned
 * byte, then stOpResData. The union's pack, unpack, load and visualize all receive bOpType,
 * widened to long, as their first argument, so the byte handled just before the union governs how
 * it is processed. The byte-array overloads check the array and wrap it, then the buffer overloads
 * stop at the first step that does not return TDR_NO_ERROR.
 */
namespace PkgCS
{
// ---------------------------------------------------------------
// CSProtocol for CS
// ---------------------------------------------------------------

public  class CSExpeditionOperationRes : tsf4g_csharp_interface
{
	 public int iRet;
	 public byte bOpType;
	 /// <summary>
	 /// Allocated by the constructor; pack, unpack, load and visualize call into it without a null
	 /// check.
	 /// </summary>
	 public EXPEDITION_OPRES_UNION stOpResData;
	 public static readonly uint BASEVERSION = (1);
	 public static readonly uint CURRVERSION = (1);
	public CSExpeditionOperationRes()
	{
		stOpResData = new EXPEDITION_OPRES_UNION();
	}
	/// <summary>
	/// Does not reset iRet, bOpType or stOpResData; it only reports TDR_NO_ERROR.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is reported as
		// TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO rather than as an invalid-parameter code.
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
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
		
		// cutVer 0 or any value above CURRVERSION becomes 1, so passing 0 selects the current
		// layout; a result below BASEVERSION returns TDR_ERR_HAVE_GOT_MIN_VERSION.
		if ( (cutVer == 0) || (CURRVERSION < cutVer) )
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_GOT_MIN_VERSION;
		}
		
		
		ret = destBuf.writeInt32(iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		ret = destBuf.writeUInt8(bOpType);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		// Set bOpType before calling pack: with bOpType 3, the byte 3 is written and then the
		// union is packed with 3 as its first argument.
		long count= bOpType;
		ret = stOpResData.pack(count, ref destBuf, cutVer);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		return ret;
	 }
	
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// Set from the read buffer even when unpack fails partway.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( (cutVer == 0)|| (CURRVERSION < cutVer) )
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_GOT_MIN_VERSION;
		}
		
		// Fields are assigned as they are read, so if a later step fails, iRet and possibly
		// bOpType already hold values from this buffer.
		ret = srcBuf.readInt32(ref iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		ret = srcBuf.readUInt8(ref bOpType);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		// The union is unpacked against the bOpType just read from this buffer, not the value the
		// object held before the call.
		long count= bOpType;
		ret = stOpResData.unpack(count, ref srcBuf, cutVer);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		return ret;
	 }
	
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Called on the caller's buffer before the version check, so it has already run even if
		// load then returns an error.
		srcBuf.disableEndian();
		
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( (cutVer == 0)|| (CURRVERSION < cutVer) )
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_GOT_MIN_VERSION;
		}
		
		ret = srcBuf.readInt32(ref iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		ret = srcBuf.readUInt8(ref bOpType);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		long count= bOpType;
		// Same order as unpack, but the union is filled through its load method.
		ret = stOpResData.load(count, ref srcBuf, cutVer);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		return ret;
	 }

   public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		
        buffer = destBuf.getVisualBuf();
        return ret;
    }

   public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
		// iRet prints in decimal and bOpType as two lower-case hex digits, so 10 shows as 0x0a.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpType]", "0x{0:x2}", bOpType);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpResData]", true);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
	    long count = bOpType;
		// A negative indent is passed through unchanged; otherwise the union is indented one level
		// deeper, so indent 2 gives 3 and indent -1 stays -1.
		if (0 > indent)
		{
			ret = stOpResData.visualize(count, ref destBuf, indent, separator);

		}
		else
		{
			ret = stOpResData.visualize(count, ref destBuf, indent+1, separator);

		}
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }


        return ret;
    }

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
	// Validates the array, wraps it, and returns whatever the buffer overload reports.
	if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
	}
		
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	return ret;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	// Always returns TDR_ERR_USER and leaves sizeInfo unchanged.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
}

}
}
