/*
 * Serializes a two-field record, a type byte followed by the uint dwCount, through the TDR buffer
 * classes. The byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf and call the buffer overloads. Those clamp cutVer, then write or read bType before
 * dwCount. load differs from unpack only in calling disableEndian first. Its error codes differ
 * from the other records here: bad buffer arguments give TDR_ERR_INDEX_OUT_OF_BOUND and a
 * too-small version gives TDR_ERR_VERSION_MISMATCH_FAILURE, so callers that match on codes must
 * handle these.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class BossAwardItemInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// This is the version window for cutVer; both values are 1, so every accepted request is
        /// handled as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public byte bType;
        public uint dwCount;
        
        public BossAwardItemInfo()
        {
            
        }
        
        /// <summary>
        /// No fields need setup, so this always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		// A null or empty array, or a size beyond the array length, is rejected with
    		// TDR_ERR_INDEX_OUT_OF_BOUND rather than the invalid-parameter code used by the other
    		// records.
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    		{
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
    		}

    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);        
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
    		// buffer and usedSize are updated only when packing succeeded; after a failure the
    		// caller's values stay as passed.
    		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    		{    
    			buffer = destBuf.getBeginPtr();
    			usedSize = destBuf.getUsedSize();
    		}
    		return iRet;
    	}
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION; for example, a
    		// cutVer of 3 is packed as version 1.
    		if ((cutVer == 0) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    			
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH_FAILURE;
            }
            
            // bType must go first and dwCount second, because unpack and load read them in exactly
            // this order.
            iRet = destBuf.writeUInt8(this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    		{
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
    		}
    		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    		
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    		   
    		// usedSize is taken from the read buffer even when unpack returned an error.
    		usedSize = srcBuf.getUsedSize();    
    		
    		return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		if ((cutVer == 0) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    			
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH_FAILURE;
            }
            
            // A failed read of bType returns at once, leaving dwCount with whatever value it held
            // before.
            iRet = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    		{
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
    		}
    		
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    		
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    		   
    		usedSize = srcBuf.getUsedSize();    
    		
    		return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This runs before the version check, so it takes effect on srcBuf even if load then
            // fails on the version.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		if ((cutVer == 0) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    			
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH_FAILURE;
            }
            
            iRet = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        /// <summary>
        /// The string is taken from the visual buffer whether or not every field printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
    		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    		
    		buffer = destBuf.getVisualBuf();
    		
    		return ret;
        }
        
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
            // bType is shown as 0x plus two hex digits, so 10 appears as 0x0a, and dwCount prints
            // in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]",
                     "0x{0:x2}", bType);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]",
                     "{0:d}", dwCount);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            return iRet;
        }
    	
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array form checks only length and size before wrapping the array for the
            // TdrReadBuf form.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This returns TDR_ERR_UNKOWN_ERROR without touching srcBuf, so sizeInfo is never
            // filled.
            return TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
        }
    	
    }

}
