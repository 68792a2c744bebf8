/*
 * Packs, unpacks, loads and prints a notification that carries a single reserved byte, using the
 * TDR buffer types. Each byte-array entry point checks its arguments, wraps the array in a read or
 * write buffer and passes it to the overload of the same name. That overload clamps the requested
 * version and then moves the one field. pack, unpack and load share the same version rule, and
 * load differs from unpack only by switching off the buffer's endian handling first. Reading
 * overwrites bReserve, so an instance holds whatever was last unpacked or loaded.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSCreateRoleNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest schema versions: a caller's cutVer is clamped to CURRVERSION and
        /// rejected if it falls below BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        /// <summary>
        ///  保留，没有用 
        /// </summary>
        public byte bReserve;
    
        public CSCreateRoleNtf()
        {
        }
    
        /// <summary>
        /// Sets nothing: it leaves bReserve as it is and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                // Rejects a null or empty array, or a size larger than the array, before any
                // buffer is built.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer );
            // buffer and usedSize are written back only on success, so a failed pack leaves the
            // caller's usedSize unchanged.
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
    
            // A cutVer of 0 or above CURRVERSION means the newest version; e.g. 0 or 7 becomes 1,
            // which equals BASEVERSION, so the check below passes.
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            // The encoded message is only this one unsigned byte.
            iRet = destBuf.writeUInt8( bReserve );			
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
            // usedSize is set whether or not unpack succeeded, unlike pack.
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
    	
            iRet = srcBuf.readUInt8( ref bReserve);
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
            // Turning endian handling off is the only difference from unpack; for this single byte
            // the result is the same either way.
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
    	
            iRet = srcBuf.readUInt8( ref bReserve);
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
             
            // Prints the byte as two-digit lowercase hex, e.g. 10 gives 0x0a.
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bReserve]","0x{0:x2}",bReserve);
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
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // Always fails with this code, so neither getSizeInfo overload ever writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_CALL_FOR_DYNAMIC_CLASS_BUF;			
        }
    }
    
}
