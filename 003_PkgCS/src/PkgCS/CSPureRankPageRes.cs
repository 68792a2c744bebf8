/*
 * Holds one page of a rank list and converts it between this object and a TDR buffer. Up to 50
 * entries are held in three arrays, and iPageSize tells how many of them are in use. pack and
 * unpack write or read the two header ints and then the first iPageSize entries of each array, one
 * array after another. load reads all 50 entries of each array, and visualize prints the fields as
 * text in the same order. The byte-array overloads of pack, unpack, load and getSizeInfo check the
 * buffer, then pass a buffer wrapper to the matching overload that does the work.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPureRankPageRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Size of each of the three arrays, and the upper limit that checkPageSize allows for
        /// iPageSize.
        /// </summary>
        private const int MaxRankCount = 50;

        /// <summary>
        /// Page number, always the first value written or read, ahead of iPageSize.
        /// </summary>
        public int iPageid;
        /// <summary>
        /// Number of entries in use in each array. checkPageSize keeps it within 0..MaxRankCount
        /// before any loop in pack, unpack or visualize uses it as an index bound.
        /// </summary>
        public int iPageSize;
        /// <summary>
        /// The three arrays share the index range 0..iPageSize-1. In the buffer each array is
        /// written as one whole block after the previous one, not entry by entry.
        /// </summary>
        public PureRankNode[] astRankList;
        public int[] VIPLevList;
        public SignatureData[] astSignatureList;

        /// <summary>
        /// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; with both versions
        /// at 1, a cutVer of 0 or 5 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        /// <summary>
        /// Fills every slot up front so pack, unpack and load can call methods on any entry without
        /// null checks; VIPLevList needs no fill because int elements start at 0.
        /// </summary>
        public CSPureRankPageRes()
        {
            astRankList = new PureRankNode[MaxRankCount];
            for (int i = 0; i < MaxRankCount; i++)
            {
                astRankList[i] = new PureRankNode();
            }
            VIPLevList = new int[MaxRankCount];
            astSignatureList = new SignatureData[MaxRankCount];
            for (int i = 0; i < MaxRankCount; i++)
            {
                astSignatureList[i] = new SignatureData();
            }
        }

        /// <summary>
        /// Returns success without touching any field, since the constructor has already set up the
        /// arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a count outside 0..50: -1 gives TDR_ERR_MINUS_REFER_VALUE, 51 gives
        /// TDR_ERR_REFER_SURPASS_COUNT, and both 0 and 50 pass.
        /// </summary>
        private TdrError.ErrorType checkPageSize()
        {
            if (0 > iPageSize)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (MaxRankCount < iPageSize)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// updated only on success, so after a failure the caller's values stay as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Takes the buffer back from the writer, and only after success.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Layout for iPageSize = 3 is iPageid, iPageSize, 3 rank nodes, 3 VIP ints, then 3
        /// signatures; entries 3..49 are left out.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = destBuf.writeInt32(iPageid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // iPageSize is written before it is checked, so an out-of-range count fails only after
            // both header ints are already in destBuf.
            ret = destBuf.writeInt32(iPageSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Checked before each of the three loops so that no index can run past the end of an
            // array.
            TdrError.ErrorType check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = astRankList[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = destBuf.writeInt32(VIPLevList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = astSignatureList[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // ret holds the last write's result; when iPageSize is 0 no loop runs, and ret is the
            // successful result of writing iPageSize.
            return ret;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, showing how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// The count comes from the buffer and is checked before any entry is read. Entries at and
        /// past iPageSize keep whatever they held before.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = srcBuf.readInt32(ref iPageid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iPageSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            TdrError.ErrorType check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = astRankList[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = srcBuf.readInt32(ref VIPLevList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = astSignatureList[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads a fixed layout that holds all 50 entries of each array, whatever iPageSize says,
        /// and never range-checks iPageSize. disableEndian is called on the reader before anything
        /// is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            if (cutVer == 0u || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = srcBuf.readInt32(ref iPageid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iPageSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reads all MaxRankCount nodes first, then all VIP ints, then all signatures, in the
            // same block order that pack uses.
            for (int i = 0; i < MaxRankCount; i++)
            {
                ret = astRankList[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            for (int i = 0; i < MaxRankCount; i++)
            {
                ret = srcBuf.readInt32(ref VIPLevList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            for (int i = 0; i < MaxRankCount; i++)
            {
                ret = astSignatureList[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// buffer receives the text even when visualize fails partway, so it may hold a partial
        /// dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the two header ints, then each rank node under an indexed label, then VIPLevList
        /// on one line, then each signature, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageid]", "{0:d}", new object[] { iPageid });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageSize]", "{0:d}", new object[] { iPageSize });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            TdrError.ErrorType check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                // Null slots are skipped. The constructor fills every slot, so this only matters
                // if a caller has replaced one with null.
                if (astRankList[i] == null)
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed through unchanged; otherwise child entries go one
                // level deeper, so an indent of 2 becomes 3.
                int childIndent = indent < 0 ? indent : indent + 1;
                ret = astRankList[i].visualize(ref destBuf, childIndent, separator);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            // The VIP levels print on one line: the printArray header, then " value" for each
            // entry, then the separator character. For example, levels 1, 4, 7 add " 1 4 7" before
            // the separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[VIPLevList]", (long)iPageSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                ret = destBuf.sprintf(" {0:d}", new object[] { VIPLevList[i] });
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", new object[] { separator });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            check = checkPageSize();
            if (check != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return check;
            }
            for (int i = 0; i < iPageSize; i++)
            {
                if (astSignatureList[i] == null)
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSignatureList]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int childIndent = indent < 0 ? indent : indent + 1;
                ret = astSignatureList[i].visualize(ref destBuf, childIndent, separator);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Invalid buffer arguments give TDR_ERR_INVALID_BUFFER_PARAMETER; otherwise the result is
        /// whatever the reader overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
