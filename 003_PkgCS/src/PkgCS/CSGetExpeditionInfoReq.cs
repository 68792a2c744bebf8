/*
 * Serializes a request whose only content is the one-byte field bReserve, using the tsf4g TDR
 * buffers. Each byte-array method (pack, unpack, load, getSizeInfo) first checks the array and
 * size. It then wraps them in a TdrWriteBuf or TdrReadBuf and delegates to the overload that takes
 * that buffer. visualize likewise fills a fresh TdrVisualBuf and returns its text. The buffer
 * overloads clamp cutVer to the class version and then move bReserve, so the write path and both
 * read paths must handle the same single field.
 */
namespace PkgCS
{
// ---------------------------------------------------------------
// CSProtocol for CS
// ---------------------------------------------------------------

public  class CSGetExpeditionInfoReq : tsf4g_csharp_interface
{
	 /// <summary>
	 /// The only serialized field; it is written and read as an unsigned 8-bit value and printed in
	 /// hex by visualize.
	 /// </summary>
	 public byte bReserve;
	 /// <summary>
	 /// Both versions are 1, so the clamp in every buffer overload turns any cutVer into 1 (0
	 /// becomes 1, 5 becomes 1), and the minimum-version error cannot be returned unless these
	 /// values change.
	 /// </summary>
	 public static readonly uint BASEVERSION = (1);
	 public static readonly uint CURRVERSION = (1);
	public CSGetExpeditionInfoReq()
	{
	}
	/// <summary>
	/// Returns success without touching bReserve, so it does not reset a reused instance.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array (size 32 on a 16-byte
		// array), with TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO before any buffer is built.
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		// buffer and usedSize are written back only on success; on any error both keep the values
		// the caller passed.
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
		
		if ( (cutVer == 0) || (CURRVERSION < cutVer) )
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_GOT_MIN_VERSION;
		}
		
		
		ret = destBuf.writeUInt8(bReserve);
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
		// usedSize is set whether or not unpacking succeeded, unlike pack, which reports it only
		// on success.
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
		
		// Overwrites bReserve in place; a failed read returns its error unchanged.
		ret = srcBuf.readUInt8(ref bReserve);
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
		// Called before the version clamp and the read, this is the only step that makes load
		// differ from unpack here.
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
		
		ret = srcBuf.readUInt8(ref bReserve);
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
				
		// Prints bReserve as 0x followed by two lowercase hex digits, e.g. 10 becomes 0x0a.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
        return ret;
    }

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
	if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
	}
		
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	return ret;
}
/// <summary>
/// Returns TDR_ERR_USER without reading srcBuf or assigning sizeInfo, so the byte-array overload
/// yields either its argument error or this code.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
}

}
}
