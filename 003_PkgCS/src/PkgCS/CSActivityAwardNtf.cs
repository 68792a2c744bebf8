/*
 * Holds an activity award notification made of an unsigned activity id, a signed activity type,
 * and a union payload whose active member is chosen by that type. pack, unpack and load write or
 * read dwActID, then iActivityType, then the union. For the union they pass iActivityType widened
 * to Int64 as the selector, so it knows which member to handle. The byte-array overloads check and
 * wrap the array, then delegate to the buffer overloads. visualize prints the two scalars and then
 * the union one indent level deeper, and getSizeInfo always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSActivityAwardNtf : tsf4g_csharp_interface
	{
	    /// <summary>
	    /// BASEVERSION and CURRVERSION are both 1, so every clamped cutVer ends up as 1.
	    /// </summary>
	    public static readonly UInt32 BASEVERSION = 1;

		public static readonly UInt32 CURRVERSION = 1;
	
        public   UInt32 dwActID;
	    public   Int32 iActivityType;
	    /// <summary>
	    /// Which member of this union is packed or read depends on iActivityType, so set the two to
	    /// match each other before calling pack.
	    /// </summary>
	    public   CSUnionActAwardNtfInfo stActivityNtfData;

	    
	    public CSActivityAwardNtf()
	    {
	    	// The union is allocated here so that pack, unpack, load and visualize can call into
	    	// it without a null check.
	    	stActivityNtfData = new CSUnionActAwardNtfInfo();
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		  		  		
		
		  return ret;

		
		}

		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    // A null or empty array, or a size beyond the array length, fails at once with
		    // TDR_ERR_INVALID_BUFFER_PARAMETER and leaves buffer and usedSize as they were.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		    // The written array and byte count are copied back only on full success; a failure
		    // partway through leaves the caller's usedSize unchanged.
		    if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    // A cutVer of 0, or one above CURRVERSION, is treated as the current version, so 0
		    // becomes 1 and 3 becomes 1; the clamped value is then passed on to the union.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    

		        ret = destBuf.writeUInt32(dwActID);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        // iActivityType is written before the union, so a reader has the selector in hand
		        // before it reaches the union bytes.
		        ret = destBuf.writeInt32(iActivityType);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        	// The value is widened to Int64 because the union methods take an Int64
		        	// selector; widening from Int32 keeps the value, so -2 stays -2.
		        	Int64 selector_i = (Int64)iActivityType;
		        	ret = stActivityNtfData.pack(selector_i, ref destBuf, cutVer);
		        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		        
		
		    return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		    // usedSize is reported even after a failed read.
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    

		        ret = srcBuf.readUInt32(ref dwActID);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        ret = srcBuf.readInt32(ref iActivityType);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        	// The selector comes from the iActivityType just read from the stream, not
		        	// from any earlier value of the field.
		        	Int64 selector_i = (Int64)iActivityType;
		        	ret = stActivityNtfData.unpack(selector_i, ref srcBuf, cutVer);
		        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		        
		
		    return ret;
		}
		

	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		    // This is the only step not found in unpack: disableEndian is called on the reader
		    // first, and then the same fields are read in the same order.
		    srcBuf.disableEndian();
		    
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    

		        ret = srcBuf.readUInt32(ref dwActID);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        ret = srcBuf.readInt32(ref iActivityType);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        	Int64 selector_i = (Int64)iActivityType;
		        	ret = stActivityNtfData.load(selector_i, ref srcBuf, cutVer);
		        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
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
		    	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[dwActID]", "{0:d}", dwActID);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			    	return ret;
			    }
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
					"[iActivityType]", "{0:d}", iActivityType);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			    	return ret;
			    }
		        // The label for the union is printed before its members, so they appear under it.
		        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActivityNtfData]", true);
    			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
    			{
    				return ret;
    			}
		        	Int64 selector_i = (Int64)iActivityType;
		        	// A negative indent is passed through unchanged; otherwise the union's lines
		        	// go one level deeper, so an indent of 2 becomes 3.
		        	if (0 > indent)
		        	{
			        	ret = stActivityNtfData.visualize(selector_i, ref destBuf, indent, separator);
		        	}
		        	else
		        	{
			        	ret = stActivityNtfData.visualize(selector_i, ref destBuf, indent + 1, separator);
		        	}
		        	
		        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    	{
		        		return ret;
			    	}
		        
		
		    return ret;
    	}

    	
    	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks for an empty array and an oversize size, then wraps the bytes in a reader for
            // the overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns this code for any buffer and never writes sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			
	}
}
