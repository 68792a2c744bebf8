/*
 * Serializes a response made of a signed 32-bit result code, iRet, followed by a nested
 * ExpeditionInfo, using the tsf4g TDR buffers. The byte-array methods validate the array and size,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those overloads
 * clamp cutVer, handle iRet, and then pass the same buffer and the clamped cutVer to the nested
 * object's pack, unpack or load. That field order is the wire layout, so the write and read paths
 * must change together. visualize prints iRet, an entry for the nested struct, and then the
 * struct's own fields one indent deeper.
 */
namespace PkgCS
{
// ---------------------------------------------------------------
// CSProtocol for CS
// ---------------------------------------------------------------

public  class CSGetExpeditionInfoRes : tsf4g_csharp_interface
{
	 public int iRet;
	 /// <summary>
	 /// Allocated by the constructor; pack, unpack, load and visualize call into it with no null
	 /// check, so it must stay non-null.
	 /// </summary>
	 public ExpeditionInfo stExpeditionInfo;
	 public static readonly uint BASEVERSION = (1);
	 /// <summary>
	 /// With BASEVERSION and CURRVERSION both 1, every buffer overload turns cutVer 0, or anything
	 /// above 1, into 1, so the minimum-version error is not produced with these values.
	 /// </summary>
	 public static readonly uint CURRVERSION = (1);
	public CSGetExpeditionInfoRes()
	{
		stExpeditionInfo = new ExpeditionInfo();
	}
	/// <summary>
	/// Reports success without resetting iRet or the nested info.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size beyond its length, fails with
		// TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO before anything is written.
		if ( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_HOST_INFO;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		// On failure, including a failure inside the nested pack, buffer and usedSize are left as
		// the caller passed them.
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
		
		
		ret = destBuf.writeInt32(iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		// Continues in the same write buffer right after iRet, handing the nested struct the
		// already clamped cutVer.
		ret = stExpeditionInfo.pack(ref destBuf, cutVer);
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
		// Assigned even when unpack failed, so the caller can see the read position reached before
		// the error.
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
		
		// Fields are overwritten as they are read; if the nested unpack then fails, iRet already
		// holds the new value.
		ret = srcBuf.readInt32(ref iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		
		ret = stExpeditionInfo.unpack(ref srcBuf, cutVer);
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
		// This call is the only step that sets load apart from unpack; the nested info is then
		// read through its own load rather than unpack.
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
		
		ret = stExpeditionInfo.load(ref srcBuf, cutVer);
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
				
		// iRet is printed in decimal through the {0:d} format.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
		// Emits the [stExpeditionInfo] entry before the nested fields are printed below it.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExpeditionInfo]", true);
		if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
        {
            return ret;
        }
		// A negative indent is passed through unchanged, while a non-negative one grows by one for
		// the nested fields: -1 stays -1, 2 becomes 3.
		if (0 > indent)
		{
			ret = stExpeditionInfo.visualize(ref destBuf, indent, separator);

		}
		else
		{
			ret = stExpeditionInfo.visualize(ref destBuf, indent+1, separator);

		}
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
/// Always returns TDR_ERR_USER and leaves sizeInfo untouched, whatever srcBuf holds.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
}

}



}
