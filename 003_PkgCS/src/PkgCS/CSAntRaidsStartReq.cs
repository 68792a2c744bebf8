/*
 * Holds a request with two ushort fields, wLevel and wEndBatch, and converts it to and from a TDR
 * byte stream or a text dump. Each byte-array entry point checks the array, wraps it in a read or
 * write buffer and calls the matching buffer overload. That overload normalises cutVer and then
 * handles wLevel before wEndBatch. pack and unpack must keep that field order in step, and load
 * reads the same layout after calling disableEndian on the source buffer. visualize prints both
 * fields in decimal, and getSizeInfo reports that no size information is defined.
 */
using tsf4g_tdr_csharp;
															
namespace PkgCS
{
	public class CSAntRaidsStartReq : tsf4g_csharp_interface 
	{
		public ushort 	wLevel;
		public ushort 	wEndBatch;
		public CSAntRaidsStartReq ()
		{
		}
		/// <summary>
		/// Does no setup and always reports success; both fields keep the values they already hold,
		/// which are zero on a new instance.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. Only on success are buffer and usedSize replaced from the write buffer; on any
		/// error both stay exactly as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{    
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			// A cutVer of 0, or one above CURRVERSION, means the current layout: both 0 and 9
			// become 1 here.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// wLevel goes first, and unpack and load read in the same order; swapping these writes
			// would swap the two values on the receiving side.
			iRet = destBuf.writeUInt16((ushort)this.wLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt16((ushort)this.wEndBatch);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet =  this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so after an error it shows how far
			// reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
										
			iRet = srcBuf.readUInt16(ref this.wLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
						
			
						
			iRet = srcBuf.readUInt16(ref this.wEndBatch);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
						
			
						
			
			return iRet;  
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet =  this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that sets load apart from unpack; the field reads that
			// follow are the same.
			srcBuf.disableEndian();
														
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref this.wLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref this.wEndBatch);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
					
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text gathered so far is returned even when a print fails, so a failed call can
			// still yield a partial dump.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}		 				
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			                        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              							
  										
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndBatch]", "{0:d}", this.wEndBatch);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
              							
  					
			return iRet;
		}
									 
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0  == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		 		  
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Ignores the buffer and always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving
			// sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;			
		}
	}
}
