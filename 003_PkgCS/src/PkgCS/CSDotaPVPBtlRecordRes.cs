/*
 * Serializes a battle-record list reply through the TDR buffer library. The reply holds nResult,
 * wRecordCnt, a fixed array of ten DotaPvpBtlRecordNode entries and the bHaveNew flag. Each
 * byte-array overload of pack, unpack, load and visualize checks its arguments, wraps the array
 * (or a fresh TdrVisualBuf), and hands off to the buffer overload. The buffer overload handles the
 * fields in a fixed order and returns at the first nonzero error code. pack and unpack first clamp
 * cutVer, and load does so after calling disableEndian; each passes the clamped value down to the
 * nested records. pack and unpack walk only the first wRecordCnt records, while load reads all ten
 * slots.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSDotaPVPBtlRecordRes:tsf4g_csharp_interface
    {
        public short nResult;
        /// <summary>
        /// Number of leading astRecordInfos entries that pack, unpack and visualize process; any
        /// value above 10 makes them fail with TDR_ERR_INVALID_COUNT_VALUE.
        /// </summary>
        public ushort wRecordCnt;
        /// <summary>
        /// Has ten slots, all filled by the constructor so every method can index slots 0 to 9
        /// without a null check; pack and unpack only use the first wRecordCnt.
        /// </summary>
        public DotaPvpBtlRecordNode[] astRecordInfos;
        public byte bHaveNew;
        public CSDotaPVPBtlRecordRes()
        {
            astRecordInfos = new DotaPvpBtlRecordNode[10];
                for (int i = 0; i < 10; i++)
                {
                    astRecordInfos[i] = new DotaPvpBtlRecordNode();
                }
        }
        /// <summary>
        /// Does nothing and returns TDR_NO_ERROR; field defaults come from the constructor instead.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs through a
        /// TdrWriteBuf limited to size bytes; buffer and usedSize are updated only when packing
        /// succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or anything above CURRVERSION, is treated as CURRVERSION, so 0 and
            // 500 both become 198; a result below BASEVERSION fails before anything is written.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            // The wire order is nResult, wRecordCnt, the records, then bHaveNew, and unpack and
            // load read the fields in this same order.
            iRet = destBuf.writeInt16(nResult); 
            if(0!=iRet)
            {
               return iRet;
            }
            
            iRet = destBuf.writeUInt16(wRecordCnt); 
            if(0!=iRet)
            {
               return iRet;
            }
            
            // The count is checked only after it is written, so for wRecordCnt 11 the method
            // returns TDR_ERR_INVALID_COUNT_VALUE with nResult and the count already in destBuf.
            if (10 < wRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_COUNT_VALUE;
            }
            // With wRecordCnt 3, only slots 0 to 2 are packed and slots 3 to 9 are skipped, so the
            // output holds just the counted records.
            for (int i = 0; i < wRecordCnt; i++)
            {
                iRet = astRecordInfos[i].pack(ref destBuf,cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            } 
            
            iRet = destBuf.writeUInt8(bHaveNew); 
            if(0!=iRet)
            {
               return iRet;
            }
             
            return iRet ;
        }
        /// <summary>
        /// usedSize is taken from the read buffer whether or not unpacking succeeded, so after a
        /// failure it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            iRet = srcBuf.readInt16( ref nResult); 
            if(0!=iRet)
            {
               return iRet;
            }
            
            iRet = srcBuf.readUInt16( ref wRecordCnt); 
            if(0!=iRet)
            {
               return iRet;
            }
            
            // The count is read before it is checked, so a rejected count such as 12 stays in
            // wRecordCnt after the error return.
            if (10 < wRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_COUNT_VALUE;
            }
            // Slots at or past wRecordCnt are not read and keep whatever they held before this
            // call.
            for (int i = 0; i < wRecordCnt; i++)
            {
                iRet = astRecordInfos[i].unpack(ref srcBuf,cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            }
                  
            
            iRet = srcBuf.readUInt8( ref bHaveNew); 
            if(0!=iRet)
            {
               return iRet;
            }
             
            return iRet ;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
              // Unlike unpack, load calls disableEndian on the read buffer first, and this method
              // does not switch it back.
              srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            
            
            iRet = srcBuf.readInt16( ref nResult); 
            if(0!=iRet)
            {
               return iRet;
            }
              
            
            iRet = srcBuf.readUInt16( ref wRecordCnt); 
            if(0!=iRet)
            {
               return iRet;
            }
              
            // Reads all ten slots whatever wRecordCnt holds, so the input must contain ten records
            // before bHaveNew; the count is not range-checked on this path.
            for (int i = 0; i < 10; i++)
            {
                iRet = astRecordInfos[i].load(ref srcBuf,cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            }    
            
            iRet = srcBuf.readUInt8( ref bHaveNew); 
            if(0!=iRet)
            {
               return iRet;
            }
              
               
            return iRet;
        }
        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text into buffer even when rendering
        /// stopped on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf ,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRecordCnt]", "{0:d}", wRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (10 < wRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_COUNT_VALUE;
            }
            
            for (int i = 0; i < wRecordCnt; i++)
            {
                // Null slots are skipped without output; the constructor fills every slot, so a
                // null here can only come from a later assignment to the public array.
                if (null == astRecordInfos[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astRecordInfos]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
                // A negative indent is passed to the record unchanged; otherwise the record is
                // nested one level deeper, so indent 2 becomes 3.
                if (0 > indent)
                {
                    iRet = astRecordInfos[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astRecordInfos[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // bHaveNew is printed as two hex digits, so a value of 1 shows as 0x01.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHaveNew]", "0x{0:x2}", bHaveNew);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Checks the array length and size the same way the other wrappers do, then defers to the
        /// buffer overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
		  
		    /// <summary>
		    /// Sets the lowest and highest accepted cut versions; pack, unpack and load clamp
		    /// cutVer into this range before using it.
		    /// </summary>
		    public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 198;
    }
}
