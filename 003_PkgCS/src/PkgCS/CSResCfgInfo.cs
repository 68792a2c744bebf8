/*
 * Serializes a record of six fields between objects and byte buffers in three forms. pack and
 * unpack use a length-prefixed wire form for the two text fields. load reads a fixed-width form
 * with byte-order conversion turned off. visualize renders every field as labelled text. Each
 * byte[] overload checks the caller's buffer, wraps it in a Tdr buffer and delegates to the
 * matching overload, which walks the fields in the same fixed order and returns the first
 * non-success error. The arrays allocated in the constructor set the capacities that every path
 * checks against or reads into.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   	public class CSResCfgInfo : tsf4g_csharp_interface
  {
    /// <summary>
    /// Both versions are 1, so after cutVer is normalised it can only be 1 in pack, unpack and
    /// load.
    /// </summary>
    public readonly static uint BASEVERSION = (uint)(1);
    public readonly static uint CURRVERSION = (uint)(1);

	    public sbyte chPFType;
	    /// <summary>
	    /// NUL-terminated text in a 16-byte field, so at most 15 characters before the terminator.
	    /// </summary>
	    public byte[] szClientVer;
	    public UInt16 wCfgVersion;
	    /// <summary>
	    /// NUL-terminated text in a 100-byte field, so at most 99 characters.
	    /// </summary>
	    public byte[] szURL;
	    public sbyte chUnCompress;
	    /// <summary>
	    /// Exactly 32 signed bytes, copied as raw values with no length prefix or terminator.
	    /// </summary>
	    public sbyte[] szResMD5;

	    public CSResCfgInfo()
               {
               		// These sizes must match the limits in pack (16, 100), the fixed widths in
               		// load and the 32-step loops, because those paths index into these arrays
               		// directly.
               		szClientVer=new  byte[16];
               		szURL=new  byte[100];
               		szResMD5=new  sbyte[32];
               }

	/// <summary>
	/// Fields are left as they are; this only reports success.
	/// </summary>
	public TdrError.ErrorType construct()
		{
               		TdrError.ErrorType  ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
		}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize , uint cutVer )
	{
         		// A size smaller than the array is allowed, so only the first size bytes are used;
         		// a null or empty array, or a size past the end, is rejected before anything is
         		// written.
         		if (( buffer == null )|| ( buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
         		{
             			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
         		}
         		else
         		{
             			TdrWriteBuf refBuf=new TdrWriteBuf( ref buffer, size );
             			TdrError.ErrorType ret = pack( ref refBuf , cutVer );
               
            			 // buffer and usedSize are only updated on success, so after a failure
            			 // usedSize keeps the caller's earlier value.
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
                    	// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION; for
                    	// example, 0 or 5 both become 1.
                    	if (( 0 == cutVer ) || ( CURRVERSION < cutVer ))
                    	{
                        	   cutVer = CURRVERSION;
                    	}
                    	if ( BASEVERSION > cutVer )
                    	{
                        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                    	}

                    	//pack int8 chPFType
                iRet = destBuf.writeInt8( chPFType);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                    	//pack varchar szClientVer
                int clientVerSizePos = destBuf.getUsedSize();
            	// Four bytes are held back here for the length prefix, because the string's
            	// encoded size is only known after it is written; clientVerSizePos records where
            	// to back-fill it.
            	iRet = destBuf.reserve(sizeof(UInt32));
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                int clientVerBeginPos = destBuf.getUsedSize();

                // Only the bytes before the first NUL count, so anything stored after it in the
                // array is not sent.
                int clientVerLen = TdrTypeUtil.cstrlen(szClientVer); 
                // The check is >= rather than > because the terminator written below needs one
                // more byte inside the 16-byte field on the receiving side.
                if ( clientVerLen >= 16 )
                {
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString( szClientVer, clientVerLen);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

               	// The terminator is part of the encoded size, so "1.2.3" yields a prefix of 6 and
               	// takes 10 bytes on the wire in total.
               	iRet = destBuf.writeUInt8( (Byte)0 );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

                int clientVerSize = destBuf.getUsedSize() - clientVerBeginPos; 
                // Back-fills the reserved slot at its saved position without moving the write
                // position, so wCfgVersion follows directly after the string bytes.
                iRet = destBuf.writeUInt32( (uint)clientVerSize, clientVerSizePos);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }


                    	//pack u16 wCfgVersion
                iRet = destBuf.writeUInt16(wCfgVersion);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                    	//pack varchar szURL
                int urlSizePos = destBuf.getUsedSize();
            	// The same reserve, write and back-fill layout as szClientVer, with a 100-byte
            	// limit.
            	iRet = destBuf.reserve(sizeof(UInt32));
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                int urlBeginPos = destBuf.getUsedSize();

                int urlLen = TdrTypeUtil.cstrlen(szURL); 
                if ( urlLen >= 100 )
                {
            		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString( szURL, urlLen);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

               	iRet = destBuf.writeUInt8( (Byte)0 );
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}

                int urlSize = destBuf.getUsedSize() - urlBeginPos; 
                iRet = destBuf.writeUInt32( (uint)urlSize, urlSizePos);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }


                    	//pack int8 chUnCompress
                iRet = destBuf.writeInt8( chUnCompress);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }

                    	//pack array szResMD5
                for (int i=0; i <(int)( 32 ); ++i)
                {
                    iRet = destBuf.writeInt8( szResMD5[i]);
                	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }



                    	return iRet;
     		}

              public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
              {
                       // Applies the same buffer checks as the packing wrapper.
                       if (( buffer == null )|| ( buffer.GetLength(0) == 0)||size > buffer.GetLength(0))
                       {
                            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;     
                       }
                       else
                       {
                            TdrReadBuf inBuf=new TdrReadBuf( ref buffer, size );
                            TdrError.ErrorType iRet = unpack( ref inBuf , cutVer );
                            // Unlike pack, usedSize is set even when unpacking fails, and then
                            // shows how far reading got before the error.
                            usedSize = inBuf.getUsedSize();
                            
                            return iRet;
                       }
              }

	/// <summary>
	/// Reads fields in the exact order pack writes them, filling this object's fields in place, so
	/// a failure part-way leaves earlier fields overwritten and later ones unchanged.
	/// </summary>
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

        //unpack  chPFType
        {	
            iRet = srcBuf.readInt8(ref chPFType );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        //unpack  szClientVer
        {	

            UInt32 stStrLen1 = 0;

            iRet = srcBuf.readUInt32( ref stStrLen1 );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            // The prefix comes from the input, so it is checked against the unread bytes and
            // against the 16-byte array before any string bytes are copied.
            if ( stStrLen1 > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ ;
            }
            if ( stStrLen1 > szClientVer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG ;
            }

            // A zero prefix is refused because a valid encoding always contains at least the
            // terminator.
            if( stStrLen1 < 1 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL ;
            }

            iRet = srcBuf.readCString(ref szClientVer, (int) stStrLen1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // The last byte counted by the prefix must be the terminator that pack writes.
            if( 0 != szClientVer[stStrLen1-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects NULs embedded before the end; for example, prefix 6 with bytes "1.2\0.3\0"
            // gives cstrlen 3, and 3+1 is not 6.
            if ( (UInt32)(TdrTypeUtil.cstrlen(szClientVer)+1) != stStrLen1 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }



        //unpack  wCfgVersion
        {	
            iRet = srcBuf.readUInt16(ref wCfgVersion );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        //unpack  szURL
        {	

            UInt32 stStrLen2 = 0;

            // The same five checks as szClientVer, here against the 100-byte szURL array.
            iRet = srcBuf.readUInt32( ref stStrLen2 );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            if ( stStrLen2 > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ ;
            }
            if ( stStrLen2 > szURL.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG ;
            }

            if( stStrLen2 < 1 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL ;
            }

            iRet = srcBuf.readCString(ref szURL, (int) stStrLen2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            if( 0 != szURL[stStrLen2-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if ( (UInt32)(TdrTypeUtil.cstrlen(szURL)+1) != stStrLen2 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }



        //unpack  chUnCompress
        {	
            iRet = srcBuf.readInt8(ref chUnCompress );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        //unpack  szResMD5
        {	

                // Reads the 32 raw bytes back in order, with no length prefix to check.
                for (int i=0; i <(int)( 32 ); ++i)
                {
                    iRet = srcBuf.readInt8(ref
                    szResMD5[i]);
                    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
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
			// usedSize is set whatever the result, as in the unpack wrapper.
			TdrError.ErrorType ret = load( ref refBuf , cutVer );
			usedSize = refBuf.getUsedSize();
                      
			return ret;
                    }
        	}

	/// <summary>
	/// Reads a fixed-width layout with no length prefixes: 1 + 16 + 2 + 100 + 1 + 32 = 152 bytes in
	/// total. A wire-form buffer from pack will therefore not line up here.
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



                    	//unload int chPFType
            		iRet = srcBuf.readInt8(ref chPFType );
                	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                    	//unpack still attri szClientVer
	                	int clientVerMaxLen = 16; 

       	            	// Unlike unpack, there are no checks for a prefix, a terminator or
       	            	// embedded NULs here.
       	            	iRet = srcBuf.readCString( ref szClientVer, (int)clientVerMaxLen );
                  	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}


                    	//unload int wCfgVersion
            		iRet = srcBuf.readUInt16(ref wCfgVersion );
                	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                    	//unpack still attri szURL
	                	int urlMaxLen = 100; 

       	            	// Again the full field width is read, 100 bytes for szURL.
       	            	iRet = srcBuf.readCString( ref szURL, (int)urlMaxLen );
                  	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               	{
               		return iRet;
               	}


                    	//unload int chUnCompress
            		iRet = srcBuf.readInt8(ref chUnCompress );
                	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                    	//unpack still attri szResMD5
	                for (int i=0; i <( 32); ++i)
                    	{
                        	iRet = srcBuf.readInt8(ref
                        	szResMD5[i]);
                        	if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        	{
                            		return iRet;
                        	}
                    	}


                    	return iRet;
     		}

	/// <summary>
	/// A new visual buffer is created on each call, and its text is returned even when a field
	/// fails part-way.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
          {
                   	TdrVisualBuf refBuf=new TdrVisualBuf();
                       TdrError.ErrorType iRet = visualize( ref refBuf, indent, separator );
                      
                    	buffer = refBuf.getVisualBuf();    
		return iRet;
          }

	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
          		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                   
                    	// visualize int chPFType
                    	iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chPFType]", "0x{0:x2}", chPFType );
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                  

                    	// visualize still string attri szClientVer
                    	iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szClientVer]", szClientVer);
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}
                  

                    	// visualize int wCfgVersion
                    	iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wCfgVersion]", "{0:d}", wCfgVersion );
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                  

                    	// visualize still string attri szURL
                    	iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szURL]", szURL);
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}
                  

                    	// visualize int chUnCompress
                    	iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chUnCompress]", "0x{0:x2}", chUnCompress );
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}

                  

                    	// visualize  array attri szResMD5
                    	iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[szResMD5]",32 );
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		{
               			return iRet;
               		}
                  for (int i = 0; i < 32; ++i)
                    {
                    	// Each element is written as two hex digits in one run, and the separator
                    	// comes only once, after the 32nd element.
                    	iRet = destBuf.sprintf("0x{0:x2}", szResMD5[i]);
                    	if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
               		   {
               			   return iRet;
               		   }
                    }
                    iRet = destBuf.sprintf("{0}", separator );
                    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                    {
                    	   return iRet;
                    }
                    

          		return iRet;	
      		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
          	 {
       		         // Uses the same buffer checks as the other wrappers before delegating.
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
      		
      		 public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      		{
      			// Always returns this error, and sizeInfo is never written, so callers cannot
      			// learn the record size from a buffer.
      			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      		}

	};
}
