/*
 * Serializes a record of two zero-terminated byte strings, an item count and up to 300 DropItem
 * entries through the tsf4g TDR buffers. Byte-array entry points check and wrap the buffer, then
 * call the buffer overloads, which work field by field and return at the first error. pack writes
 * each string as a 4-byte length covering the string bytes plus the zero terminator, followed by
 * those bytes, then the count and the first dwItemCount entries. unpack reads the same layout and
 * checks each length against the remaining input, the 32-byte array and the terminator position.
 * load instead reads each string with no length prefix, then dwItemCount and all 300 entries.
 */
using System;

using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class TimeRangeTreasureHotSpot : tsf4g_csharp_interface 
    {
    	/// <summary>
    	/// 有效开始时间
    	/// </summary>
        public byte[] szStartTime ;
        
    	/// <summary>
    	/// 有效结束时间
    	/// </summary>
        public byte[] szEndTime ;
    	/// <summary>
    	/// 物品数量
    	/// </summary>
        public uint dwItemCount ;
        /// <summary>
        /// Has a fixed 300 slots; only indexes below dwItemCount are packed, unpacked or shown.
        /// </summary>
        public DropItem[] astItemList ;

        public TimeRangeTreasureHotSpot ()
        {
            // Both strings live as zero-terminated bytes in 32-byte arrays, so pack accepts at
            // most 31 bytes before the terminator.
            szStartTime = new byte[32] ;
            szEndTime = new byte[32] ;
            astItemList = new DropItem[300] ;
            for (int i = 0; i < 300; ++ i)
            {
                astItemList[i] = new DropItem() ;
            }
        }
        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load turns any requested
        /// version, such as 0 or 7, into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Only reports success; the constructor has already allocated every array.
        /// </summary>
        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a buffSize larger than the array. buffer and usedSize
        /// are updated only when packing succeeds.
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

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            

            {
                // Records where the 4-byte length slot starts and reserves it. The string and its
                // terminator are then written, and the measured size is written back into that
                // slot.
                int lenOfstsz0Start = destBuf.getUsedSize();
                iRet = destBuf.reserve(4) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int beginOfsz0 = destBuf.getUsedSize();
                int sStrLen0 = TdrTypeUtil.cstrlen(szStartTime);
                // cstrlen counts the bytes before the first zero. A result of 32 or more leaves no
                // room for a terminator in the array, so a 31-byte string is the longest accepted
                // and gives a prefix of 32.
                if(! (sStrLen0 < 32))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szStartTime, sStrLen0);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The terminator is written explicitly and counts in the size: a 19-byte string
                // yields a prefix of 20 and 24 bytes in all.
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int sizeOfstsz0 = destBuf.getUsedSize() - beginOfsz0;
                // Writes at lenOfstsz0Start, the reserved slot, rather than appending, so the
                // length ends up in front of the string it describes.
                iRet = destBuf.writeUInt32((UInt32)sizeOfstsz0 , lenOfstsz0Start);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            {
                // Uses the same reserve, write and backfill sequence for szEndTime.
                int lenOfstsz1End = destBuf.getUsedSize();
                iRet = destBuf.reserve(4) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int beginOfsz1 = destBuf.getUsedSize();
                int sStrLen1 = TdrTypeUtil.cstrlen(szEndTime);
                if(! (sStrLen1 < 32))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szEndTime, sStrLen1);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int sizeOfstsz1 = destBuf.getUsedSize() - beginOfsz1;
                iRet = destBuf.writeUInt32((UInt32)sizeOfstsz1 , lenOfstsz1End);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            // The count is written before the 300 bound check below, so a count that is too high
            // fails only after its 4 bytes are in destBuf.
            iRet = destBuf.writeUInt32(dwItemCount) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (dwItemCount > 300)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first dwItemCount slots are packed; later slots are not written at all.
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

        /// <summary>
        /// Rejects bad buffer arguments, then sets usedSize even when unpacking fails, reflecting
        /// where reading stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buf, int bufSize, ref int usedSize,
                                         uint cutVer) 
        {
            if (null == buf || buf.GetLength(0) == 0 || bufSize > buf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buf, bufSize);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
            

            {
                UInt32 sizeOfstsz0 = 0;
                iRet = srcBuf.readUInt32(ref sizeOfstsz0) ;
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // Rejects a prefix larger than what is left to read before any string byte is
                // consumed.
                if ((int)sizeOfstsz0 > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // The prefix is also bounded by the destination array, 32 bytes as constructed, so
                // a valid prefix runs from 1 to 32.
                if ((int)sizeOfstsz0 > szStartTime.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                // Zero is refused because even an empty string carries its terminator, giving a
                // prefix of 1.
                if (1 > sizeOfstsz0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                iRet = srcBuf.readCString(ref szStartTime, (int)(sizeOfstsz0)) ;
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // The last byte covered by the prefix must be the terminator.
                if (0 != szStartTime[sizeOfstsz0 - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // cstrlen plus one must equal the prefix, which rejects an early zero. Prefix 5
                // with bytes 'a','b',0,'c',0 passes the previous check, but cstrlen gives 2, so 3
                // differs from 5 and the call fails.
                int connLen0 = TdrTypeUtil.cstrlen(szStartTime) + 1;
                if (sizeOfstsz0 != connLen0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

            }

            {
                // Applies the same prefix, bounds and terminator checks to szEndTime.
                UInt32 sizeOfstsz1 = 0;
                iRet = srcBuf.readUInt32(ref sizeOfstsz1) ;
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                if ((int)sizeOfstsz1 > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if ((int)sizeOfstsz1 > szEndTime.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                if (1 > sizeOfstsz1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                iRet = srcBuf.readCString(ref szEndTime, (int)(sizeOfstsz1)) ;
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                if (0 != szEndTime[sizeOfstsz1 - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int connLen1 = TdrTypeUtil.cstrlen(szEndTime) + 1;
                if (sizeOfstsz1 != connLen1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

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

        /// <summary>
        /// Checks the buffer like unpack and sets usedSize whether or not loading succeeds.
        /// </summary>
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
        /// Unlike unpack, this calls disableEndian on the buffer first, and its strings carry no
        /// length prefix.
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
            

            {
                // Passes the array size 32 to readCString, with no length word read beforehand and
                // no terminator check afterwards.
                int maxsz0 = 32;
                iRet = srcBuf.readCString(ref szStartTime, maxsz0);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                int maxsz1 = 32;
                iRet = srcBuf.readCString(ref szEndTime, maxsz1);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt32(ref dwItemCount) ;


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Loads all 300 slots regardless of dwItemCount, which is not compared with 300 on
            // this path. The input must therefore hold 300 loadable DropItems.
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
        /// Runs the buffer overload on a fresh TdrVisualBuf and returns its text even when an error
        /// stopped it partway.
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

            // The strings are printed before the count, so a failure here ends the output before
            // any number appears.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,  
                                          "[szStartTime]",szStartTime) ;

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,  
                                          "[szEndTime]",szEndTime) ;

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


            // A count over 300 is rejected only after both strings and the count have been
            // printed, so the text stops there.
            if (dwItemCount > 300)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i0 = 0; i0 < (int)dwItemCount; ++i0)
            {
                // Null slots are skipped with nothing printed for them.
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
        /// Checks the buffer size and delegates, but the delegate's result is the same for every
        /// input.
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

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                              ref uint sizeInfo) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
