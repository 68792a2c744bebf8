/*
 * Serializes a notification that carries one unsigned identifier, dwBuffID, through the TDR buffer
 * classes. The byte-array overloads of pack, unpack, load and getSizeInfo check the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those clamp the cut version, then
 * write or read dwBuffID. The field is the only shared state: unpack and load overwrite it, pack
 * sends its current value, and visualize prints it as text.
 */
namespace PkgCS
{
// ---------------------------------------------------------------
// CSProtocol for CS
// ---------------------------------------------------------------

public  class CSBuffEffectNtf : tsf4g_csharp_interface
{
	 /// <summary>
	 /// The only payload field; pack, unpack, load and visualize each handle just this value.
	 /// </summary>
	 public uint dwBuffID;
	 public static readonly uint BASEVERSION = (1);
	 public static readonly uint CURRVERSION = (1);
	public CSBuffEffectNtf()
	{
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size beyond its length, returns
		// TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO; for example size 10 on a 4-byte array fails here.
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		// buffer and usedSize are updated only when packing succeeds, so on failure the caller
		// keeps its old values.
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
		
		// Zero or any value above CURRVERSION is clamped to CURRVERSION, so with both constants at
		// 1 cutVer is 1 by the time the BASEVERSION test runs; a smaller value would return
		// TDR_ERR_HAVE_GOT_MIN_VERSION.
		if ( (cutVer == 0) || (CURRVERSION < cutVer) )
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_GOT_MIN_VERSION;
		}
		
		
		// The write result is returned as is, so a failed write reaches the byte-array pack, which
		// then leaves buffer and usedSize alone.
		ret = destBuf.writeUInt32(dwBuffID);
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
		// usedSize is copied out even if unpack returned an error.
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
		
		// The value is read straight into dwBuffID, replacing whatever the object held before.
		ret = srcBuf.readUInt32(ref dwBuffID);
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
		// load matches unpack except for this disableEndian call on srcBuf ahead of the read.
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
		
		ret = srcBuf.readUInt32(ref dwBuffID);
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
		
        // The text is copied out even when visualize reported an error.
        buffer = destBuf.getVisualBuf();
        return ret;
    }

   public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				
		// Adds one entry labelled [dwBuffID] with the value in decimal via the {0:d} format.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffID]", "{0:d}", dwBuffID);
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
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	// No size field is defined, so this returns TDR_ERR_USER and leaves sizeInfo unset; the
	// byte-array overload above returns the same once its array check passes.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
}

}
}
