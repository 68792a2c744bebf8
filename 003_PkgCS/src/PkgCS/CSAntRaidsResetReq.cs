/*
 * Serialises a request holding two unsigned 16-bit values to and from TDR buffers, wLevel first
 * and wEndBatch second. pack writes them in that order with writeUInt16, and unpack and load read
 * them back in the same order into the fields. Because both sides depend on that order, adding or
 * moving a field means changing pack, unpack, load and visualize together. The byte-array
 * overloads validate the array and delegate to the buffer overloads. visualize emits one labelled
 * decimal entry per field.
 */
using tsf4g_tdr_csharp;
															
namespace PkgCS
{
	public class CSAntRaidsResetReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// This is written first and read first. As a ushort it holds 0 to 65535.
		/// </summary>
		public ushort 	wLevel;
		/// <summary>
		/// Follows wLevel on the wire.
		/// </summary>
		public ushort 	wEndBatch;
		public CSAntRaidsResetReq ()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Both are 1, so every cutVer is normalised to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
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
				// buffer and usedSize are written back only on success; a failed pack leaves the
				// caller's values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{    
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			// For example, a cutVer of 0 or 9 becomes 1, which then passes the BASEVERSION test.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The cast is to the field's own type, so the value is written unchanged.
			iRet = destBuf.writeUInt16((ushort)this.wLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// This runs only after wLevel was written, so a failure here returns an error with
			// wLevel already in destBuf and wEndBatch missing.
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
			// usedSize is reported whatever unpack returned.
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
										
			// If this read fails, the method stops at once and wEndBatch is not read.
			iRet = srcBuf.readUInt16(ref this.wLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}
						
			
						
			// By this point wLevel has already been replaced from the buffer, so a failure here
			// leaves the object half updated.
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
			// disableEndian is applied before the version check and before either read, which
			// unpack does not do. Apart from that, load reads the same two fields in the same
			// order.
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
			buffer = destBuf.getVisualBuf();
			return iRet;
		}		 				
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			                        
            // Each field becomes one entry, with its name in brackets and its value in decimal via
            // {0:d}. The first print error stops the rest.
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
			// An empty array, or a size past its length, is refused before a read buffer is built.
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
			// No size field is defined, so every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
			// sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;			
		}
	}
}
