/*
 * Carries a request made of a zero-terminated identifier string of up to 63 bytes and a counted
 * list of up to 20 unsigned 32-bit IDs. pack writes a 4-byte length prefix, the string bytes and a
 * trailing zero, then the count byte and bHeroCnt IDs, filling the prefix in afterwards. unpack
 * reverses this and checks the prefix against the string it finds. load instead reads a fixed
 * layout with no prefix: a 64-byte string field, the count byte and all 20 ID slots. The byte[]
 * overloads validate the array and forward to these buffer versions.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /*GetPlayerDataReq */
    public class GetPlayerDataReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Fixed 64-byte storage. The string ends at its first zero byte, so at most 63 content
        /// bytes can be packed.
        /// </summary>
        public byte[] szOpenid;
        /*uin max len 64*/ 
        public byte bHeroCnt;
        /// <summary>
        /// Fixed 20 slots. Only the first bHeroCnt are packed, unpacked and printed, while load
        /// fills all 20.
        /// </summary>
        public uint[] HeroID;
        /*max len = 20*/ 

        /*construct*/ 
        public GetPlayerDataReq() 
        { 
            szOpenid = new byte[64];
            HeroID = new uint[20]; 
        } 

        /// <summary>
        /// Both arrays are already allocated by the constructor, so construct only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Checks that the array is non-null, non-empty and at least size long. buffer and usedSize
        /// change only on success.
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

            // Records where the length prefix starts and reserves its 4 bytes, then notes the
            // position after it so the string's length can be measured from there.
            int iBegin_1 = destBuf.getUsedSize();
            int iCurUsedLen_1 = 0;

            if ((ret = destBuf.reserve(sizeof(uint))) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            iCurUsedLen_1 = destBuf.getUsedSize();

            int szOpenIdLen_1 = TdrTypeUtil.cstrlen(szOpenid);
            // A 64-character string would leave no room for the terminator in the 64-byte field,
            // so lengths of 64 or more are refused.
            if (szOpenIdLen_1 >= 64)
            {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if ((ret = destBuf.writeCString(szOpenid, szOpenIdLen_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The terminator is written separately, so the prefix counts it: "abc" gives 3 string
            // bytes plus one zero, a prefix of 4.
            if ((ret = destBuf.writeUInt8(0)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            uint iPkgLen_1 = (uint)(destBuf.getUsedSize() - iCurUsedLen_1);
            // Back-fills the 4 reserved bytes at iBegin_1 with that measured length.
            if ((ret = destBuf.writeUInt32(iPkgLen_1, iBegin_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((ret = destBuf.writeUInt8(bHeroCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A count above 20 exceeds HeroID, so pack ends with TDR_ERR_REFER_SURPASS_COUNT
            // before any ID is written.
            if (bHeroCnt > 20)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Example: "abc" with bHeroCnt 2 packs 4 + 4 + 1 + 2*4 = 17 bytes.
            for (int i_2 = 0; i_2 < bHeroCnt; ++i_2)
            {
                
                if ((ret = destBuf.writeUInt32(HeroID[i_2])) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            } /* end of for arrayLen_0 */

            return ret;
        }

        /// <summary>
        /// usedSize is copied from the reader even when unpack fails.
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

            // The prefix must be at least 1, fit in the bytes left and fit in szOpenid's 64 bytes.
            // For example, a prefix of 4 for "abc" passes all three checks.
            uint cfg_buffLen_1 = 0;
            /* check whether cfg_buffLen is in buffer */
            ret = srcBuf.readUInt32(ref cfg_buffLen_1);
            // If the prefix itself cannot be read, that error falls through to the final return
            // without touching any field.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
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
                    // The byte at prefix-1 must be zero, and the string must end exactly there.
                    // For example, bytes "a\0b\0" under a prefix of 4 pass the first check, but
                    // cstrlen gives 1, so 1 + 1 = 2 differs from 4 and the data is rejected.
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


                    if ((ret = srcBuf.readUInt8(ref bHeroCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }

                    // As in pack, counts above 20 are refused before any ID is read, so HeroID is
                    // never indexed past its 20 slots.
                    if (bHeroCnt > 20)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }

                    for (int i_2 = 0; i_2 < bHeroCnt; ++i_2)
                    {
                        
                        if ((ret = srcBuf.readUInt32(ref HeroID[i_2])) != TdrError.ErrorType.TDR_NO_ERROR)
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
        /// Reads a fixed image rather than the prefixed form: 64 string bytes, one count byte and
        /// 20 IDs. That totals 145 bytes if each read consumes its field's full width.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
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

            int szOpenidArrayLen_1 = 64;
            if ((ret = srcBuf.readCString(ref szOpenid, szOpenidArrayLen_1)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((ret = srcBuf.readUInt8(ref bHeroCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            /* load array HeroID */
            for (int i_2 = 0; i_2 < 20; ++i_2)
            {
                
                // All 20 slots are read regardless of bHeroCnt, so unused trailing slots are
                // consumed from the buffer too.
                if ((ret = srcBuf.readUInt32(ref HeroID[i_2])) != TdrError.ErrorType.TDR_NO_ERROR)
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

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCnt]", "0x{0:x2}", bHeroCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // If bHeroCnt exceeds 20, printing stops with TDR_ERR_REFER_SURPASS_COUNT after the
            // count line, because only 20 IDs exist.
            if (bHeroCnt > 20)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray writes the [HeroID] heading with the count, and the loop then appends
            // each of the first bHeroCnt IDs in decimal.
            if ((ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[HeroID]", bHeroCnt)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            for (int i_2 = 0; i_2 < bHeroCnt; i_2++)
            {


                if ((ret = destBuf.sprintf(" {0:d}", HeroID[i_2])) != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // Ends the single line of IDs with the separator; each ID is written after a space.
            if ((ret =  destBuf.sprintf("{0}", separator)) != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /*getSizeInfo*/ 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {/*for c*/ 
            if (0 == buffer.GetLength(0)
                || size > (int)buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// This message has no size field, so every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } 
} /*end of namespace*/ 
