/*
 * Models an item record with a count, a fixed five-slot integer list and a price, and moves it
 * between objects, byte buffers and text. Each byte[] entry point checks its arguments, wraps the
 * array in a TDR buffer and delegates to an overload that works on that buffer. pack and unpack
 * use a variable layout: the count, then exactly iCount list entries, then the price. load uses a
 * fixed layout with endian handling turned off: the count, all five entries, then the price.
 * visualize prints the count, the first iCount entries on one line, and then the price.
 */
using PkgCS;

namespace PkgCS
{
/// <summary>
/// Every object shares one itemlist array of length five, which unpack and load fill in place.
/// </summary>
public class inneritem : tsf4g_csharp_interface 
{
	public inneritem() 
	{
// The list is allocated at its maximum length of five. That is the same bound that pack, unpack
// and visualize enforce on iCount, so indexing below iCount stays within the array.
itemlist = new int[5];	
	}
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// How many leading itemlist entries are meaningful; pack, unpack and visualize allow only 0
    /// through 5.
    /// </summary>
    public int iCount;
    public int [] itemlist;
    /// <summary>
    /// Price is always written and read last, after the list entries, in every layout.
    /// </summary>
    public int iPrice;
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        // No field is reset: the count, list and price keep whatever values they already have.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer,
                                                    int size,
                                                    ref int usedSize,
                                                    uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array before any buffer is
        // created.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        iRet = pack(ref destBuf, cutVer);
        // buffer and usedSize are assigned only on success.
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
        
        // Example: cutVer 0 or 9 becomes 1 (CURRVERSION), and 1 is kept. Anything still below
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
        
        // The count is written before the range checks. A value outside 0..5 therefore returns
        // without writing any list entry or the price.
        iRet = destBuf.writeInt32(iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

       if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }
        // Example: with iCount 2 and itemlist {7, 8, 0, 0, 0}, the stream gets 2, 7, 8 and then
        // iPrice, and slots 2 to 4 are not sent.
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
        // usedSize is assigned whether or not unpack succeeded.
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
        
        // iCount is overwritten as soon as it is read, even if the range check below rejects it.
        iRet = srcBuf.readInt32(ref iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }
        // Only the first iCount entries are replaced; entries at higher indexes keep their earlier
        // values.
        for (int i = 0; i < iCount; i++)
        {       
            iRet = srcBuf.readInt32(ref itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // The price is read right after the last counted entry. This lines up only if the writer
        // sent the same count in the same layout.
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
    
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian handling is turned off before any read. Because the buffer comes by ref, the
        // caller's TdrReadBuf stays in that mode.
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

       // Reads all five slots whatever iCount says. Example: a stream of seven integers fills
       // count, five list entries and price, where unpack with count 2 would read only four
       // integers.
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
            
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // The count is printed before its range is checked, so an out-of-range value still shows
        // in the output before the error code returns.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}",
                            iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        if (0 > iCount) 
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_ARRAY_SIZE;
        }
        else if(5 < iCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_EXCEED_MAX_ARRAY_SIZE;
        }

        
        // printArray is given iCount. The values that follow are written straight into destBuf,
        // each with a leading space.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[itemlist]", iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i = 0; i < iCount; i++)
        {
            // Example: iCount 3 with entries 4, 5, 6 appends " 4 5 6".
            iRet = destBuf.sprintf(" {0:d}", itemlist[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // The separator character ends the list line, because the entries were written with
        // sprintf rather than printVariable.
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

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
	{	
		// Only length and size are checked before the read buffer is built.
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
		// Returns TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED on every call and leaves sizeInfo
		// untouched.
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SORRY_TDR_TOOL_NOT_SUPPORTED;
	}
}



}
