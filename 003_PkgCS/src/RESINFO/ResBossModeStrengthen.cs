/*
 * Carries a cycle ID and a signed battle increment, and converts them between objects and the TDR
 * binary and text forms. Byte-array overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the stream overloads. Those normalize cutVer, then move dwCycleID as
 * an unsigned 32-bit value followed by iBattleAbtInc as a signed one, 8 bytes per row. load
 * repeats unpack after calling disableEndian on the read buffer. The error codes follow the same
 * scheme as ResBossModeGlobalConfig.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResBossModeStrengthen : tsf4g_csharp_interface
    {
        /// <summary>
        /// With both at 1, every cutVer normalizes to 1, so the version check below never rejects a
        /// call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public uint dwCycleID;
        public int iBattleAbtInc;
        
        public ResBossModeStrengthen()
        {
            
        }
        
        /// <summary>
        /// A no-op that returns success; the fields are not reset.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		// A null or empty array, or a size beyond the array's length, returns
    		// TDR_ERR_INDEX_OUT_OF_BOUND.
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    		{
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
    		}

    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);        
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
    		// The output parameters change only on success, e.g. usedSize becomes 8 after both
    		// writes; on failure they are left as passed in.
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
    		
    		// A cutVer of 0 stands for the current version and larger values are clamped, e.g. 2
    		// becomes 1.
    		if ((cutVer == 0) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    			
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH_FAILURE;
            }
            
            iRet = destBuf.writeUInt32(this.dwCycleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Uses the signed writer, matched by readInt32 in unpack and load; both sides must use
            // the same calls in the same order for rows to decode.
            iRet = destBuf.writeInt32(this.iBattleAbtInc);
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
    		   
    		// Filled in whatever unpack returned, so it reflects the bytes taken before any
    		// failure.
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
            
            // Reads overwrite the fields in place; if the second read fails, dwCycleID already
            // holds the new value.
            iRet = srcBuf.readUInt32(ref this.dwCycleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBattleAbtInc);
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
            // Happens before the version check, so it is applied to srcBuf even when load returns
            // an error.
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
            
            iRet = srcBuf.readUInt32(ref this.dwCycleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBattleAbtInc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
    		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    		
    		// Assigned regardless of the result, so a failed visualize can still yield partial
    		// text.
    		buffer = destBuf.getVisualBuf();
    		
    		return ret;
        }
        
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCycleID]",
                     "{0:d}", dwCycleID);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            // {0:d} prints iBattleAbtInc in decimal, with a minus sign when negative, e.g. -5.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleAbtInc]",
                     "{0:d}", iBattleAbtInc);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            return iRet;
        }
    	
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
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
            // Always returns TDR_ERR_UNKOWN_ERROR without setting sizeInfo; the byte-array
            // overload passes this on after its length checks.
            return TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
        }
    	
    }
}
