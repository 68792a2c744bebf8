/*
 * Serializes a record whose only field is a NUL-terminated 256-byte array. pack writes a four-byte
 * length prefix, then the text and its terminator, and unpack checks that prefix against the
 * buffer and the array before reading. load reads the full 256-byte width with no prefix and with
 * byte-order conversion turned off. visualize prints the field as labelled text. Each byte[]
 * wrapper checks the buffer and then delegates to its Tdr-buffer overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   	public class SignatureData : tsf4g_csharp_interface
  {
    public readonly static uint BASEVERSION = (uint)(1);
    public readonly static uint CURRVERSION = (uint)(1);

	    /// <summary>
	    /// At most 255 characters plus the terminator; the 256 here is the limit that pack and load
	    /// use.
	    /// </summary>
	    public byte[] szSignature;

	    public SignatureData()
               {
                       szSignature=new  byte[256];
               }

	/// <summary>
	/// Returns success and leaves szSignature unchanged.
	/// </summary>
	public TdrError.ErrorType construct()
		{
               		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
		}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize , uint cutVer )
	{
         		if (( buffer == null )|| ( buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
         		{
             			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
         		}
         		else
         		{
             			TdrWriteBuf refBuf=new TdrWriteBuf( ref buffer, size );
             			TdrError.ErrorType ret = pack( ref refBuf , cutVer );
               
            			 // On failure, buffer and usedSize keep the caller's values.
            			 if( ret ==  TdrError.ErrorType.TDR_NO_ERROR )
             			{
                 			buffer = refBuf.getBeginPtr();
                 			usedSize = refBuf.getUsedSize();
             			}
             			return ret;
         		}
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf , uint cutVer )
		{
	        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                    	// A cutVer of 0, or one above 1, is treated as 1.
                    	if (( 0 == cutVer ) || ( CURRVERSION < cutVer ))
                    	{
                        	   cutVer = CURRVERSION;
                    	}
                    	if ( BASEVERSION > cutVer )
                    	{
                        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                    	}

                    	//pack varchar szSignature
                int sizePos = destBuf.getUsedSize();
            	// Reserves the length slot first and back-fills it at sizePos once the text and
            	// terminator have been written.
            	iRet = destBuf.reserve(sizeof(UInt32));
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                int beginPos = destBuf.getUsedSize();

                int strLen = TdrTypeUtil.cstrlen(szSignature); 
                // 256 characters would leave no room for the terminator, so the longest accepted
                // text is 255 characters.
                if ( strLen >= 256 )
                {
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString( szSignature, strLen);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

               	iRet = destBuf.writeUInt8( (Byte)0 );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

                // Counts the text plus its terminator; for example, 10 characters give a prefix of
                // 11 and 15 bytes in total.
                int realSize = destBuf.getUsedSize() - beginPos; 
                iRet = destBuf.writeUInt32( (uint)realSize, sizePos);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }



                    	return iRet;
     		}

              public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
              {
                       if (( buffer == null )|| ( buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
                       {
                            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;     
                       }
                       else
                       {
                            TdrReadBuf inBuf=new TdrReadBuf( ref buffer, size );
                            TdrError.ErrorType iRet = unpack( ref inBuf , cutVer );
                            // usedSize is set whether or not unpacking succeeds.
                            usedSize = inBuf.getUsedSize();
                            
                            return iRet;
                       }
              }

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf , uint cutVer )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (( 0 == cutVer ) || ( CURRVERSION < cutVer ))
        {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
        }

        //unpack  szSignature
        {	

            UInt32 stStrLen0 = 0;

            iRet = srcBuf.readUInt32( ref stStrLen0 );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            // The untrusted prefix must fit in both the unread input and the 256-byte array before
            // any bytes are copied.
            if ( stStrLen0 > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ ;
            }
            if ( stStrLen0 > szSignature.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG ;
            }

            // The prefix must be at least 1, because even an empty text is sent with its
            // terminator.
            if( stStrLen0 < 1 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL ;
            }

            iRet = srcBuf.readCString(ref szSignature, (int) stStrLen0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // The prefix must end on the terminator that pack writes.
            if( 0 != szSignature[stStrLen0-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The prefix must equal the text length plus one, which rejects an earlier embedded
            // NUL; for example, prefix 11 with a NUL at index 4 gives 4+1, not 11.
            if ( (UInt32)(TdrTypeUtil.cstrlen(szSignature)+1) != stStrLen0 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }



        return iRet;	
      	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
		 if (( buffer == null )|| ( buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
		 {
		     return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;	
        		}
                   else
                    {
			TdrReadBuf refBuf=new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = load( ref refBuf , cutVer );
			usedSize = refBuf.getUsedSize();
                      
			return ret;
                    }
        	}

	/// <summary>
	/// Reads exactly the 256-byte field width with no length prefix, so load and unpack cannot read
	/// each other's buffers.
	/// </summary>
	public TdrError.ErrorType  load( ref TdrReadBuf srcBuf , uint cutVer )
		{
			srcBuf.disableEndian();//加载时关闭网络字节序转换

                    	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                    	if (( 0 == cutVer ) || ( CURRVERSION < cutVer ))
                    	{
                		cutVer = CURRVERSION;
                    	}
                    	if ( BASEVERSION > cutVer )
                    	{
                        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                    	}



                    	//unload still string attri szSignature                    	
	                	int maxLen = 256; 

       	            	// This path has no terminator or length checks of the kind unpack makes.
       	            	iRet = srcBuf.readCString( ref szSignature, (int)maxLen );
                  	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}


                    	return iRet;
     		}

	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
          {
                   	TdrVisualBuf refBuf=new TdrVisualBuf();
                       // The text built so far is returned through buffer even if printing fails.
                       TdrError.ErrorType iRet = visualize( ref refBuf, indent, separator );
                      
                    	buffer = refBuf.getVisualBuf();    
		return iRet;
          }

	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
          		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                   
                    	// visualize still string attri szSignature
                    	iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szSignature]", szSignature);
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}
                  

          		return iRet;	
      		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
          	 {
       		         if (( buffer == null )||(buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
       		         {
                        		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
       		         }
       		         else
       		         {
               		         TdrReadBuf inBuf=new TdrReadBuf( ref buffer, size );
               		         TdrError.ErrorType ret = getSizeInfo(inBuf, ref sizeInfo);
                        		return ret;
       		         }
      		 }
      		
      		 /// <summary>
      		 /// Always reports that no size info is set, and leaves sizeInfo untouched.
      		 /// </summary>
      		 public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      		{
      			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      		}

	};
}
