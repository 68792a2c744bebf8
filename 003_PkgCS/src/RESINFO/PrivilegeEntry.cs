/*
 * Holds two 16-bit fields and moves them to and from TDR buffers in a fixed order: nType, then
 * nNumCanUse. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and delegates to the buffer overload. Containing records also call that buffer overload to nest
 * this entry inside their own stream. unpack and load read the same sequence, but load first calls
 * disableEndian on the read buffer. visualize prints one labelled line per field, and getSizeInfo
 * provides no size information.
 */
using sys = System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class PrivilegeEntry: tsf4g_csharp_interface
	{
	    
		/// <summary>
		/// Serialized first, before nNumCanUse. pack, unpack, load and visualize all keep this
		/// order, so reordering the steps in any one of them changes or breaks the layout the
		/// others expect.
		/// </summary>
		public short nType;
		public short nNumCanUse;
		/// <summary>
		/// Both versions are 1, so the cutVer clamp in each method turns any argument into 1. For
		/// example, 0 becomes 1 and 7 becomes 1, and the too-small check then compares 1 with 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public PrivilegeEntry()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array length. size is the
			// limit handed to TdrWriteBuf.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    // buffer and usedSize are updated only on success. On any error the caller's variables
		    // keep their previous values.
		    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or one above CURRVERSION, is replaced by the current version.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The first failed write returns its error at once, so fields written before it are
			// already in destBuf.
			iRet = destBuf.writeInt16(this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = destBuf.writeInt16(this.nNumCanUse);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			return iRet;
			
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet =unpack(ref srcBuf, cutVer);
		    
			// usedSize is set even when unpack fails, so it shows how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			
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
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt16(ref this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt16(ref this.nNumCanUse);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer  || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Changes the read buffer's endian setting before any field is read. In this class
			// this step is the only difference between load and unpack.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt16(ref this.nType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			iRet = srcBuf.readInt16(ref this.nNumCanUse);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	        // buffer receives whatever text was produced, even when printing a field failed
	        // partway.
	        buffer = destBuf.getVisualBuf();
	        
	        return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	        
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", this.nType);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }
	        
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nNumCanUse]", "{0:d}", this.nNumCanUse);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }
	        
	        return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType iRet =getSizeInfo(srcBuf, ref sizeInfo);
		    
		    
		    return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{	
			// Returns this error without reading srcBuf or writing sizeInfo. The byte-array
			// overload therefore gives the same result for any buffer that passes its length
			// checks.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	};
}
