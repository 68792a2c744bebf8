/*
 * Encodes and decodes an error notification holding one signed 32-bit error code with the TDR
 * buffer classes, and renders it as text. The byte-array overloads validate their arguments and
 * wrap the array in a TdrReadBuf or TdrWriteBuf before calling the buffer overloads. Those
 * overloads normalise cutVer and then read or write iErrCode. unpack and load fill iErrCode on the
 * instance itself, and load turns off the read buffer's endian handling before reading. visualize
 * prints the code in decimal, and size lookup is refused.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSErrNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so version 1 is the only one that pack, unpack and load can end up
        /// using.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        /// <summary>
        /// Error code carried as a signed 32-bit integer by pack, unpack and load.
        /// </summary>
        public int iErrCode;
    
        public CSErrNtf()
        {
        }
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                // Returns TDR_ERR_INVALID_PARAMETER before touching usedSize when the array is
                // null or empty, or shorter than size; e.g. size 8 with a 4-byte array fails.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer );
            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
                // The caller's buffer reference is replaced by the write buffer's begin pointer,
                // and usedSize is set, only after a successful write.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {	
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Normalises the requested version: a cutVer of 0 or 2 becomes 1, and 1 stays 1.
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            // The payload is just iErrCode as a 32-bit integer.
            iRet = destBuf.writeInt32( iErrCode );			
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
            // usedSize is reported even on failure, so callers must check the returned error
            // before using iErrCode.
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
    	
            // On success this overwrites the instance's previous iErrCode.
            iRet = srcBuf.readInt32( ref iErrCode);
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
            // With endian handling disabled, load and unpack can give different values for the
            // same four bytes; this is the only step in which the two methods differ.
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
    	
            iRet = srcBuf.readInt32( ref iErrCode);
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
             
            // Prints the code as a plain decimal integer, e.g. -3 appears as -3, unlike the hex
            // form used for byte fields.
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iErrCode]","{0:d}",iErrCode);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
        {
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The result is always the refusal from the overload below, which leaves sizeInfo
            // untouched.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_CALL_FOR_DYNAMIC_CLASS_BUF;			
        }
    }
    
}
