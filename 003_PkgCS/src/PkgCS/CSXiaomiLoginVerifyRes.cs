/*
 * Moves a login-verify response holding a single unsigned 16-bit result code between its public
 * field and TDR buffers. pack writes wResult, and unpack and load read it back into the same
 * field. load additionally turns off the read buffer's endian handling first. The byte-array
 * overloads validate the array and size, wrap it in a read or write buffer, and forward to the
 * buffer overloads, which share one cut-version clamp. visualize prints the code in decimal, and
 * getSizeInfo always refuses.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSXiaomiLoginVerifyRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        /// <summary>
        /// Occupies 2 bytes on the wire and is the message's only content, so a successful pack
        /// adds 2 bytes.
        /// </summary>
        public ushort wResult;
    
        public CSXiaomiLoginVerifyRes()
        {
        }
    
        /// <summary>
        /// Returns success without resetting wResult, so a reused instance keeps its last code
        /// until it is read again.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                // A null, empty or undersized array gives TDR_ERR_INVALID_PARAMETER. For example,
                // size 4 on a 2-byte array is refused.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer );
            // The caller's buffer and usedSize change only when wResult was written successfully.
            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {	
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A request for version 0 or above CURRVERSION becomes CURRVERSION, so cutVer 3 is
            // packed as version 1. The base check then passes, since both bounds are 1.
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            // If the buffer has less than 2 bytes of room, this write's error is returned
            // unchanged.
            iRet = destBuf.writeUInt16( wResult );			
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    	
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            // usedSize is set whether or not the read succeeded.
            usedSize = srcBuf.getUsedSize();    
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    	
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
                 
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            // The code is read straight into wResult. A failed read returns the buffer's error
            // without any further step.
            iRet = srcBuf.readUInt16( ref wResult);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            return iRet;
        }
    
        public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();    
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // Endian handling on the read buffer is turned off before the version checks. The
            // field read itself is identical to unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    	
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
                 
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            iRet = srcBuf.readUInt16( ref wResult);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            return iRet;
        }
    
        public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
             
            // The label is the field name in brackets, and "{0:d}" prints the code as a decimal
            // integer.
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[wResult]","{0:d}",wResult);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
        {
                // An empty array or a size above its length is caught here with
                // TDR_ERR_INVALID_PARAMETER.
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // The call is always refused with the dynamic-class error, and sizeInfo is left as the
            // caller passed it.
            return TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_CALL_FOR_DYNAMIC_CLASS_BUF;			
        }
    }
    
}
