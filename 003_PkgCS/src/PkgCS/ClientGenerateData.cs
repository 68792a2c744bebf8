/*
 * Converts two unsigned 32-bit counters and a zero-terminated byte string of up to 128 bytes to
 * and from TDR buffers, and prints all three as text. Byte-array entry points validate their
 * arguments, wrap the array in a TdrWriteBuf or TdrReadBuf, and delegate to buffer overloads. pack
 * writes the two integers, then reserves a 4-byte length slot and back-fills it with the string's
 * byte count including its terminator. unpack reads that layout back and checks the declared
 * length and the terminator. load instead reads the integers and then a fixed 128-byte string with
 * endian handling disabled and no length prefix, so it expects a different layout from the one
 * pack produces.
 */
namespace PkgCS
{
  public class ClientGenerateData : tsf4g_csharp_interface
    {
		/// <summary>
		/// Current layout version, substituted for a cutVer of 0 or for any cutVer above it.
		/// </summary>
		public static readonly uint CURRVERSION = 	1; 
		/// <summary>
		/// Oldest supported version; a clamped cutVer below it is rejected with
		/// TDR_ERR_HAVE_INVALID_VERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 	1; 

        public uint dwScore;
        public uint dwGameNum;
        /// <summary>
        /// Holds the string bytes and its zero terminator. unpack limits incoming lengths to this
        /// array's actual size.
        /// </summary>
        public byte[] szInitProbability;

        public ClientGenerateData()
        {
            // 128 bytes is the capacity that pack's length check and load's fixed read size both
            // use.
            szInitProbability = new byte[128];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Returns TDR_ERR_WRONG_PARAM for a null or empty array, or for a size larger than the
            // array.
            if (null == buffer || buffer.GetLength(0) == 0|| size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            
            // Only a successful pack updates buffer and usedSize.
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
            
            // Version clamp. For example, 0 or 9 becomes 1 while both constants are 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
               cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_INVALID_VERSION;
            }	
            

                    iRet = destBuf.writeUInt32( this.dwScore);
					if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						 return iRet;
					}

                    iRet = destBuf.writeUInt32( this.dwGameNum);
					if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						 return iRet;
					}

                    // Records where the 4-byte length will go, then reserves that space so the
                    // string can be written first and its size patched in afterwards.
                    int iCountInfoPos1 = destBuf.getUsedSize(); 
                    iRet = destBuf.reserve(4);
					if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					// iBeginPos1 marks where the string starts, so the length can be measured once
					// the terminator has been written.
					int iBeginPos1 = destBuf.getUsedSize();
					int iInByte1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szInitProbability);
					// A string of 128 or more bytes leaves no room for the terminator and is
					// rejected. For example, 127 characters plus the terminator is exactly 128 and
					// is accepted.
					if (iInByte1 >= 128)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DATA_LEN_TOO_LONG;
					}

 					// Writes only the bytes before the terminator. The explicit zero byte that
 					// follows keeps the packed form terminated, independent of what writeCString
 					// emits.
 					iRet = destBuf.writeCString(szInitProbability, (int) iInByte1);
					if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						 return iRet;
					}
                    iRet = destBuf.writeUInt8((byte)0);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR !=iRet)
					{
						return iRet;
					}


					// The stored length covers the string plus its terminator. For example, "abc"
					// gives 3 + 1 = 4, which is then written into the reserved slot at
					// iCountInfoPos1.
					int iCountInfoLen1 = destBuf.getUsedSize()- iBeginPos1;
 				 	iRet = destBuf.writeUInt32((uint)iCountInfoLen1, iCountInfoPos1);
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
			// usedSize is set whether or not unpack succeeded.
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
            
			iRet = srcBuf.readUInt32(ref this.dwScore);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref this.dwGameNum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
 			
          
            uint iCountInfoLen1 =0;
  			// Reads the 4-byte length prefix that pack back-filled.
  			iRet = srcBuf.readUInt32(ref iCountInfoLen1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
  				return iRet;
			}
  				// The declared length must fit within the bytes still unread; otherwise this fails
  				// with TDR_ERR_NO_ENOUGH_SPACE.
  				if (iCountInfoLen1 > srcBuf.getLeftSize())
				{
  					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_SPACE;
 				}
                
 			// The declared length must also fit in szInitProbability. Here the limit is the
 			// array's real length, whereas pack uses the literal 128.
 			if(iCountInfoLen1 > szInitProbability.GetLength(0))
				{
  					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DATA_LEN_TOO_LONG;
 				}

 			// A length of 0 is refused, because even an empty string carries its terminator. It
 			// also prevents the index iCountInfoLen1-1 below from wrapping around.
 			if(1 > iCountInfoLen1)
				{
  					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_STRING_LEN;
 				}

                iRet = srcBuf.readCString(ref this.szInitProbability,(int)iCountInfoLen1);
 				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
 					 return iRet;
 				}
 				// The last declared byte must be zero; otherwise the result is
 				// TDR_ERR_STR_NOT_ENDWITH_ZERO.
 				if(0 != szInitProbability[iCountInfoLen1-1])
				{
 					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_ENDWITH_ZERO;
 				}
  				// This rejects embedded zeros: the string must end exactly at the declared length.
  				// For example, a length of 4 with bytes "ab\0\0" gives cstrlen 2, plus 1 is 3,
  				// which is not 4, so it fails.
  				int  iStrLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szInitProbability)+1;
 				if(iCountInfoLen1 != iStrLen1)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_NOT_ENDWITH_ZERO;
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
			// Endian handling is disabled before reading, just as in the other types' load
			// methods.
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
            
			iRet = srcBuf.readUInt32(ref this.dwScore);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref this.dwGameNum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			
 			// load uses no length prefix: it always reads the full 128-byte field, and it does
 			// none of unpack's terminator checks.
 			int iCountInfoLen1 = 0 ;
			iCountInfoLen1 = 128;
 
 			
 			iRet = srcBuf.readCString(ref this.szInitProbability,(int)iCountInfoLen1);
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
			// The text is returned even if one of the print calls failed.
			buffer = visualBuf.getVisualBuf();
            
			return iRet;
		}

  
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
 			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", this.dwScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGameNum]", "{0:d}", this.dwGameNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The string is printed through printString rather than printVariable, under the label
			// [szInitProbability].
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szInitProbability]",this.szInitProbability);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			return iRet;
		}

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
			// Checks only the array length and size before calling the overload below.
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
            // Unconditionally returns TDR_ERR_NO_EXIST_HOSTVERINFO, so sizeInfo is never set.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_EXIST_HOSTVERINFO;
        }
  
    }
}
