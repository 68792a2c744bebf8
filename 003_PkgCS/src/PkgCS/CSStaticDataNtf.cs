/*
 * Serializes a batch of up to 50 static-data records behind a four-integer header, using the TDR
 * buffer classes. The header values iStart, iCount, iTotal and iType are handled first. iType is
 * then passed as the selector to every StaticDataUnion entry, so all entries in one message hold
 * the same kind of record. pack, unpack and visualize cover only the first iCount slots, after
 * checking that iCount lies in 0..50, while load walks all 50 slots. Each byte-array overload
 * wraps the array in a TdrReadBuf or TdrWriteBuf and delegates to the matching buffer overload,
 * which returns the first error code it meets.
 */
using System;
using tsf4g_tdr_csharp;


namespace PkgCS
{
    /// <summary>
    /// Implements tsf4g_csharp_interface. The entry array has a fixed length of 50, the same upper
    /// bound that pack, unpack and visualize enforce on iCount.
    /// </summary>
    public class CSStaticDataNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills every slot with an empty StaticDataUnion, so later calls can index any slot from 0
        /// to 49. Each union starts with all members null until a construct, unpack or load with a
        /// known selector creates one.
        /// </summary>
        public CSStaticDataNtf ()
        {
            astStaticDataUnion = new StaticDataUnion[50];
            for (int i = 0; i < 50; ++i)
            {
                astStaticDataUnion[i] = new StaticDataUnion();
            }
        }
        /// <summary>
        /// Header fields, handled as 32-bit integers in this order before any entry. iCount is the
        /// number of entries that pack and unpack process, and iType is the selector for all of
        /// them; iStart and iTotal are only carried through.
        /// </summary>
        public Int32 iStart;
        public Int32 iCount;
        public Int32 iTotal;
        public Int32 iType;
        public StaticDataUnion[] astStaticDataUnion;
        /// <summary>
        /// Zeroes the header, then calls construct on all 50 unions with selector 0.
        /// StaticDataUnion.construct acts only on 3, 9, 11, 22 and 40, so selector 0 creates no
        /// member, returns success and leaves any existing members in place.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iStart = 0; 
            iCount = 0; 
            iTotal = 0; 
            iType = 0; 
        
            for (int i=0; i < 50; ++i)
            {
                Int64 selector = iType; 
                // Stops at the first slot that reports an error; later slots are not visited.
                iRet = astStaticDataUnion[i].construct(selector);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before writing anything.
        /// buffer is replaced by getBeginPtr and usedSize is set only on success; on any error both
        /// keep their old values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
            
            TdrWriteBuf refWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref refWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = refWriteBuf.getBeginPtr(); 
                usedSize = refWriteBuf.getUsedSize();
            }
            
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
            // constants at 1, every input becomes 1 (0 -> 1, 7 -> 1), so the BASEVERSION check
            // below is not triggered for these values.
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
        
            
            iRet = destBuf.writeInt32(iStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // This check runs after the four header values are written, so an out-of-range count
            // returns with the header already in destBuf. For example, iCount 51 gives
            // TDR_ERR_LOGIC_ERROR and -1 gives TDR_ERR_INDEX_VALUE_NEGATIVE.
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_VALUE_NEGATIVE;
            }
            else if (50 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            // Every entry is packed with the same iType selector. An entry whose selected member
            // is null fails with TDR_ERR_INVALID_UNION_ENTRY, and a selector outside the union's
            // five values writes nothing for that entry.
            Int64 selector = iType;  
            for (int i=0; i < iCount; ++i)
            {
                iRet = astStaticDataUnion[i].pack(selector, ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize whether or not unpack succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {   
            if (null == buffer || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
        
            TdrReadBuf refReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref refReadBuf, cutVer);
            usedSize = refReadBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads the header in pack's order and overwrites each field as it is read. On failure the
        /// object therefore holds a mix of new and old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {   
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
            
        
            iRet = srcBuf.readInt32(ref iStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A count read from the input that falls outside 0..50 is refused before any entry is
            // read, which keeps the loop inside the 50-slot array.
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_VALUE_NEGATIVE;
            }
            else if (50 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            Int64 selector = iType;  
            for (int i=0; i < iCount; ++i)
            {
                iRet = astStaticDataUnion[i].unpack(selector, ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
        
            TdrReadBuf refReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref refReadBuf, cutVer);    
            usedSize = refReadBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads the same header as unpack, but calls disableEndian on srcBuf first and does not
        /// range-check iCount.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {    
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
        
            iRet = srcBuf.readInt32(ref iStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iTotal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            Int64 selector = iType;  
            // Visits all 50 slots regardless of iCount. A slot whose selector matches none of the
            // union's values reads nothing.
            for (int i=0; i < 50; ++i)
            {
                iRet = astStaticDataUnion[i].load(selector, ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buffer even when an error stops
        /// the output partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf refVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref refVisualBuf, indent, separator);
            buffer = refVisualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR; 
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                "[iStart]",
                                "{0:d}",
                                iStart);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                "[iCount]",
                                "{0:d}",
                                iCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                "[iTotal]",
                                "{0:d}",
                                iTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                "[iType]",
                                "{0:d}",
                                iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        
            // This is the same 0..50 check as in pack; an out-of-range count returns after the
            // four header lines have been printed.
            if (0 > iCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_VALUE_NEGATIVE;
            }
            else if (50 < iCount)
            {
                return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < iCount; ++i)
            {
                // The constructor fills every slot, but the array is public, so a slot set to null
                // from outside is skipped rather than printed.
                if (null == astStaticDataUnion[i])
                {
                    continue; 
                }
                

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStaticDataUnion]", i, true);    
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        
                Int64 selector = iType;  
                // A negative indent is passed through unchanged. A non-negative indent grows by
                // one, so with indent 2 each entry's fields print at 3.
                if (0 > indent)
                {
                    iRet = astStaticDataUnion[i].visualize(selector, ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astStaticDataUnion[i].visualize(selector, ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
            
            TdrReadBuf refBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(refBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_VALUE_FOR_CHECK_SIZE for every input without reading srcBuf, so
        /// sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (TdrError.ErrorType.TDR_ERR_INVALID_VALUE_FOR_CHECK_SIZE);
        }

        /// <summary>
        /// Oldest and newest accepted cutVer. With both at 1, every pack, unpack and load in this
        /// class runs at version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
