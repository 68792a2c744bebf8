/*
 * Carries four unsigned 32-bit values and converts them between objects and the TDR binary and
 * text forms. Byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the stream overloads. Those normalize cutVer, then move dwLimitEnterCount,
 * dwCycleStrengthenDeltaDamage, dwHpBarDeltaDamage and dwCycleTipDeltaDamage in that order, 16
 * bytes per row. load differs from unpack only by calling disableEndian on the read buffer first.
 * Bad buffers return TDR_ERR_INDEX_OUT_OF_BOUND and a too-low version returns
 * TDR_ERR_VERSION_MISMATCH_FAILURE, codes that differ from QQVipCalcAddition's.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResBossModeGlobalConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so after normalization every cutVer is 1 and the version-mismatch branch
        /// cannot be reached until BASEVERSION changes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The binary layout comes from the order of the read and write calls, not from this
        /// declaration order, so any reordering must change pack, unpack and load together.
        /// </summary>
        public uint dwLimitEnterCount;
        public uint dwCycleStrengthenDeltaDamage;
        public uint dwHpBarDeltaDamage;
        public uint dwCycleTipDeltaDamage;
        
        public ResBossModeGlobalConfig()
        {
            
        }
        
        /// <summary>
        /// Reports success without clearing or defaulting any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
    		// A null array, an empty array, or a size longer than the array all return
    		// TDR_ERR_INDEX_OUT_OF_BOUND before any buffer object is made.
    		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
    		{
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND;
    		}

    		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);        
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
    		// buffer and usedSize change only when all four writes succeed; after a good pack,
    		// usedSize is 16.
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
    		
    		// A cutVer of 0 selects the current version and anything above it is clamped, e.g.
    		// cutVer 3 becomes 1.
    		if ((cutVer == 0) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    			
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH_FAILURE;
            }
            
            // Each write ends the method at the first failure, so a short buffer can leave earlier
            // fields written and later ones not.
            iRet = destBuf.writeUInt32(this.dwLimitEnterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwCycleStrengthenDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwHpBarDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32(this.dwCycleTipDeltaDamage);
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
    		   
    		// Set even on failure, so the caller can see how far the read got before it stopped.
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
            
            // Values land directly in this object's fields, so a failed read leaves a mix of new
            // and old values.
            iRet = srcBuf.readUInt32(ref this.dwLimitEnterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCycleStrengthenDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwHpBarDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCycleTipDeltaDamage);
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
            // Runs before the version check, so it is applied to srcBuf even if load returns an
            // error.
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
            
            iRet = srcBuf.readUInt32(ref this.dwLimitEnterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCycleStrengthenDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwHpBarDeltaDamage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwCycleTipDeltaDamage);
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
    		
    		// Assigned whatever the result, so on failure the string holds only the fields printed
    		// before the error.
    		buffer = destBuf.getVisualBuf();
    		
    		return ret;
        }
        
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
            // Each field prints as its bracketed name and decimal value, with indent and separator
            // passed through to printVariable.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLimitEnterCount]",
                     "{0:d}", dwLimitEnterCount);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCycleStrengthenDeltaDamage]",
                     "{0:d}", dwCycleStrengthenDeltaDamage);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHpBarDeltaDamage]",
                     "{0:d}", dwHpBarDeltaDamage);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        		return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCycleTipDeltaDamage]",
                     "{0:d}", dwCycleTipDeltaDamage);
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
            // Always returns TDR_ERR_UNKOWN_ERROR and leaves sizeInfo unchanged, so both
            // getSizeInfo overloads end in an error for this type.
            return TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
        }
    	
    }
}
