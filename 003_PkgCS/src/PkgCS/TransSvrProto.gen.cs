using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Holds the body of an activity award notice; the selector passed to each method chooses the
	/// member that is used. Selector 1 uses stSumDailyLogin, selector 3 uses stDailyLoginAward, and
	/// any other value touches neither member, writes or reads no bytes, and still returns
	/// TDR_NO_ERROR.
	/// </summary>
	public class CSUnionActAwardNtfInfo
	{
		public   CSActNtfSumDailyLoginInfo stSumDailyLogin;
		public   CSNtfDailyLoginAwardInfo stDailyLoginAward;
	
		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;
	
	
		public CSUnionActAwardNtfInfo()
		{
			stSumDailyLogin = null;
			stDailyLoginAward = null;
			
	
		}
	
	
		/// <summary>
		/// Allocates the member that the selector names if it is null, then runs that member's
		/// construct. Any other selector leaves both members untouched and returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct( Int64 selector )
		{
		  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		  
	    	// The selector tests are separate ifs, not else-ifs. They cannot both match because
	    	// one value cannot equal both 1 and 3.
	    	if(1L == selector)
	    	{
	    		if (null == stSumDailyLogin)
	    		{
	    			stSumDailyLogin = new CSActNtfSumDailyLoginInfo();
	    		}
	    		ret = stSumDailyLogin.construct();
	    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	    		{
	    			return ret;
	    		}
	    	}
	    	if(3L == selector)
	    	{
	    		if (null == stDailyLoginAward)
	    		{
	    			stDailyLoginAward = new CSNtfDailyLoginAwardInfo();
	    		}
	    		ret = stDailyLoginAward.construct();
	    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	    		{
	    			return ret;
	    		}
	    	}
		
	
		  return ret;

		
		}

		
		/// <summary>
		/// The selector here must be the same value the reader will pass to unpack or load. The
		/// union writes no tag of its own, so a mismatch makes the reader parse the wrong layout.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    // Rejects an empty array and a size larger than the array before any writer is built
		    // over it.
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
		    if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        // The caller's buffer and usedSize are updated only on success. After an error
		        // both keep whatever they held before the call.
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    return ret;
		}
		
		/// <summary>
		/// Unlike construct and unpack, pack never allocates a missing member. A null member for
		/// the chosen selector fails with TDR_ERR_ARG_IS_NULL.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
		    // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example,
		    // both 0 and 5 become 1 while CURRVERSION is 1.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    // This check runs after clamping, so it can fail only if BASEVERSION is raised above
		    // the clamped value.
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    	if(1L == selector)
		    	{
		    		if (null == stSumDailyLogin)
		    		{
		    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
		    		}
		    		ret = stSumDailyLogin.pack(ref destBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		    	if(3L == selector)
		    	{
		    		if (null == stDailyLoginAward)
		    		{
		    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
		    		}
		    		ret = stDailyLoginAward.pack(ref destBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		    
		
		    return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    // usedSize is copied even when unpacking fails. It then reports how far the reader got
		    // before the error.
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		/// <summary>
		/// Allocates the selected member when it is null so that a freshly built instance can be
		/// read into.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    	if(1L == selector)
		    	{
		    		if (null == stSumDailyLogin)
		    		{
		    			stSumDailyLogin = new CSActNtfSumDailyLoginInfo();
		    		}
		    		ret = stSumDailyLogin.unpack(ref srcBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		    	if(3L == selector)
		    	{
		    		if (null == stDailyLoginAward)
		    		{
		    			stDailyLoginAward = new CSNtfDailyLoginAwardInfo();
		    		}
		    		ret = stDailyLoginAward.unpack(ref srcBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		    
		
		    return ret;
		}
		

	    public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		/// <summary>
		/// load switches the reader out of byte-order conversion before reading anything. The
		/// nested member loads are handed the same reader in that state.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		    srcBuf.disableEndian();
		    
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if (BASEVERSION > cutVer)
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
		    }
		    
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    	if(1L == selector)
		    	{
		    		if (null == stSumDailyLogin)
		    		{
		    			stSumDailyLogin = new CSActNtfSumDailyLoginInfo();
		    		}
		    		ret = stSumDailyLogin.load(ref srcBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		    	if(3L == selector)
		    	{
		    		if (null == stDailyLoginAward)
		    		{
		    			stDailyLoginAward = new CSNtfDailyLoginAwardInfo();
		    		}
		    		ret = stDailyLoginAward.load(ref srcBuf, cutVer);
		    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    		{
		    			return ret;
		    		}
		    	}
		
		    return ret;
    	}

    	
		
    	/// <summary>
    	/// This string overload is private, so outside callers must pass their own TdrVisualBuf to
    	/// the public overload.
    	/// </summary>
    	private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}
		
		/// <summary>
		/// Writes a header line for the selected member, then that member's fields one level
		/// deeper. A negative indent is passed down unchanged and is never incremented. Selectors
		/// other than 1 and 3 print nothing.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if(1L == selector)
	    	{
	    		if (null == stSumDailyLogin)
	    		{
	    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
	    		}
	    		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSumDailyLogin]", true);
    			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
    			{
    				return ret;
    			}
	    		if (0 > indent)
	    		{
		    		ret = stSumDailyLogin.visualize(ref destBuf, indent, separator);
	    		}
	    		else
	    		{
		    		ret = stSumDailyLogin.visualize(ref destBuf, indent + 1, separator);
	    		}
	    		
	    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
	    			return ret;
		    	}
	    	}
	    	if(3L == selector)
	    	{
	    		if (null == stDailyLoginAward)
	    		{
	    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
	    		}
	    		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailyLoginAward]", true);
    			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
    			{
    				return ret;
    			}
	    		if (0 > indent)
	    		{
		    		ret = stDailyLoginAward.visualize(ref destBuf, indent, separator);
	    		}
	    		else
	    		{
		    		ret = stDailyLoginAward.visualize(ref destBuf, indent + 1, separator);
	    		}
	    		
	    		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
	    			return ret;
		    	}
	    	}
		   
		    return ret;
		}
    	 
	}
     
	/// <summary>
	/// An activity award notice. On the wire it is dwActID, then iActivityType, then the union body
	/// chosen by iActivityType. Field order in pack, unpack and load must match, and iActivityType
	/// must come before the body because it selects the body's layout.
	/// </summary>
	public class CSActivityAwardNtf : tsf4g_csharp_interface
	{
	    public static readonly UInt32 BASEVERSION = 1;

		public static readonly UInt32 CURRVERSION = 1;
	
        public   UInt32 dwActID;
	    public   Int32 iActivityType;
	    public   CSUnionActAwardNtfInfo stActivityNtfData;

	    
	    /// <summary>
	    /// The union container is always created here, so pack and visualize can reach it without a
	    /// null check. Its members stay null until construct, unpack or load runs for a selector.
	    /// </summary>
	    public CSActivityAwardNtf()
	    {
	    	stActivityNtfData = new CSUnionActAwardNtfInfo();
	    }

	    /// <summary>
	    /// Sets up nothing; it always returns TDR_NO_ERROR and does not construct the union's
	    /// members.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		  		  		
		
		  return ret;

		
		}

		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    // A null array is rejected here. The union's own byte-array overloads do not make this
		    // check.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
		
		/// <summary>
		/// Before calling pack with iActivityType set to 1 or 3, the matching union member must be
		/// assigned, or packing fails with TDR_ERR_ARG_IS_NULL. With any other type only the two
		/// integer fields are written, 8 bytes if writeUInt32 and writeInt32 each write four.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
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
		    

		        ret = destBuf.writeUInt32(dwActID);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        ret = destBuf.writeInt32(iActivityType);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		    		return ret;
		    	}
		        	// The signed type is widened to Int64 to act as the union selector. A negative
		        	// type keeps its sign and matches no member.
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
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		/// <summary>
		/// The selector is whatever iActivityType was just read from the buffer. An unknown type
		/// ends the read after the two integers and still succeeds.
		/// </summary>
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
		        	// The type field that was read in the previous step decides how the remaining
		        	// bytes are parsed.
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
		
		/// <summary>
		/// Byte-order conversion is turned off on the reader before the two integer fields are
		/// read. The union load then continues on the same reader.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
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
		
		/// <summary>
		/// Prints both integer fields at the given indent and then the union body one level deeper.
		/// Keeping the selector from iActivityType keeps the printed body in step with the type
		/// field.
		/// </summary>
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
		        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActivityNtfData]", true);
    			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
    			{
    				return ret;
    			}
		        	Int64 selector_i = (Int64)iActivityType;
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

    	
    	/// <summary>
    	/// Unlike pack and unpack, this overload does not check for a null buffer. It only builds a
    	/// reader and defers to the overload below.
    	/// </summary>
    	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// This message declares no size field, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			
	}
 
	/// <summary>
	/// A request to claim one activity award. On the wire it is dwActID followed by iAwardIndex,
	/// with no nested or variable-length parts. The field order must be the same in pack, unpack
	/// and load.
	/// </summary>
	public class CSActivityGetAwardReq : tsf4g_csharp_interface
	{
	    public static readonly UInt32 BASEVERSION = 1;

		public static readonly UInt32 CURRVERSION = 1;
	
        public   UInt32 dwActID;
	    public   Int32 iAwardIndex;

	    
	    /// <summary>
	    /// Both fields start at zero; there is nothing to allocate.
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
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
		
		/// <summary>
		/// Writes dwActID, then iAwardIndex. iAwardIndex is signed and is written unchanged with no
		/// range check, so a negative index reaches the wire as it is.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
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
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
		/// <summary>
		/// If reading stops after dwActID, that field has already been overwritten while
		/// iAwardIndex keeps its earlier value.
		/// </summary>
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
		
		/// <summary>
		/// Byte-order conversion is turned off on the reader before the fields are read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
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
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// This request has no size field either, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }			
	}
}
