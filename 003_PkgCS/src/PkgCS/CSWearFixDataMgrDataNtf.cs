/*
 * Serializes and parses a message whose entire body is one nested ComDtWorkshop record. Each pack,
 * unpack and load call normalizes the version argument and hands the nested record the same
 * buffer. The byte-array overloads check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf limited to size bytes, and delegate to the buffer overloads, reporting bytes produced
 * or consumed through usedSize. The nested record's error code is passed back unchanged, and
 * visualize renders a labelled, indented text dump.
 */
using System.IO;    //引入文件接口
using System.Reflection;  // 反射
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSWearFixDataMgrDataNtf:tsf4g_csharp_interface 
    {
        /// <summary>
        /// Both constants are 1, so pack, unpack and load clamp any requested cutVer to 1: a cutVer
        /// of 0 or 5 becomes 1 before the nested record sees it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ComDtWorkshop   stWorkshop;
        
        
        

    	/// <summary>
    	/// The constructor creates stWorkshop, so the nested calls below have an object to work on
    	/// unless the field is reassigned.
    	/// </summary>
    	public CSWearFixDataMgrDataNtf()
    	{
    	 
    	    stWorkshop = new ComDtWorkshop();
    	}
    	
    	public TdrError.ErrorType construct()
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    	    return iRet;
    	}
    	
    	
    	/// <summary>
    	/// A null or empty array, or a size larger than the array, is rejected before wrapping.
    	/// buffer and usedSize are reassigned only when packing succeeds, so after a failure the
    	/// caller's values are left as they were.
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    		
    	    TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
    	    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    	    {
    		    buffer = hostWriteBuf.getBeginPtr();
    		    usedSize = hostWriteBuf.getUsedSize();
    	    }
    	        
    	    return iRet;
    	}
    	
    	
    	/// <summary>
    	/// The clamp rewrites only the local cutVer. The normalized value, not the caller's, is
    	/// what stWorkshop.pack receives.
    	/// </summary>
    	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    		if (cutVer == 0 || CURRVERSION < cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stWorkshop.pack(ref destBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
    	
    	
    	    
    	    return iRet;
    	}

    	
    	/// <summary>
    	/// Unlike pack, usedSize is set even when unpacking fails, so the caller learns how far the
    	/// read buffer advanced before the error.
    	/// </summary>
    	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    	
    	    TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
    	    usedSize = hostReadBuf.getUsedSize();
    	        
    	    return iRet;
    	}

    	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    		if (cutVer == 0 || CURRVERSION < cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stWorkshop.unpack(ref srcBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	   
    	
    	
    	    
    	    return iRet;
    	}
    	
    	
    	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    	    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    	    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
    	}

    	
    	/// <summary>
    	/// disableEndian is applied to srcBuf before the nested load reads anything, and the
    	/// setting is not switched back before returning.
    	/// </summary>
    	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    	    srcBuf.disableEndian();
    	    
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    		if (cutVer == 0 || CURRVERSION < cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOW;
    		}
    		
    	
    	    iRet = this.stWorkshop.load(ref srcBuf, cutVer);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	   
    	
    	
    	    
    	    return iRet;
    	}


    	
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    	{
    	    TdrVisualBuf stDestVisualBuff = new TdrVisualBuf();
    	    TdrError.ErrorType iRet = this.visualize(ref stDestVisualBuff, indent, separator);
    	    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    	    {
    	        buffer = stDestVisualBuff.getVisualBuf();
    	    }
    	    
    	    return iRet;
    	}
    	
    	/// <summary>
    	/// A "[stWorkshop]" header is printed at the caller's indent, and the nested fields at one
    	/// level deeper. A negative indent is passed through unchanged instead of being
    	/// incremented.
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    	    
    	    
    	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorkshop]", true);
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	    
            if (0 > indent)
            {
                iRet = this.stWorkshop.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stWorkshop.visualize(ref destBuf, indent + 1, separator);
            }
    	    
    	    if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
    	    {
    	 	    return iRet;
    	    }
    	
    	    return iRet;
    	}
    	
    	
    	
    	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    	{
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOF_MEMORY;
    		}
    		
    	
    	    TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
    	    TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
    	        
    	    return iRet;
    	}

    	/// <summary>
    	/// No size is computed. This overload returns TDR_ERR_CFG_NOT_ON_HOST_VERSION without
    	/// reading srcBuf or assigning sizeInfo, and the byte-array overload passes that result
    	/// straight back.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
    	    return TdrError.ErrorType.TDR_ERR_CFG_NOT_ON_HOST_VERSION;
    	}
    	
    }

    



}
