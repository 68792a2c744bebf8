/*
 * Holds a request with up to 64 unsigned IDs and turns it into bytes and back. pack and unpack
 * move a 32-bit count followed by that many 32-bit IDs, while load reads the count and then all 64
 * IDs as a fixed-size block. The byte[] overloads check the buffer and wrap it in a reader or
 * writer before delegating to the buffer-based overloads. visualize prints the count and the used
 * IDs on one line. Errors are returned as TdrError.ErrorType values, some built from negative
 * integers, and every method returns at the first one.
 */
namespace PkgCS {
    public class CSActivityMarkReq : tsf4g_csharp_interface {
        /// <summary>
        /// How many leading entries of ActID are meaningful for pack, unpack and visualize; those
        /// methods accept only 0 through 64.
        /// </summary>
        public int iCount;
        /// <summary>
        /// Allocated once at 64 entries, all zero, and reused by every read; IDs past iCount are
        /// neither cleared nor written by pack.
        /// </summary>
        public uint[] ActID;
        public CSActivityMarkReq() {
            ActID = new uint[64];
        }
        /// <summary>
        /// Returns success without touching iCount or ActID, so it does not reset an object that
        /// was already filled.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             // Rejects null, empty arrays and a size larger than the array with a negative error
             // code before anything is written.
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
             tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
             // buffer and usedSize change only when packing succeeds.
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // With both versions at 1, any cutVer ends up as 1 here, so the check below does not
            // fire with the current values.
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // For iCount 2 and ActID starting {7, 9}, the output is the count 2 followed by 7 and
            // 9, three 32-bit values in all.
            iRet = destBuf.writeInt32(iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            // Counts outside 0..64 return distinct negative codes, one for negative values and one
            // for values above the array size.
            if (0 > iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(6))); }
            if (64 < iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(7))); }
            for (int i=0; i<iCount; ++i) {
            iRet = destBuf.writeUInt32(ActID[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
             // usedSize reports the bytes consumed even when unpack stops with an error.
             usedSize = srcBuf.getUsedSize();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = srcBuf.readInt32(ref iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            if (0 > iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(6))); }
            // Keeps the read loop within the 64-element array even if the stream claims more.
            if (64 < iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(7))); }
            for (int i=0; i<iCount; ++i) {
            iRet = srcBuf.readUInt32(ref ActID[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
             usedSize = srcBuf.getUsedSize();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before the first read, so it governs every value this load reads.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // iCount is stored as read with no range check, and the loop then reads all 64 IDs
            // regardless, so a load always consumes the count plus 64 IDs.
            iRet = srcBuf.readInt32(ref iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            for (int i=0; i<64; ++i) {
            iRet = srcBuf.readUInt32(ref ActID[i]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
             tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
             buffer = destBuf.getVisualBuf();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed before the range checks, so an invalid count still shows up in
            // the output.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            if (0 > iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(6))); }
            if (64 < iCount) {return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(7))); }
        // Writes the array header; each used ID is then appended as a space and its decimal value,
        // and the separator closes the line, so IDs {7, 9} come out as " 7 9" followed by the
        // separator.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ActID]", iCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
        for (int i=0; i<iCount; ++i) {
        iRet = destBuf.sprintf(" {0:d}", ActID[i]);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
        }
        iRet = destBuf.sprintf("{0}", separator);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        /// <summary>
        /// Checks the length and size, then delegates to the reader overload, which returns a fixed
        /// negative code without reading.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always fails with the same negative code and leaves sizeInfo unchanged.
            return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(25)));
        }
        /// <summary>
        /// Version bounds used by pack, unpack and load to normalise cutVer.
        /// </summary>
        public static readonly uint BASEVERSION =  1;
        public static readonly uint CURRVERSION =  1;
    };
}
