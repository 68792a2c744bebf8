/*
 * Serializes a message holding a count and a fixed array of 64 BossMapFriends records, and hands
 * each element's work to BossMapFriends. pack and unpack write or read the count, then only the
 * first iCount elements back to back in their variable-length form, passing the same cutVer down.
 * load reads all 64 elements in their fixed layout, and visualize prints the count and each
 * element's fields one indent level deeper. The byte[] overloads wrap the caller's array, delegate
 * to the buffer overloads and stop at the first error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBossMapNtf : tsf4g_csharp_interface
    {
        public int iCount;
        /// <summary>
        /// The constructor creates all 64 elements, so unpack and load fill them in place without
        /// allocating.
        /// </summary>
        public BossMapFriends[] astBossMapFriends;

        public CSBossMapNtf()
        {
            astBossMapFriends= new BossMapFriends[64];
            for (int i_astBossMapFriends_1 = 0; i_astBossMapFriends_1 < 64; i_astBossMapFriends_1++)
            {
                astBossMapFriends[i_astBossMapFriends_1] = new BossMapFriends();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // On success buffer is reassigned from destBuf and usedSize is set; after a
                // failure neither changes.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or any value above 1 becomes 1, and that value is forwarded to every
            // element's pack.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = destBuf.writeInt32(this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // When the count is outside 0..64, it has already been written to destBuf by the time
            // the error returns.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (64 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            // Element sizes vary with their string lengths, so elements follow one another with no
            // per-element size field or padding.
            for (int i_astBossMapFriends_1 = 0; i_astBossMapFriends_1 < this.iCount; i_astBossMapFriends_1++)
            {
                iRet = this.astBossMapFriends[i_astBossMapFriends_1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize reports the bytes consumed even when an element fails partway through.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // iCount keeps the value read even when it is rejected here.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (64 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            // Elements past iCount are not touched, so they keep whatever an earlier unpack or
            // load left in them.
            for (int i_astBossMapFriends_1 = 0; i_astBossMapFriends_1 < this.iCount; i_astBossMapFriends_1++)
            {
                iRet = astBossMapFriends[i_astBossMapFriends_1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load does not loop over iCount. It reads all 64 fixed-size elements of 328 bytes
            // each, so the whole layout is 4 + 64 × 328 = 20996 bytes.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            for (int i_astBossMapFriends_1 = 0; i_astBossMapFriends_1 < 64; i_astBossMapFriends_1++)
            {
                // Each element's load calls disableEndian again on the same srcBuf before its own
                // reads.
                iRet = astBossMapFriends[i_astBossMapFriends_1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (64 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            for (int i_astBossMapFriends_1 = 0; i_astBossMapFriends_1 < this.iCount; i_astBossMapFriends_1++)
            {
                if (null == astBossMapFriends[i_astBossMapFriends_1])
                    continue; // NULL POINTER, CONTINUE
                // Prints an indexed header entry for the element before the element's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBossMapFriends]", i_astBossMapFriends_1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // A negative indent is passed down unchanged; otherwise children print one level
                // deeper, so indent 0 gives 1.
                if (0 > indent)
                    iRet = astBossMapFriends[i_astBossMapFriends_1].visualize(ref destBuf, indent, separator);
                else
                    iRet = astBossMapFriends[i_astBossMapFriends_1].visualize(ref destBuf, indent+1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

    }
}
