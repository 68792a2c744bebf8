/*
 * Serializes a record holding an ID, a count and up to 300 DropItem entries through the tsf4g TDR
 * buffers. Each byte-array entry point checks the buffer, wraps it in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf and delegates to the overload that takes that buffer. That overload does the
 * field-by-field work and returns at the first error. pack and unpack move dwID, then dwItemCount,
 * then only the first dwItemCount list entries, while load reads dwID and dwItemCount and then all
 * 300 entries. Because astItemList is preallocated, every read path fills the existing DropItem
 * objects in place.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class DayTreasureHotSpot : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Travels as the first 4-byte value, ahead of the item count.
        /// </summary>
        public uint dwID ;
    	/// <summary>
    	/// 物品数量
    	/// </summary>
        public uint dwItemCount ;
        /// <summary>
        /// Has a fixed 300 slots; only indexes below dwItemCount are packed, unpacked or shown, so
        /// slots past the count keep whatever they already held.
        /// </summary>
        public DropItem[] astItemList ;

        /// <summary>
        /// Creating every slot up front lets unpack and load call into astItemList[i] directly
        /// without allocating.
        /// </summary>
        public DayTreasureHotSpot ()
        {
            astItemList = new DropItem[300] ;
            for (int i = 0; i < 300; ++ i)
            {
                astItemList[i] = new DropItem() ;
            }
        }
        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load turns any requested
        /// version into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Only reports success; the constructor has already set up the arrays.
        /// </summary>
        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a buffSize larger than the array, with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are updated only when packing
        /// succeeds, so after an error the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int buffSize, ref int usedSize,
                                       uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || buffSize > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, buffSize);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer) ;

            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

            // A cutVer of 0 or one above CURRVERSION means the current version: 0 becomes 1 and 7
            // becomes 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            

            iRet = destBuf.writeUInt32(dwID) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwItemCount) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is already written when this check runs, so a count of 301 fails after its
            // 4 bytes are in destBuf. The byte-array pack does not report usedSize on error.
            if (dwItemCount > 300)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // For example, dwItemCount 2 writes 4 bytes of dwID and 4 bytes of count, then packs
            // astItemList[0] and astItemList[1] in that order.
            for(int i0 = 0; i0 < (int)dwItemCount; ++i0)
            {
                iRet = astItemList[i0].pack(ref destBuf, cutVer) ;


                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buf, int bufSize, ref int usedSize,
                                         uint cutVer) 
        {
            if (null == buf || buf.GetLength(0) == 0 || bufSize > buf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buf, bufSize);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, and then reflects where reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            

            iRet = srcBuf.readUInt32(ref dwID) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwItemCount) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The wire count is checked before any entry is read, so it cannot index past the 300
            // slots.
            if (dwItemCount > 300)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i0 = 0; i0 < (int)dwItemCount ; ++i0)
            {
                iRet = astItemList[i0].unpack(ref srcBuf, cutVer) ;


                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int buffSize, ref int usedSize,
                                       uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || buffSize > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, buffSize);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Unlike unpack, this calls disableEndian on the buffer before reading. After dwItemCount
        /// it loads all 300 entries without consulting the count, so the input must hold 300
        /// loadable DropItems or an error comes back.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            

            iRet = srcBuf.readUInt32(ref dwID) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwItemCount) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for(int i0 = 0; i0 < 300; ++i0)
            {
                iRet = astItemList[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Runs the buffer overload on a fresh TdrVisualBuf and hands back its text even when an
        /// error stopped it partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  
                                            "[dwID]",  "{0:d}", dwID); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  
                                            "[dwItemCount]",  "{0:d}", dwItemCount); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // A count over 300 is rejected after dwID and dwItemCount have been printed, so the
            // text ends at that point.
            if (dwItemCount > 300)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i0 = 0; i0 < (int)dwItemCount; ++i0)
            {
                // Null slots are skipped with nothing printed.
                if (null == astItemList[i0])
                {
                    continue;
                }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed to nested items unchanged; otherwise nested items
                // are printed one level deeper.
                if (indent < 0)
                {
                    iRet = astItemList[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astItemList[i0].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            


            return iRet;
        }

        /// <summary>
        /// Checks the buffer and delegates, but the delegate returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
        /// so sizeInfo is left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int buffSize,
                                              ref uint sizeInfo) 
        {
            if (buffer.GetLength(0) == 0 || buffSize > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, buffSize) ;
            TdrError.ErrorType iRet = getSizeInfo(  srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                              ref uint sizeInfo) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
