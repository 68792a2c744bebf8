/*
 * Converts one unsigned 64-bit value to and from TDR byte buffers, and writes it out as readable
 * text. Byte-array entry points check the array, build a TdrWriteBuf or TdrReadBuf around it, and
 * call the matching buffer overload. Every buffer overload clamps cutVer to CURRVERSION and checks
 * it against BASEVERSION before reading or writing ullServerTime. load is unpack with endian
 * handling disabled on the read buffer. getSizeInfo always answers that no host version
 * information exists.
 */
namespace PkgCS
{
  public class CSHeartBeat : tsf4g_csharp_interface
    {
		/// <summary>
		/// Version that pack, unpack and load fall back to when cutVer is 0 or greater than this
		/// value.
		/// </summary>
		public static readonly uint CURRVERSION = 	1; 
		/// <summary>
		/// Minimum version accepted; a cutVer below it after clamping causes
		/// TDR_ERR_HAVE_INVALID_VERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 	1; 

        /// <summary>
        /// The single field, serialized as an unsigned 64-bit integer, so a packed instance
        /// occupies 8 bytes.
        /// </summary>
        public ulong ullServerTime;

        public CSHeartBeat()
        {
        }

        /// <summary>
        /// Performs no initialisation and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Rejects a null or zero-length array, or a declared size beyond the array's length,
            // before any buffer is created.
            if (null == buffer || buffer.GetLength(0) == 0|| size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            
            // Only a successful pack copies the buffer back and sets usedSize; on failure,
            // usedSize is left unchanged.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamping step: for example, a cutVer of 0 or 2 becomes 1 with the present constants.
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
               cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_INVALID_VERSION;
            }	
            

                    // Writes 8 bytes; any error from the write is returned to the caller
                    // immediately.
                    iRet = destBuf.writeUInt64( this.ullServerTime);
					if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						 return iRet;
					}

   
            return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0|| size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
            }

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);            
			// usedSize is reported even after a failed unpack, taken from the read buffer's count.
			usedSize = srcBuf.getUsedSize();
            
			return iRet; 
		}

		 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
               cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_INVALID_VERSION;
            }
            
			// Fills ullServerTime directly from the next 8 bytes of srcBuf.
			iRet = srcBuf.readUInt64(ref this.ullServerTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
 			
          
            return iRet;
        }

 

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);            
			usedSize = srcBuf.getUsedSize();
            
			return iRet; 
		}
		
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
			// load disables endian handling on srcBuf before anything else; otherwise it reads the
			// same single field as unpack.
			srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
               cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_INVALID_VERSION;
            }
            
			iRet = srcBuf.readUInt64(ref this.ullServerTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
 			
            return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			// getVisualBuf is called whatever iRet is, so text is returned even after an error.
			buffer = visualBuf.getVisualBuf();
            
			return iRet;
		}

  
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
 			// Prints the value with the label [ullServerTime] and a decimal format string.
 			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullServerTime]", "{0:d}", this.ullServerTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			return iRet;
		}

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
			// Length and size are the only checks before delegating to the TdrReadBuf overload.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM; 
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo); 
				 
		
			return iRet; 
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always fails with TDR_ERR_NO_EXIST_HOSTVERINFO and leaves sizeInfo unassigned.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_EXIST_HOSTVERINFO;
        }
  
    }
}
