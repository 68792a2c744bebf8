/*
 * Moves a login-verify request of two unsigned 64-bit values, a user id and a session, between its
 * public fields and TDR buffers. pack writes ullUid then ullSession. unpack and load read them
 * back in that same order directly into the fields, so the field order is the wire layout and both
 * sides must agree on it. Each byte-array overload checks the array, wraps it in a read or write
 * buffer, and forwards to the buffer overload. visualize prints both fields as decimal text, and
 * getSizeInfo always refuses.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSXiaomiLoginVerifyReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        /// <summary>
        /// Each field takes 8 bytes on the wire, uid first and session second, so a successful pack
        /// adds 16 bytes.
        /// </summary>
        public ulong ullUid;
        public ulong ullSession;
    
        public CSXiaomiLoginVerifyReq()
        {
        }
    
        /// <summary>
        /// Returns success and leaves ullUid and ullSession untouched. A reused instance keeps its
        /// previous values until unpack or load overwrites them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
                // Unlike the fieldless messages, a null, empty or undersized array is reported
                // here as TDR_ERR_INVALID_PARAMETER. For example, size 20 on a 16-byte array is
                // refused.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer );
            // buffer and usedSize are updated only when both fields were written.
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
    
            // cutVer 0 or anything above 1 becomes 1, so every request passes the base check. That
            // check reports TDR_ERR_SET_VERSION_DISALLOW_MEMBER rather than a cut-version error.
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_DISALLOW_MEMBER;
            }
    	
            // Each write returns on failure. With room for only 10 bytes, the uid write is
            // attempted first and the error from the session write is what gets returned.
            iRet = destBuf.writeUInt64( ullUid );			
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    	
            iRet = destBuf.writeUInt64( ullSession );			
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
            // usedSize is reported even on failure, showing how far reading got.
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
    	
            // Values land in the fields as they are read. If the session read fails, ullUid
            // already holds its new value when the error is returned.
            iRet = srcBuf.readUInt64( ref ullUid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            iRet = srcBuf.readUInt64( ref ullSession);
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
            // Endian handling on the read buffer is switched off first. After that, the checks and
            // field order match unpack exactly.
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
    	
            iRet = srcBuf.readUInt64( ref ullUid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            iRet = srcBuf.readUInt64( ref ullSession);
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
             
            // Each label is the field name in brackets, and "{0:d}" prints the value in decimal.
            // Fields are printed in wire order.
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[ullUid]","{0:d}",ullUid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[ullSession]","{0:d}",ullSession);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;			
            }
    		
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
        {
                // An empty array, or a size above its length, yields TDR_ERR_INVALID_PARAMETER
                // before the fixed refusal below is reached.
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
            // Always refuses with TDR_ERR_NOT_ALLOWED_CALL_FOR_DYNAMIC_CLASS_BUF and never assigns
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_CALL_FOR_DYNAMIC_CLASS_BUF;			
        }
    }
}
