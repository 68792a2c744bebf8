/*
 * Converts a rank entry, made of an unsigned score and three fixed-capacity zero-terminated byte
 * strings, to and from TDR binary buffers, and renders it as text. pack writes the score and then
 * each string behind a 4-byte length slot that is filled in once the string and its terminator are
 * written. unpack reads that same layout back and checks each length against the bytes left, the
 * field capacity and where the terminator sits. load reads a different layout, with each string
 * taking its full fixed width and no length prefix. The byte[] overloads wrap the array in a read
 * or write buffer and delegate to the buffer overloads.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSDotaPVPRankNode : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every cutVer passed to pack, unpack or load is clamped to 1 and
        /// no field depends on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Written and read first, as a 4-byte unsigned value ahead of the strings.
        /// </summary>
        public uint dwScore;
        /// <summary>
        /// Capacity 64 includes the terminator, so pack accepts at most 63 content bytes and unpack
        /// at most 64 bytes including the zero.
        /// </summary>
        public byte[] szOpenid;
        public byte[] szNickname;
        public byte[] szPotraitURL;

        /// <summary>
        /// These array lengths are the limits that pack, unpack and load enforce, so changing one
        /// also changes the accepted string length and the width load reads.
        /// </summary>
        public CSDotaPVPRankNode()
        {
            this.szOpenid = new byte[64];
            this.szNickname = new byte[128];
            this.szPotraitURL = new byte[512];
        }

        /// <summary>
        /// Does nothing and reports success; the fields keep whatever the constructor or earlier
        /// calls left in them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// updated only on success, so after a failure usedSize still holds the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Fields go out in declaration order. Each string follows the same pattern: reserve a
        /// 4-byte length slot, write the bytes before the first zero, write one zero, then backfill
        /// the slot with the byte count written after it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Maps 0 ("use current") and any newer version down to CURRVERSION before the
            // base-version check.
            if (0 == cutVer || CSDotaPVPRankNode.CURRVERSION < cutVer)
            {
                cutVer = CSDotaPVPRankNode.CURRVERSION;
            }

            if (CSDotaPVPRankNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_FAIL;
            }

            iRet = destBuf.writeUInt32(this.dwScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the length slot starts so it can be overwritten once the string's
            // size is known.
            int cur_pos7 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Marks where the string data begins; the backfilled length is measured from here, so
            // it excludes the 4-byte slot itself.
            int cur_pos8 = destBuf.getUsedSize();
            int len = TdrTypeUtil.cstrlen(this.szOpenid);
            // A length of 64 or more would leave no room for the terminator within the 64-byte
            // field, so it is rejected before anything is written.
            if (len >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }


            iRet = destBuf.writeCString(this.szOpenid, len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // The terminator is written separately and is counted in the length. For example,
                // "abc" writes 3 bytes plus one zero, and the slot receives 4.
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            int cur_pos7_fix9 = destBuf.getUsedSize() - cur_pos8;
            // Writes the count at the saved slot position rather than at the end, so the string
            // bytes already written stay in place.
            iRet = destBuf.writeUInt32((uint)cur_pos7_fix9, cur_pos7);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same reserve-write-backfill sequence for the nickname, with a 128-byte capacity.
            int cur_pos10 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int cur_pos11 = destBuf.getUsedSize();
            int len_fix13 = TdrTypeUtil.cstrlen(this.szNickname);
            if (len_fix13 >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }


            iRet = destBuf.writeCString(this.szNickname, len_fix13);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            int cur_pos10_fix15 = destBuf.getUsedSize() - cur_pos11;
            iRet = destBuf.writeUInt32((uint)cur_pos10_fix15, cur_pos10);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same sequence for the portrait URL, with a 512-byte capacity; this is the last field
            // written.
            int cur_pos13 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int cur_pos14 = destBuf.getUsedSize();
            int len_fix16 = TdrTypeUtil.cstrlen(this.szPotraitURL);
            if (len_fix16 >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }


            iRet = destBuf.writeCString(this.szPotraitURL, len_fix16);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            int cur_pos13_fix18 = destBuf.getUsedSize() - cur_pos14;
            iRet = destBuf.writeUInt32((uint)cur_pos13_fix18, cur_pos13);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same parameter checks as pack, but usedSize is set from the read buffer even when
        /// unpacking fails partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes: the score, then for each string a 4-byte length and that
        /// many bytes. Any failed check returns at once, so earlier fields may already be
        /// overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSDotaPVPRankNode.CURRVERSION < cutVer)
            {
                cutVer = CSDotaPVPRankNode.CURRVERSION;
            }

            if (CSDotaPVPRankNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_FAIL;
            }

            iRet = srcBuf.readUInt32(ref this.dwScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint cur_data_size0 = 0;
            iRet = srcBuf.readUInt32(ref cur_data_size0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The declared length may not exceed the bytes remaining in the source buffer.
            if (cur_data_size0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_DATA_NOT_ENOUGH_WHEN_UNPACK;
            }

            // A length up to the full capacity of 64 is allowed here because it includes the
            // terminator.
            if (cur_data_size0 > this.szOpenid.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }

            // A zero length is rejected because even an empty string carries its terminator, and
            // the index cur_data_size0-1 below needs at least 1.
            if ( 1 > cur_data_size0 )
            {
                return TdrError.ErrorType.TDR_ERR_NUM_LT_MIN_WHEN_PACK;
            }

            iRet = srcBuf.readCString(ref this.szOpenid, (int)cur_data_size0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte read must be the terminator.
            if (0 != this.szOpenid[cur_data_size0-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            // Also rejects embedded zeros. For example, a declared length of 5 holding "ab", a
            // zero, "c" and a zero gives 2 + 1 = 3, which does not match 5.
            int len_fix0 = TdrTypeUtil.cstrlen(this.szOpenid) + 1;
            if ( cur_data_size0 != len_fix0 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            // Nickname uses the same length, capacity (128), minimum and terminator checks as the
            // open id.
            uint cur_data_size28 = 0;
            iRet = srcBuf.readUInt32(ref cur_data_size28);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (cur_data_size28 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_DATA_NOT_ENOUGH_WHEN_UNPACK;
            }

            if (cur_data_size28 > this.szNickname.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }

            if ( 1 > cur_data_size28 )
            {
                return TdrError.ErrorType.TDR_ERR_NUM_LT_MIN_WHEN_PACK;
            }

            iRet = srcBuf.readCString(ref this.szNickname, (int)cur_data_size28);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szNickname[cur_data_size28-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            int len_fix28 = TdrTypeUtil.cstrlen(this.szNickname) + 1;
            if ( cur_data_size28 != len_fix28 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            // Portrait URL uses the same checks with its 512-byte capacity; it is the last field
            // read.
            uint cur_data_size56 = 0;
            iRet = srcBuf.readUInt32(ref cur_data_size56);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (cur_data_size56 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_DATA_NOT_ENOUGH_WHEN_UNPACK;
            }

            if (cur_data_size56 > this.szPotraitURL.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_SIZE_OVERFLOW;
            }

            if ( 1 > cur_data_size56 )
            {
                return TdrError.ErrorType.TDR_ERR_NUM_LT_MIN_WHEN_PACK;
            }

            iRet = srcBuf.readCString(ref this.szPotraitURL, (int)cur_data_size56);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != this.szPotraitURL[cur_data_size56-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            int len_fix56 = TdrTypeUtil.cstrlen(this.szPotraitURL) + 1;
            if ( cur_data_size56 != len_fix56 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_NOT_END_WITH_ZERO;
            }

            return iRet;
        }


        /// <summary>
        /// Wraps the array like unpack does, and likewise sets usedSize whether or not loading
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads a fixed-width record: a 4-byte score, then 64, 128 and 512 bytes for the strings,
        /// 708 bytes in all. There are no length prefixes or terminator checks, so the layout
        /// differs from what pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            //disable endianSwap while unpack from IO

            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSDotaPVPRankNode.CURRVERSION < cutVer)
            {
                cutVer = CSDotaPVPRankNode.CURRVERSION;
            }

            if (CSDotaPVPRankNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_FAIL;
            }

            iRet = srcBuf.readUInt32(ref this.dwScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The full field width is read whatever the string content, so bytes after the first
            // zero are copied as they are.
            int this_szOpenid_len = 64;
            iRet = srcBuf.readCString(ref this.szOpenid,this_szOpenid_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int this_szNickname_len = 128;
            iRet = srcBuf.readCString(ref this.szNickname,this_szNickname_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int this_szPotraitURL_len = 512;
            iRet = srcBuf.readCString(ref this.szPotraitURL,this_szPotraitURL_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Renders into a fresh visual buffer and hands back its text even when printing fails, so
        /// buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf printBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref printBuf, indent, separator);

            buffer = printBuf.getVisualBuf();

            return ret;
        }


        /// <summary>
        /// Prints the fields in declaration order, labelled by name, and stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwScore]", "{0:d}", this.dwScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szOpenid]", this.szOpenid);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szNickname]", this.szNickname);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szPotraitURL]", this.szPotraitURL);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        /// <summary>
        /// Rejects an empty array or a size beyond its length, then delegates to the buffer
        /// overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ERROR_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always reports TDR_ERR_NO_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NO_SIZEINFO;
        }
    }
}
