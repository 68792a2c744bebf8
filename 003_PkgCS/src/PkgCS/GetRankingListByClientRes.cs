/*
 * Serializes a ranking-list response of up to 100 DotaPVPRankingNode entries to and from TDR byte
 * buffers, and renders it as text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer. That overload
 * writes or reads the one-byte list type, the one-byte invalid flag, the four-byte count and then
 * the entries, always in that order. pack and unpack handle only the first dwPlayerCnt entries,
 * while load reads all 100 slots. The entry array is allocated once in the constructor and reused
 * by every call, so entries beyond the count keep whatever they held before.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    
    public class GetRankingListByClientRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// First byte on the wire; construct sets it to 2.
        /// </summary>
        public byte bListType;
        public byte bIsInvalid;
        /// <summary>
        /// Number of leading astPlayerData entries that pack, unpack and visualize process; each of
        /// them rejects a value above 100, the array's length.
        /// </summary>
        public uint dwPlayerCnt;
        /// <summary>
        /// Fixed 100-slot array filled in the constructor, so construct, pack, unpack and load can
        /// index any slot without meeting null.
        /// </summary>
        public DotaPVPRankingNode[] astPlayerData;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every cutVer is clamped to 1 and the
        /// BASEVERSION check that follows clamping cannot fail.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public GetRankingListByClientRes()
        {
            astPlayerData = new DotaPVPRankingNode[100];
            for (int i = 0; i < 100; ++i)
            {
                astPlayerData[i] = new DotaPVPRankingNode();
            }
        }
        /// <summary>
        /// Resets the header to its defaults, then calls construct on each entry in order, stopping
        /// at the first error and leaving later entries as they were.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            bListType = 2;
            bIsInvalid = 0;
            dwPlayerCnt = 0;
            for (int i = 0; i < 100; ++i )
            {
                ret = astPlayerData[i].construct();
                if( TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before building the
        /// write buffer. buffer and usedSize are overwritten only on success, with the buffer's
        /// start and the number of bytes written; on failure both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or any value above CURRVERSION becomes CURRVERSION; for example, both
            // 0 and 7 become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
            ret = destBuf.writeUInt8(bListType);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bIsInvalid);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwPlayerCnt);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            // The count is checked only after the three header fields are written, so a count such
            // as 101 returns the overflow error with the header already in destBuf.
            if (100 < dwPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
            }
            // Writes only the counted entries; with a count of 3, slots 0 to 2 are packed and
            // slots 3 to 99 are not.
            for (int i=0; i<(int)dwPlayerCnt; ++i)
            {
                ret = astPlayerData[i].pack(ref destBuf, cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != ret )
                {
                    return ret;
                }
            }
            return ret;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded, so on failure it still reports the
            // buffer's used size at the point reading stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
            ret = srcBuf.readUInt8(ref bListType);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsInvalid);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPlayerCnt);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            // A count above 100 read from the data is rejected before any entry is read, which
            // keeps the loop inside the array; the out-of-range value stays stored in dwPlayerCnt.
            if (100 < dwPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
            }
            // Entries from index dwPlayerCnt to 99 are not read and keep their earlier contents.
            for (int i=0; i<(int)dwPlayerCnt; ++i)
            {
                ret = astPlayerData[i].unpack(ref srcBuf, cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != ret )
                {
                    return ret;
                }
            }
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off the read buffer's endian handling before anything is read, then reads
            // the same header fields as unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
            ret = srcBuf.readUInt8(ref bListType);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsInvalid);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPlayerCnt);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }
            // Unlike unpack, load reads all 100 entries whatever dwPlayerCnt holds and never
            // compares the count with 100.
            for (int i=0; i<100; ++i)
            {
                ret = astPlayerData[i].load(ref srcBuf, cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != ret )
                {
                    return ret;
                }
            }
            return ret;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Byte fields are printed as two hex digits, so a list type of 2 appears as 0x02; the
            // count is printed in decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListType]", "0x{0:x2}",  bListType);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsInvalid]", "0x{0:x2}",  bIsInvalid);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPlayerCnt]", "{0:d}",  dwPlayerCnt);
            if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
            // An over-large count is reported only after the three header lines are printed, so
            // the text buffer keeps them.
            if (100 < dwPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
            }
            for (int i=0; i < dwPlayerCnt; ++i)
            {
                // A null slot is skipped without its index line, which leaves a gap in the printed
                // indices.
                if(null == astPlayerData[i])
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerData]", i, true);
                if( TdrError.ErrorType.TDR_NO_ERROR != ret )
                {
                    return ret;
                }
                // A negative indent is passed to the entries unchanged; otherwise each entry is
                // printed one level deeper than this object's own fields.
                if (0 > indent)
                {
                    ret = astPlayerData[i].visualize( ref destBuf, indent, separator);
                }
                else
                {
                    ret = astPlayerData[i].visualize( ref destBuf, indent + 1, separator);
                }
                if( TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_USER;
        }
    }
}
