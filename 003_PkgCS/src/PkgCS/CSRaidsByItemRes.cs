/*
 * Serializes a response record that holds a signed result code, a count, a fixed pool of ten
 * RaidsEndAward entries and one RaidsByDiamondData block. It does this three ways: pack writes and
 * unpack reads a compact stream that carries only the first bCount entries, while load reads all
 * ten slots after calling disableEndian on the buffer. Each byte[] overload checks the buffer and
 * size, wraps the array in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. Every
 * buffer path first clamps cutVer to CURRVERSION and rejects versions under BASEVERSION. The
 * diamond block is written or read only when cutVer reaches VERSION_stRaidsByDiamondData;
 * otherwise reads call construct on it, and visualize renders the same fields as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSRaidsByItemRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Result code; the methods declare a local TdrError variable also named iRet, so the field
        /// is always reached as this.iRet.
        /// </summary>
        public int iRet;
        /// <summary>
        /// Number of astRaidsEndAward entries that pack, unpack and visualize handle; any value
        /// above 10 makes them return TDR_ERR_INDEX_ARRARY_OVERFLOW.
        /// </summary>
        public byte bCount;
        public RaidsEndAward[] astRaidsEndAward;
        public RaidsByDiamondData stRaidsByDiamondData;

        /// <summary>
        /// Fills all ten array slots and the diamond block with new objects, so the serialization
        /// methods can call into every element without creating it first.
        /// </summary>
        public CSRaidsByItemRes()
        {
            astRaidsEndAward = new RaidsEndAward[10];
            for (Int32 i = 0; i < 10; ++i)
            {
                astRaidsEndAward[i] = new RaidsEndAward();
            }
            stRaidsByDiamondData = new RaidsByDiamondData();
        }

        /// <summary>
        /// Returns success without touching any field, so it does not clear a record that was
        /// already filled.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// buffer and usedSize change only on success; on any error the caller's values stay as
        /// they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = pack(ref destBuf, cutVer);
            
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above 120 is treated as 120; for example 200 becomes 120, while 50
            // stays 50 and still passes the BASEVERSION check of 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bCount);        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is already in destBuf when this check fails, so a failed pack leaves
            // a partly written buffer.
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
            }
            
            // Only the first bCount entries go into the stream; with bCount 3, slots 3 to 9 are
            // not written.
            for (Int32 i = 0; i < bCount; ++i)
            {
                iRet = astRaidsEndAward[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
    
            // With both constants at 120, the block is included only when the effective cutVer is
            // 120; a cutVer of 119 leaves it out, and unpack at 119 expects it to be absent.
            if (VERSION_stRaidsByDiamondData <= cutVer)
            {
                iRet = stRaidsByDiamondData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
    
            
            return iRet;
        }
        

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is set even when unpack fails, reporting how far the read got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bCount);        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Checked after the count byte is consumed but before any entry is read, so on
            // overflow bCount already holds the out-of-range value.
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
            }
            
            // Slots at index bCount and above keep whatever they held before; unpack does not
            // clear them.
            for(Int32 i = 0; i < bCount; ++i)
            {
                iRet = astRaidsEndAward[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
    
            if (VERSION_stRaidsByDiamondData <= cutVer)
            {
                iRet = stRaidsByDiamondData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // For versions below 120 the stream holds no diamond block, so construct is called
                // on the existing object in place of reading it.
                iRet = stRaidsByDiamondData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
    
            
            return iRet;
        }


        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load first calls disableEndian on the source buffer.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            
                cutVer = CURRVERSION;
            
            }
            
                
            if (BASEVERSION > cutVer)
            {
            
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            
            }
                
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
            iRet = srcBuf.readUInt8(ref bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Reads all ten slots whatever bCount says, so load expects the fixed-size layout and
            // does not compare bCount with 10.
            for (Int32 i = 0; i < 10; i++)
            {
                iRet = astRaidsEndAward[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
    
            if( VERSION_stRaidsByDiamondData <= cutVer )
            {
            
                iRet = stRaidsByDiamondData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
            else
            {
            
                iRet = stRaidsByDiamondData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
    
            
            return iRet;
        
        }
        



        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // bCount is printed as two hex digits, so a count of 3 shows as 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
            if (10 < bCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
            }
                
            for (Int32 i = 0; i < bCount; ++i)
            {
                // A slot is null only if the public array was changed from outside after
                // construction; such slots are skipped and print nothing.
                if (null == astRaidsEndAward[i])
                {
                    continue;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRaidsEndAward]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to nested records unchanged; otherwise each nested
                // level gets one more step, so indent 0 here becomes 1 for every entry.
                if (0 > indent)
                {
                    iRet = astRaidsEndAward[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astRaidsEndAward[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                    
            
            // The diamond block is printed regardless of version and of bCount.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRaidsByDiamondData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
             {
                 iRet = stRaidsByDiamondData.visualize(ref destBuf, indent, separator);
             }
            else
            {
                iRet = stRaidsByDiamondData.visualize(ref destBuf, indent + 1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            
    
            return iRet;
        }
        
        /// <summary>
        /// Checks the length and size, then forwards to the overload below, so the result is never
        /// success.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }


        /// <summary>
        /// Always returns TDR_ERR_FAILED_GET_SIZEINFO_PARAM and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_FAILED_GET_SIZEINFO_PARAM;
        }
        
        
    
        /// <summary>
        /// Lowest version any method accepts; an effective cutVer under it yields
        /// TDR_ERR_LOWER_VERSION_UNSUPPORTED.
        /// </summary>
        public readonly static UInt32 BASEVERSION = 1;
        /// <summary>
        /// Highest version; a cutVer of zero or above this value is lowered to it.
        /// </summary>
        public readonly static UInt32 CURRVERSION = 120;

        /// <summary>
        /// First version whose stream carries stRaidsByDiamondData.
        /// </summary>
        public readonly static UInt32 VERSION_stRaidsByDiamondData = 120;
    
    }
}
