/*
 * Holds a union of two notification payloads, where a caller-supplied selector picks which member
 * is initialized, encoded, decoded or printed. Selector 1 maps to stSumDailyLogin and selector 3
 * to stDailyLoginAward. Any other value touches neither member and returns TDR_NO_ERROR with
 * nothing written or read. The selector is kept neither in the object nor in the bytes, so the
 * same value must be passed to pack and later to unpack or load. Outer overloads validate the raw
 * array and wrap it in a TDR buffer, and inner overloads delegate to the chosen member with the
 * normalized cutVer.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSUnionActAwardNtfInfo
	{
		/// <summary>
		/// Member for selector 1; it stays null until construct, unpack or load creates it.
		/// </summary>
		public   CSActNtfSumDailyLoginInfo stSumDailyLogin;
		/// <summary>
		/// Member for selector 3; it is created lazily in the same way.
		/// </summary>
		public   CSNtfDailyLoginAwardInfo stDailyLoginAward;
	
		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;
	
	
		/// <summary>
		/// Both members start null, so pack and visualize fail with TDR_ERR_ARG_IS_NULL until the
		/// selected member has been created.
		/// </summary>
		public CSUnionActAwardNtfInfo()
		{
			stSumDailyLogin = null;
			stDailyLoginAward = null;
			
	
		}
	
	
		/// <summary>
		/// Creates the selected member only if it is missing and then calls its construct, so an
		/// existing member object is kept and its construct runs again.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct( Int64 selector )
		{
		  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		  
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
		/// Rejects an empty array or a size past its end with TDR_ERR_INVALID_BUFFER_PARAMETER, and
		/// replaces buffer and usedSize only on success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
		    if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
		    // cutVer 0 or above CURRVERSION becomes 1 (9 becomes 1, for example), and the
		    // normalized value is what reaches the member's pack.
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
		    		// pack never creates a member. The selected one must already exist; otherwise
		    		// TDR_ERR_ARG_IS_NULL is returned before anything is written.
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

		/// <summary>
		/// usedSize reports how far reading got even when decoding fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
		    	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		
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
		    		// Decoding creates the selected member when it is absent, so a fresh object
		    		// can be unpacked without calling construct first.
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
		/// Disables the read buffer's endian handling before delegating. Because the same srcBuf is
		/// passed to the member's load, that setting is already in place for the member's reads.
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
    	/// Collects the text into a new TdrVisualBuf and returns it with the error code, even if
    	/// printing stopped early.
    	/// </summary>
    	private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if(1L == selector)
	    	{
	    		if (null == stSumDailyLogin)
	    		{
	    			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
	    		}
	    		// The member's name is printed first, then its fields are printed by its own
	    		// visualize.
	    		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSumDailyLogin]", true);
    			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
    			{
    				return ret;
    			}
	    		// A negative indent is passed to the member unchanged; a non-negative one is
	    		// increased by one for the nested member, so 2 becomes 3.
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
}
