/*
 * Holds one ranking entry and converts it between its public fields and the TDR byte and text
 * formats. Both pack and unpack first normalise the requested version. They then walk the fields
 * in one fixed order: three zero-terminated strings, each preceded by a four-byte length, then
 * iScore, iRank, wMaxlevelid and bIsself, and iVIPLev only when the version reaches
 * VERSION_iVIPLev. The byte-array overloads check the caller's array, wrap it in a TDR read or
 * write buffer and delegate to the buffer overloads, which do the field work. load reads a
 * different layout, with fixed-width strings and no length prefixes, and visualize renders the
 * same fields as labelled text. The three string arrays are created by the constructor, and every
 * method reads or fills them.
 */
using System;
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Every data member is a public field, so callers set the fields directly before pack and read
    /// them back after unpack or load.
    /// </summary>
    public class CSRankWeekData : tsf4g_csharp_interface
    {
        #region == public method ==
        /// <summary>
        /// Allocates the string arrays at their fixed capacities. pack's length limits (64, 256 and
        /// 128) are written as literals, while unpack checks against these array lengths, so a size
        /// change has to be made in both places together.
        /// </summary>
        public CSRankWeekData()
        {
            szOpenid = new System.Byte[64]; 
            
            szPortrait = new System.Byte[256]; 
            
            szNickname = new System.Byte[128]; 
            
            
        }

        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; the arrays already exist from the
        /// constructor and the numeric fields keep their defaults.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        
        
        
        
        /// <summary>
        /// A null or empty array, or a size larger than the array, is refused before any packing
        /// starts.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are copied back only when the whole record packed without error;
            // on failure the caller's values are left as they were.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        
        /// <summary>
        /// Writes the record at destBuf's current position and stops at the first failing step,
        /// returning that step's error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and anything newer than this class knows is
            // clamped down to it. For example, 0 and 500 both become 120, while 100 stays 100.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Versions below BASEVERSION are refused before any field is written.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            {
                // Each string is stored as a four-byte length followed by its bytes. The slot's
                // offset is saved before the slot is reserved, so the length can be patched in
                // once it is known.
                int sizeOffset = destBuf.getUsedSize();
                
                
                iRet = destBuf.reserve(sizeof(System.UInt32));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Counting starts after the reserved slot, so the stored length covers the string
                // and its terminator but not the four prefix bytes.
                int usedSizeBegin = destBuf.getUsedSize();

                
                int iStrLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
                // A length of 64 or more would leave no room for the terminator inside the 64-byte
                // field, so at most 63 bytes of text are accepted.
                if (64 <= iStrLen0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                iRet = destBuf.writeCString(szOpenid, iStrLen0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                
                
                // The terminator is written separately because writeCString is given only the text
                // length; unpack requires this zero as the last counted byte.
                iRet = destBuf.writeUInt8((System.Byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // Example: szOpenid holding "abc" writes 3 bytes plus the zero, so sizeInfo is 4,
                // and that value is written back into the slot at sizeOffset.
                int sizeInfo = destBuf.getUsedSize() - usedSizeBegin;
                iRet = destBuf.writeUInt32((System.UInt32)sizeInfo, sizeOffset);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            {
                // szPortrait uses the same length-prefixed layout as szOpenid.
                int sizeOffset = destBuf.getUsedSize();
                
                
                iRet = destBuf.reserve(sizeof(System.UInt32));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int usedSizeBegin = destBuf.getUsedSize();

                
                int iStrLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPortrait);
                // Up to 255 bytes of text fit, with the last of the 256 bytes kept for the
                // terminator.
                if (256 <= iStrLen0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                iRet = destBuf.writeCString(szPortrait, iStrLen0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                
                
                iRet = destBuf.writeUInt8((System.Byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                int sizeInfo = destBuf.getUsedSize() - usedSizeBegin;
                iRet = destBuf.writeUInt32((System.UInt32)sizeInfo, sizeOffset);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            {
                // szNickname uses the same length-prefixed layout again.
                int sizeOffset = destBuf.getUsedSize();
                
                
                iRet = destBuf.reserve(sizeof(System.UInt32));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int usedSizeBegin = destBuf.getUsedSize();

                
                int iStrLen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname);
                // Up to 127 bytes of text fit in the 128-byte field.
                if (128 <= iStrLen0)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                iRet = destBuf.writeCString(szNickname, iStrLen0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                
                
                iRet = destBuf.writeUInt8((System.Byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                int sizeInfo = destBuf.getUsedSize() - usedSizeBegin;
                iRet = destBuf.writeUInt32((System.UInt32)sizeInfo, sizeOffset);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            // The fixed-width fields follow the strings in this exact order, and unpack and load
            // read them in the same order, so reordering them here breaks both.
            iRet = destBuf.writeInt32((iScore));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((iRank));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16((wMaxlevelid));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8((bIsself));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // cutVer has already been clamped to at most 120, so iVIPLev is written only when
            // cutVer is 120 or 0. A cutVer of 100 ends the record after bIsself.
            if (VERSION_iVIPLev <= cutVer)
            {
                iRet = destBuf.writeInt32((iVIPLev));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, reporting how far the read
        /// buffer had advanced at that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reverses pack: reads each length-prefixed string into its array and then the numeric
        /// fields, stopping at the first error. Fields read before a failure keep their new values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            {
                uint sizeInfo = 0;

                // The length prefix is checked against the bytes remaining and against the array
                // capacity before any string bytes are read.
                iRet = srcBuf.readUInt32(ref sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if ((int)sizeInfo > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THAN_DSTBUF;
                }

                if ((int)sizeInfo > szOpenid.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                // A zero length is rejected because even an empty string carries its terminator,
                // so valid lengths run from 1 up to the array size.
                if (1 > sizeInfo)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_STRING_LENGTH;
                }
                iRet = srcBuf.readCString(ref szOpenid, (int)sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                
                // The last counted byte must be the zero that pack writes.
                if (0 != szOpenid[(int)(sizeInfo - 1)])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
                
                // The first zero must also be that last byte. A stored length of 4 for "abc\0"
                // passes, while "ab\0\0" gives cstrlen 2, so 3 != 4 and the string is refused.
                int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
                if (sizeInfo != iStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
            }

            
            {
                uint sizeInfo = 0;

                iRet = srcBuf.readUInt32(ref sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if ((int)sizeInfo > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THAN_DSTBUF;
                }

                // szPortrait may take up to 256 bytes, terminator included.
                if ((int)sizeInfo > szPortrait.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                if (1 > sizeInfo)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_STRING_LENGTH;
                }
                iRet = srcBuf.readCString(ref szPortrait, (int)sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                
                if (0 != szPortrait[(int)(sizeInfo - 1)])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
                
                int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPortrait) + 1;
                if (sizeInfo != iStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
            }

            
            {
                // The same prefix and terminator checks apply to szNickname.
                uint sizeInfo = 0;

                iRet = srcBuf.readUInt32(ref sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if ((int)sizeInfo > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THAN_DSTBUF;
                }

                // szNickname may take up to 128 bytes, terminator included.
                if ((int)sizeInfo > szNickname.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_LEN_TOO_LONG;
                }

                
                if (1 > sizeInfo)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_STRING_LENGTH;
                }
                iRet = srcBuf.readCString(ref szNickname, (int)sizeInfo);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                
                if (0 != szNickname[(int)(sizeInfo - 1)])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
                
                int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname) + 1;
                if (sizeInfo != iStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_RESULT_STRING_WITHOUT_ZERO_END;
                }
            }

            
            // The numeric fields are read in the order pack writes them.
            iRet = srcBuf.readInt32(ref iScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wMaxlevelid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bIsself);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Below VERSION_iVIPLev the field is absent from the bytes, so it is reset to 0 rather
            // than keeping a value from an earlier unpack.
            if (VERSION_iVIPLev <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iVIPLev);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iVIPLev = 0;
            }

            return iRet;
        }

        /// <summary>
        /// Uses the same argument checks as unpack, and usedSize is reported whether or not loading
        /// succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads a layout unlike pack's: each string takes its full field width (64, 256, then 128
        /// bytes) with no length prefix and without unpack's terminator checks, so bytes produced
        /// by pack are not the input this expects.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();   //以平台无关的形式解压缩，关闭字节序
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            {
                // The width passed is the array's full capacity, so this string field consumes
                // exactly 64 bytes of input.
                int lenOfCStrTemp0 = 64;
                
                iRet = srcBuf.readCString(ref szOpenid, lenOfCStrTemp0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            {
                int lenOfCStrTemp0 = 256;
                
                iRet = srcBuf.readCString(ref szPortrait, lenOfCStrTemp0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            {
                int lenOfCStrTemp0 = 128;
                
                iRet = srcBuf.readCString(ref szNickname, lenOfCStrTemp0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            
            // After the three fixed-width strings, the numeric fields follow in the same order
            // unpack reads them.
            iRet = srcBuf.readInt32(ref iScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wMaxlevelid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bIsself);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Follows the same version rule as unpack: iVIPLev is read only at version 120 and is
            // otherwise reset to 0.
            if (VERSION_iVIPLev <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iVIPLev);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iVIPLev = 0;
            }


            return iRet;
        }

        /// <summary>
        /// Renders into a fresh visual buffer and returns its text. buffer is assigned even when a
        /// field fails, so it may hold only the fields printed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints each field with its bracketed label in declaration order and stops at the first
        /// error. iVIPLev is printed whatever version the record was read with.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            //visualable
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPortrait]", szPortrait);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Signed and unsigned integers are all shown in decimal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", iRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxlevelid]", "{0:d}", wMaxlevelid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // bIsself is shown as two hex digits; a value of 1, for example, prints as 0x01.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsself]", "0x{0:x2}", bIsself);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLev]", "{0:d}", iVIPLev);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
                return iRet;
        }



        /// <summary>
        /// Only the length and size are checked; unlike pack, buffer is not tested for null, so a
        /// null array must not be passed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }


        /// <summary>
        /// Does no reading and always returns TDR_ERR_INFO_OP_FLAG_UNRECOGNIZABLE_ERROR, leaving
        /// sizeInfo as the caller passed it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INFO_OP_FLAG_UNRECOGNIZABLE_ERROR;
            
        }
        



        #endregion

        #region == public member ==

        /// <summary>
        /// pack, unpack and load clamp cutVer to at most CURRVERSION and refuse anything below
        /// BASEVERSION.
        /// </summary>
        static public readonly uint BASEVERSION = 1;
        static public readonly uint CURRVERSION = 120;
        /// <summary>
        /// This is the first version in which iVIPLev is present. It equals CURRVERSION, so only a
        /// full-version record carries the field.
        /// </summary>
        static public readonly uint VERSION_iVIPLev = 120;
        
        /// <summary>
        /// Holds zero-terminated bytes: at most 63 characters plus the zero, within a 64-byte
        /// array.
        /// </summary>
        public System.Byte[] szOpenid;
        
        /// <summary>
        /// Holds at most 255 characters plus the terminating zero.
        /// </summary>
        public System.Byte[] szPortrait;
        
        /// <summary>
        /// Holds at most 127 characters plus the terminating zero.
        /// </summary>
        public System.Byte[] szNickname;
        
        public int iScore;    //天梯积分
        
        public int iRank;
        
        /// <summary>
        /// Serialized as two bytes, between iRank and bIsself.
        /// </summary>
        public ushort wMaxlevelid;
        
        /// <summary>
        /// Serialized as one byte, the last field before the optional iVIPLev.
        /// </summary>
        public byte bIsself;
        
        /// <summary>
        /// Present in the bytes only from VERSION_iVIPLev onward; when the record is older, unpack
        /// and load set it to 0.
        /// </summary>
        public int iVIPLev;    //vip等级
        
        #endregion
    }
}
