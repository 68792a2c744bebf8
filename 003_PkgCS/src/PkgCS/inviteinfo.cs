using PkgCS;

namespace PkgCS
{
/// <summary>
/// Record of invitation activity, packed as a fixed 24-byte layout: 8 for ullLastinvitetime, 4 for
/// iCount, 4 for iTotalcount and 8 for ullRewardmask.
/// </summary>
public class invitemark : tsf4g_csharp_interface 
{
	public invitemark() 
	{

	}
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so after clamping every cutVer becomes 1 and the
    /// baseline check never fails. Raising CURRVERSION is what would let older cutVer values
    /// through that check.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public ulong ullLastinvitetime;
    public int iCount;
    public int iTotalcount;
    public ulong ullRewardmask;
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// Validates the caller's array, then packs into it. buffer and usedSize are updated only on
    /// success, so on failure usedSize keeps whatever value the caller passed in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer,
                                                    int size,
                                                    ref int usedSize,
                                                    uint cutVer)
    {
        // A size larger than the array is rejected here, before the write buffer is built over the
        // first size bytes.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        iRet = pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    
    /// <summary>
    /// Field order here is the wire order. unpack and load read in exactly this order, so
    /// reordering or inserting a field must be done in all three at once.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0 means "current", and any value newer than this type knows is treated as
        // current too. For example, cutVer 7 packs as version 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        // Each write stops at the first error. A partly filled destBuf is left as it stands and
        // the error code is returned.
        iRet = destBuf.writeUInt64(ullLastinvitetime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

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
    
    /// <summary>
    /// usedSize is set even when unpacking fails, so it shows how many bytes were consumed before
    /// the error.
    /// </summary>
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
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    /// <summary>
    /// The fields read back in the same order pack writes them. A failed read leaves the earlier
    /// fields overwritten and the later ones unchanged.
    /// </summary>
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
    
    
    /// <summary>
    /// load takes the same arguments as unpack, but it decodes through the load(TdrReadBuf) path
    /// below.
    /// </summary>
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
        // load switches off endian conversion on the read buffer before reading, unlike unpack.
        // Data meant for load must therefore be in the byte order that path expects, not the order
        // pack writes.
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
    
    /// <summary>
    /// Renders the fields as text into a fresh TdrVisualBuf. buffer receives the text even if
    /// printing stopped partway with an error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
            
    /// <summary>
    /// Prints one labelled line per field, in wire order, with each value in decimal.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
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

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRewardmask]", "{0:d}",
                            ullRewardmask);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		return iRet;        
    }

    /// <summary>
    /// Builds a read buffer and defers to the overload below, which always returns
    /// TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED. sizeInfo is therefore never written.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
		if (0== buffer.GetLength(0) ||  size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// This type does not support reading size info, so callers must handle this error code.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}


/// <summary>
/// Daily message record, packed as 12 bytes: 8 for ullLastmessgaetime followed by 4 for
/// iTodaycount.
/// </summary>
public class messagemark : tsf4g_csharp_interface 
{
	public messagemark() 
	{

	}
    /// <summary>
    /// Both versions are 1, so the cutVer clamping below always settles on 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public ulong ullLastmessgaetime;
    public int iTodaycount;
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// Wraps the caller's array for packing. buffer and usedSize change only when packing succeeds.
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
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    
    /// <summary>
    /// Write order sets the wire layout, and unpack and load must read in the same order.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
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
    
    /// <summary>
    /// usedSize reports the bytes consumed, even after a failed read.
    /// </summary>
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
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    /// <summary>
    /// Reads fields in pack order and stops at the first failed read.
    /// </summary>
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
        iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    
    /// <summary>
    /// Endian conversion is turned off before reading, so load reads bytes differently from unpack.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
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
    
    /// <summary>
    /// Produces text in a new TdrVisualBuf and returns it through buffer, whatever the result code.
    /// </summary>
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

    /// <summary>
    /// Always ends in TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED via the overload below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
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
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}


/// <summary>
/// Bundle of up to five item ids with a price. iCount says how many itemlist entries are
/// meaningful. The packed size is 4 + 4*iCount + 4, so iCount 3 gives 20 bytes and iCount 5 gives
/// the maximum of 28.
/// </summary>
public class inneritem : tsf4g_csharp_interface 
{
	/// <summary>
	/// itemlist is always allocated with 5 slots. The bound of 5 in pack, unpack and visualize
	/// depends on this length.
	/// </summary>
	public inneritem() 
	{
itemlist = new int[5];	
	}
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public int iCount;
    public int [] itemlist;
    public int iPrice;
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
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
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    
    /// <summary>
    /// Packs iCount, then only the first iCount item ids, then iPrice. Unused slots never reach the
    /// wire.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        /*检查基线版本*/
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_LESS_SMALLER_THAN_BASEVERSION;
        }
        
        iRet = destBuf.writeInt32(iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

       // The allowed range for iCount is 0 to 5 inclusive, matching the five slots in itemlist. An
       // iCount of 0 writes no items.
       if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }
        // Loops over iCount entries, not itemlist.Length, so slots beyond iCount are ignored.
        for (int i = 0; i < iCount; i++)
        {            
            iRet = destBuf.writeInt32(itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = destBuf.writeInt32(iPrice);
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
        usedSize = srcBuf.getUsedSize();
                        
        return iRet;            
    }
    
    /// <summary>
    /// Reads a variable-length layout: the count, then that many ids, then the price.
    /// </summary>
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
        
        iRet = srcBuf.readInt32(ref iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is range-checked before the loop, so a value read from the wire can never
        // index past the five slots. An out-of-range count ends the read with iPrice left
        // unchanged.
        if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }
        // Slots from iCount up to 4 keep whatever they held before, because unpack does not clear
        // them.
        for (int i = 0; i < iCount; i++)
        {       
            iRet = srcBuf.readInt32(ref itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32(ref iPrice);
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
    
    
    /// <summary>
    /// load reads a fixed layout that always holds five ids, so it consumes 4 + 20 + 4 = 28 bytes
    /// whatever iCount holds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian conversion is disabled for this path, unlike unpack.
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
        
        iRet = srcBuf.readInt32(ref iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

       // Reads all five slots unconditionally. This layout differs from what pack writes whenever
       // iCount is below 5.
       for (int i = 0; i < 5; i++)
        {           
            iRet = srcBuf.readInt32(ref itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32(ref iPrice);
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
            
    /// <summary>
    /// Prints iCount, then the first iCount ids on one itemlist line, then iPrice.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}",
                            iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // Printing stops with an error if iCount is outside 0 to 5, so an out-of-range count never
        // indexes itemlist.
        if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }

        
        // printArray writes the itemlist label and count, and the loop below appends each id in
        // decimal.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[itemlist]", iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i = 0; i < iCount; i++)
        {
            iRet = destBuf.sprintf(" {0:d}", itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // The separator ends the itemlist line, because the ids themselves are written without
        // one.
        iRet = destBuf.sprintf("{0}", separator);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}",
                            iPrice);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		return iRet;        
    }

    /// <summary>
    /// sizeInfo is never produced, because the overload below always reports
    /// TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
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
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}



}
