/*
 * Holds a request that names an activity by dwActID and an award by iAwardIndex, and converts it
 * to and from TDR buffers. Each array overload checks the array and size, wraps the array, and
 * delegates to the buffer overload. Those overloads clamp cutVer, then move dwActID followed by
 * iAwardIndex, returning the first code that is not a success. load differs from unpack only by
 * calling disableEndian on the reader first. visualize prints both fields in decimal, and
 * getSizeInfo always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSActivityGetAwardReq : tsf4g_csharp_interface
	{
	    /// <summary>
	    /// With both versions at 1 there is a single layout, and any cutVer clamps to 1.
	    /// </summary>
	    public static readonly UInt32 BASEVERSION = 1;

		public static readonly UInt32 CURRVERSION = 1;
	
        public   UInt32 dwActID;
	    /// <summary>
	    /// The index is signed and goes through writeInt32 and readInt32, so a negative index is
	    /// written and read back unchanged.
	    /// </summary>
	    public   Int32 iAwardIndex;

	    
	    /// <summary>
	    /// No fields need allocation; both are value types and start at 0.
	    /// </summary>
	    public CSActivityGetAwardReq()
	    {
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		  		  		
		
		  return ret;

		
		}

		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    // A null or empty array, or a size larger than the array, returns
		    // TDR_ERR_INVALID_BUFFER_PARAMETER without touching buffer or usedSize.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		    // Results are copied out only on success.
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
		    // A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION, so 9 becomes 1.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    // After clamping, cutVer is at least 1, so with BASEVERSION at 1 this branch is not
		    // taken.
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    

		        // dwActID goes first, then iAwardIndex; unpack and load must read the fields in
		        // this order.
		        ret = destBuf.writeUInt32(dwActID);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        ret = destBuf.writeInt32(iAwardIndex);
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
		    // usedSize is reported whether or not the read succeeded.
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
		        ret = srcBuf.readInt32(ref iAwardIndex);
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
		    // disableEndian is called on the reader before the version check and the reads; every
		    // other step matches unpack.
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
		        ret = srcBuf.readInt32(ref iAwardIndex);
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
		    	// Both values print in decimal under their bracketed labels, so a dwActID of 1001
		    	// and an iAwardIndex of 2 print as 1001 and 2.
		    	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[dwActID]", "{0:d}", dwActID);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			    	return ret;
			    }
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
					"[iAwardIndex]", "{0:d}", iAwardIndex);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			    	return ret;
			    }
		        
		
		    return ret;
    	}

    	
    	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks for an empty array and an oversize size before wrapping the bytes in a
            // reader.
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
            // This is a fixed result for any input, and sizeInfo is left unwritten.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			
	}
}
