/*
 * Serializes two 16-bit values, nID then nRemainTime, with the tsf4g_tdr_csharp buffer types, and
 * renders them as text. Each byte-array method checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and delegates to the overload that takes that buffer, which does the field work.
 * StoreBaseInfo calls those buffer overloads directly to nest three entries inside its own record.
 * load reads the same two fields in the same order as unpack, but first calls disableEndian on the
 * reader. Every method returns the first non-success TdrError code it meets and stops there.
 */
using System ;


namespace RESINFO
{
    /// <summary>
    /// Offers the same construct, pack, unpack, load, visualize and getSizeInfo set that
    /// StoreBaseInfo has, over just two value fields, so the constructor has nothing to allocate.
    /// </summary>
    public class PatternEntry: tsf4g_csharp_interface
    {
        /// <summary>类型ID</summary>
        public short nID;
        /// <summary>类型刷新剩余时间时间</summary>
        public short nRemainTime;
    
        public PatternEntry()
        {
        }
    
    
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1, so every accepted cutVer ends up as 1 and both fields are always handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
    
        /// <summary>
        /// No initialisation is done; the result is always TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; size is the span the
            // writer may use and may be smaller than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref destBuf, cutVer);
            // buffer and usedSize are assigned only on success, so after a failure usedSize keeps
            // whatever the caller passed in.
            if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or one above CURRVERSION means the current version: 0 and 7 both
            // become 1 here.
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            

            // Wire order is nID then nRemainTime, two bytes each, four bytes per entry; unpack and
            // load read them back in this same order.
            error = destBuf.writeInt16(nID);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = destBuf.writeInt16(nRemainTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            // usedSize is taken from the reader whether or not unpack succeeded, unlike pack,
            // which leaves usedSize alone on failure.
            usedSize = srcBuf.getUsedSize();
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are overwritten in place, so if nRemainTime cannot be read, nID already holds
            // the newly read value.
            error = srcBuf.readInt16(ref nID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nRemainTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
    
            return error;
        }
        
        
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
    
            return error;
        }
    
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on the passed reader before reading; when
            // nested, this is the same reader StoreBaseInfo.load is using.
            srcBuf.disableEndian();
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0U == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
    
    
            error = srcBuf.readInt16(ref nID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            
            error = srcBuf.readInt16(ref nRemainTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
    
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
            
            // The text is handed back even when visualize stopped on an error, so it then holds
            // only what was printed before the failure.
            buffer = destBuf.getVisualBuf();
        
            
            return error;
        }
        
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
    
            // Each field is printed as its bracketed name with the value formatted as a decimal,
            // at the caller's indent and separator.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nID]", "{0:d}", nID); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRemainTime]", "{0:d}", nRemainTime); 
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) 
            {
                 return error;
            }
    
            return error;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Only the array length and size are checked before delegating, so a passing check
            // still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
    
            return error;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
