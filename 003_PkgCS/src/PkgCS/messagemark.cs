/*
 * Serializes two counters, a 64-bit unsigned ullLastmessgaetime and a 32-bit signed iTodaycount,
 * through the tsf4g_tdr_csharp buffers. Each byte-array overload checks its arguments, wraps the
 * array and size in a TdrWriteBuf or TdrReadBuf, and hands off to the matching buffer overload.
 * That overload normalizes cutVer and then writes or reads the two fields in a fixed order, so
 * pack, unpack and load must keep that order in step. load reads the same layout as unpack after
 * calling disableEndian on the read buffer. visualize renders both fields as labeled text, and
 * getSizeInfo reports an error instead of a size.
 */
using PkgCS;

namespace PkgCS
{
public class messagemark : tsf4g_csharp_interface 
{
	public messagemark() 
	{

	}
    /// <summary>
    /// These are the oldest and newest versions the type accepts; both are 1, so after
    /// normalization every cutVer is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// This field is written first, before iTodaycount; unpack and load fill it in place through
    /// ref.
    /// </summary>
    public ulong ullLastmessgaetime;
    public int iTodaycount;
    
    /// <summary>
    /// Does no setup and always returns TDR_NO_ERROR, so the fields keep their default zero values
    /// until something assigns them.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected with
    /// TDR_ERR_INVALID_PARAMETER before anything is written; for example, a 16-byte array with size
    /// 20 fails here. Otherwise the TdrWriteBuf is built from size, not from the array length.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer,
                                                    int size,
                                                    ref int usedSize,
                                                    uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        iRet = pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize change only on success; after a failed write the caller's array
            // reference and count are left as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION: 0 becomes 1 and 3
        // becomes 1, and 1 then passes the BASEVERSION check below.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        // Each write is checked and the first error is returned at once, so a failure on
        // iTodaycount leaves ullLastmessgaetime already written into destBuf.
        iRet = destBuf.writeUInt64(ullLastmessgaetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iTodaycount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer,
                                                      int size,
                                                      ref int usedSize,
                                                      uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned even when unpack fails, so it holds whatever srcBuf reports as used
        // at that point, not the size of a finished read.
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        /*如果cutVer为0或者大于CURRVERSION则还原为CURRVERSION*/
        if (0 == cutVer || CURRVERSION < cutVer)
        {
             cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        // Reads follow the order pack writes in. Fields are overwritten as they are read, so a
        // failure on iTodaycount leaves the newly read ullLastmessgaetime in place.
        iRet = srcBuf.readUInt64(ref ullLastmessgaetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iTodaycount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, 
                                                        int size, 
                                                        ref int usedSize, 
                                                        uint cutVer)
    {
        
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        // Uses the same argument checks and usedSize handling as the unpack wrapper, but routes to
        // load.
        iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call is the only step that sets load apart from unpack; the version handling and
        // field order after it are identical.
        srcBuf.disableEndian();
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        /*如果cutVer为0或者大于CURRVERSION则还原为CURRVERSION*/
        if (0 == cutVer || CURRVERSION < cutVer)
        {
             cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        iRet = srcBuf.readUInt64(ref ullLastmessgaetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iTodaycount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        
        
        return iRet;            
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // A fresh TdrVisualBuf is built on each call, and its text is assigned to buffer even when
        // iRet is an error.
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
            
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // The {0:d} format prints the integer in decimal. Each field gets its own bracketed label,
        // and the first failing print ends the method.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLastmessgaetime]", "{0:d}",
                            ullLastmessgaetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodaycount]", "{0:d}",
                            iTodaycount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;        
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
		if (0== buffer.GetLength(0) ||  size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Any array that passes the checks above still ends with the not-supported error from the
		// overload below.
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		// Always returns TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED and never assigns sizeInfo, so the
		// caller's value is unchanged.
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}
}
