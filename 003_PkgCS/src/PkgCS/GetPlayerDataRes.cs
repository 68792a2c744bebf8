/*
 * Converts a player's open ID and up to twenty card records to and from TDR byte buffers, and
 * renders them as text. Each operation has a byte-array overload that validates the array, wraps
 * it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to the buffer overload. pack and
 * unpack use a compact layout: a 32-bit length, the ID bytes with their zero terminator, a count
 * byte, then bHeroNum card records, each handled by CardBaseInfo. load instead reads fixed widths:
 * the full 64-byte ID field and all twenty card slots. The readers fill the arrays in place, so
 * the constructor's allocation must come before any read.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /*GetPlayerDataRes */
    public class GetPlayerDataRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// cutVer is normalized against these versions in pack, unpack and load. A cutVer of 0, or
        /// one above 44, becomes 44, and that value is passed unchanged to every CardBaseInfo call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 44;

        /// <summary>
        /// Holds a zero-terminated ID. pack rejects it unless cstrlen finds the terminator below
        /// index 64, which leaves room for the zero byte it writes.
        /// </summary>
        public byte[] szOpenid;
        /*uin max len 64*/ 
        public byte bHeroNum;
        /*玩家拥有的卡牌总数量*/ 
        public CardBaseInfo[] astCardBaseInfo;
        /*对应玩家所拥有的卡牌的信息，最大长度20，实际长度有bHeroNum有决定*/ 

        /*construct*/ 
        public GetPlayerDataRes() 
        { 
            // Both arrays are allocated at full capacity up front. unpack and load can then write
            // straight into existing storage, and every card slot is non-null before its own pack,
            // unpack or load is called.
            szOpenid = new byte[64];
            astCardBaseInfo = new CardBaseInfo[20];
            for (int j = 0; j < 20; j ++) { 
                astCardBaseInfo[j] = new CardBaseInfo(); 
            } 
        } 

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// size may be smaller than the array but not larger. buffer and usedSize are reassigned
        /// only when packing succeeds, so after an error the caller's values are unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /*pack*/ 
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iBegin_1 marks where the 32-bit length prefix goes. reserve skips those four bytes
            // so the string can be written first and its length patched in afterwards.
            int iBegin_1 = destBuf.getUsedSize();
            int iCurUsedLen_1 = 0;

            if ((ret = destBuf.reserve(sizeof(uint))) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            iCurUsedLen_1 = destBuf.getUsedSize();

            // Example: for an ID "abc", cstrlen gives 3. Three bytes and a zero terminator are
            // written, and the prefix patched at iBegin_1 becomes 4, so the field takes eight
            // bytes in total.
            int szOpenIdLen_1 = TdrTypeUtil.cstrlen(szOpenid);
            if (szOpenIdLen_1 >= 64)
            {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((ret = destBuf.writeCString(szOpenid, szOpenIdLen_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((ret = destBuf.writeUInt8(0)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The length counts the terminator but not the four prefix bytes. iCurUsedLen_1 was
            // taken after the reserve for exactly this reason.
            uint iPkgLen_1 = (uint)(destBuf.getUsedSize() - iCurUsedLen_1);
            if ((ret = destBuf.writeUInt32(iPkgLen_1, iBegin_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((ret = destBuf.writeUInt8(bHeroNum)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // At most twenty cards fit. Only the first bHeroNum entries are written, so slots
            // beyond the count never reach the wire.
            if (bHeroNum > 20)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i_2 = 0; i_2 < bHeroNum; ++i_2)
            {
                
                if ((ret = astCardBaseInfo[i_2].pack(ref destBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            } /* end of for arrayLen_0 */

            return ret;
        }

        /// <summary>
        /// Unlike pack, usedSize is set whether or not unpacking succeeds, reporting how far
        /// reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/ 
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If the length prefix cannot be read, that error skips the nested block and is
            // returned by the final return.
            uint cfg_buffLen_1 = 0;
            /* check whether cfg_buffLen is in buffer */
            ret = srcBuf.readUInt32(ref cfg_buffLen_1);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The declared length must fit in the remaining input and in the 64-byte field,
                // and must be at least 1 because it includes the terminator.
                if ((int)cfg_buffLen_1 > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if ((int)cfg_buffLen_1 > szOpenid.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > cfg_buffLen_1)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                ret = srcBuf.readCString(ref szOpenid, (int)cfg_buffLen_1);
                if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    // The length must end exactly at the first zero byte. With a prefix of 4,
                    // "abc" plus a zero passes. "ab" followed by two zeros fails, because cstrlen
                    // plus one is 3, not 4.
                    if (szOpenid[cfg_buffLen_1 - 1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    int strLen_1 = TdrTypeUtil.cstrlen(szOpenid);
                    strLen_1 += 1;
                    if (cfg_buffLen_1 != strLen_1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }


                    if ((ret = srcBuf.readUInt8(ref bHeroNum)) != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                    // Counts above twenty are rejected before any card is read, since only twenty
                    // preallocated slots exist.
                    if (bHeroNum > 20)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }

                    // Each card reads with the same normalized cutVer, continuing from where the
                    // previous one stopped in srcBuf.
                    for (int i_2 = 0; i_2 < bHeroNum; ++i_2)
                    {
                        
                        if ((ret = astCardBaseInfo[i_2].unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return ret;
                        }


                    } /* end of for arrayLen_0 */
                }
            }

            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {/*for c*/ 
            if (buffer == null
                || 0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// load reads a fixed-width image with no length prefixes, so its input is not
        /// interchangeable with pack's output.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Endian handling on the read buffer is switched off before the first field is read.
            srcBuf.disableEndian();

            /* defined version is less than minVersion */
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // All 64 bytes of the ID field are consumed, whatever the string's real length.
            int szOpenidArrayLen_1 = 64;
            if ((ret = srcBuf.readCString(ref szOpenid, szOpenidArrayLen_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((ret = srcBuf.readUInt8(ref bHeroNum)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            /* load array astCardBaseInfo */
            for (int i_2 = 0; i_2 < 20; ++i_2)
            {
                
                // All twenty card slots are loaded regardless of bHeroNum, so the input must hold
                // every slot.
                if ((ret = astCardBaseInfo[i_2].load(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }        

            return ret;
        }

        /*visualize*/ 
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {/*for c*/ 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the ID and the count, then each counted card as a labelled, nested block. Output
        /// stops at the first failing print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNum]", "0x{0:x2}", bHeroNum)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A count above twenty returns an error after the ID and count have already been
            // appended to destBuf.
            if (bHeroNum > 20)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
                 
            for (int j = 0; j < bHeroNum; j++) { 
                if (astCardBaseInfo[j] == null) { 
                    continue; //特指没有记录空项 
                } 

                if ((ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCardBaseInfo]", j, true)) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // A negative indent is passed to nested cards unchanged. Otherwise each card is
                // indented one level deeper than this record.
                if (indent < 0) 
                { 
                    if ((ret = astCardBaseInfo[j].visualize(ref destBuf, indent, separator)) != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                } 
                else 
                { 
                    if ((ret = astCardBaseInfo[j].visualize(ref destBuf, indent+1, separator)) != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                } 
            } 
            return ret;
        }

        /*getSizeInfo*/ 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {/*for c*/ 
            // The array is wrapped without computing anything, and the overload below decides the
            // result.
            if (0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// No size is derived here. This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
        /// sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } 
} /*end of namespace*/ 
