/*
 * Serializes a fixed record made of a 32-bit map UID, one SendTroopsData and one TroopsDataDetail,
 * in that order, through the tsf4g TDR buffers. The byte-array overloads only validate and wrap
 * the array and then call the stream overloads. The stream overloads clamp cutVer and pass that
 * same value down to both nested members, so the whole record is cut to one version. pack, unpack,
 * load and visualize walk the three members in the same sequence, so the write order and the read
 * order must stay identical when members change. construct resets the UID to 0 and then constructs
 * the two nested members.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    public class CSTroopsNtfData : tsf4g_csharp_interface
    {
        /// <summary>
        /// This UID is 32 bits and is written with writeUInt32, while the map UID in
        /// CSTroopsInfoNtf is 64 bits, so the two layouts are not interchangeable.
        /// </summary>
        public uint dwMapUID;
        public SendTroopsData stTroopsDataList;
        public TroopsDataDetail stTroopsDataListDetail;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CSTroopsNtfData()
        {
            // Both nested members exist from construction on, and every other method relies on
            // this when it calls into them.
            stTroopsDataList = new SendTroopsData();
            stTroopsDataListDetail = new TroopsDataDetail();
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only the UID is reset here. The nested members reset through their own construct,
            // and the first failure is returned at once, so the detail member is skipped if the
            // list member fails.
            dwMapUID = (uint)0;
            iRet = stTroopsDataList.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stTroopsDataListDetail.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array, or a size beyond the array's length fails before any
            // wrapper is made.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On failure, the caller's buffer and usedSize stay as passed in, even if the nested
            // members had already written part of the record.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, so 0 and 3 both
            // become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The four UID bytes come first, and the two nested members follow directly. This
            // class writes nothing between them, so a reader has to know each member's layout to
            // find where the next one starts.
            iRet = destBuf.writeUInt32(dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The clamped cutVer, not the caller's original value, is passed down, so both nested
            // members use the same version as this record.
            iRet = stTroopsDataList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stTroopsDataListDetail.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even after a failure, so a caller can see how many bytes were
            // consumed before decoding stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads mirror pack exactly: UID, then list, then detail. A failure at any step stops
            // decoding and leaves the later members as they were.
            iRet = srcBuf.readUInt32(ref dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stTroopsDataList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stTroopsDataListDetail.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check; the same reader then goes into both nested load
            // calls below.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The nested members use their own load rather than unpack, so they follow the same
            // load path as this record.
            iRet = stTroopsDataList.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stTroopsDataListDetail.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]", "{0:d}", dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This prints the header line for the nested member at this record's indent, before
            // the member's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTroopsDataList]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed down unchanged; otherwise the member is printed one
            // level deeper, so 0 becomes 1.
            if (0 > indent)
            {
                iRet = stTroopsDataList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stTroopsDataList.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTroopsDataListDetail]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stTroopsDataListDetail.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stTroopsDataListDetail.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // The method always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never
            // written.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
