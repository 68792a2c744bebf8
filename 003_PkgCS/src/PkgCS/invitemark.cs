/*
 * Stores an invite-tracking record of four scalar fields: an unsigned 64-bit time value, two
 * signed 32-bit counters and an unsigned 64-bit mask. Each byte[] entry point checks its
 * arguments, wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and calls the matching
 * buffer-based overload. pack, unpack and load all use the fixed order ullLastinvitetime, iCount,
 * iTotalcount, ullRewardmask. load differs from unpack only in turning off endian handling on the
 * read buffer first. There are no arrays here, so the two counters are copied as plain values with
 * no range checks.
 */
using PkgCS;

namespace PkgCS
{
/// <summary>
/// Fields are public and mutable; unpack and load write into this same object rather than returning
/// a new one.
/// </summary>
public class invitemark : tsf4g_csharp_interface 
{
	/// <summary>
	/// No set-up is done; all four fields start at the C# default of zero.
	/// </summary>
	public invitemark() 
	{

	}
    /// <summary>
    /// Both versions are 1. pack, unpack and load map a cutVer of 0, or one above 1, to 1 before
    /// the BASEVERSION check.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public ulong ullLastinvitetime;
    /// <summary>
    /// Unlike the counts in inneritem and fattribute, this value bounds no array, so any int passes
    /// through unchanged.
    /// </summary>
    public int iCount;
    public int iTotalcount;
    /// <summary>
    /// Packed, unpacked and printed as a whole unsigned 64-bit number; no individual bits are
    /// examined here.
    /// </summary>
    public ulong ullRewardmask;
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        // Returns success without touching any field.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer,
                                                    int size,
                                                    ref int usedSize,
                                                    uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array; size then caps the write
        // buffer.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        iRet = pack(ref destBuf, cutVer);
        // buffer and usedSize are assigned only when packing succeeds; on failure the caller's
        // values stay as they were.
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // Example: cutVer 0 or 4 becomes 1 (CURRVERSION), and 1 is kept. A result below
        // BASEVERSION returns the cut-version error.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        // The write order here defines the layout that unpack and load read back: the time value,
        // the two counters, then the mask.
        iRet = destBuf.writeUInt64(ullLastinvitetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Each write stops the method on its first error, so any fields before the failing one are
        // already in destBuf.
        iRet = destBuf.writeInt32(iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iTotalcount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt64(ullRewardmask);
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
        // usedSize is set even if unpack failed, so it shows how far reading got.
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
        
        // Fields are read straight into this object, so a failure partway leaves the earlier
        // fields overwritten and the later ones unchanged.
        iRet = srcBuf.readUInt64(ref ullLastinvitetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iTotalcount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt64(ref ullRewardmask);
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
        iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian handling is turned off on the caller's TdrReadBuf before reading, and it stays
        // that way after load returns.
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
        
        // Reads the same four fields in the same order as unpack; only the buffer mode differs.
        iRet = srcBuf.readUInt64(ref ullLastinvitetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iTotalcount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt64(ref ullRewardmask);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        
        
        return iRet;            
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
            
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Each field is printed in decimal with its bracketed name at the same indent. A failing
        // print stops output at that field.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLastinvitetime]", "{0:d}",
                            ullLastinvitetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}",
                            iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalcount]", "{0:d}",
                            iTotalcount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The mask is printed as one decimal number, not broken into bits.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRewardmask]", "{0:d}",
                            ullRewardmask);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		return iRet;        
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
		// Only the array length and size are checked before the read buffer is built.
		if (0== buffer.GetLength(0) ||  size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		// Returns TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED on every call without assigning sizeInfo.
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}
}
