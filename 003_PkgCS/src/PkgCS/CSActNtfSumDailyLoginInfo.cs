/*
 * Holds one signed 32-bit count, iAwardDays, and converts it to and from the TDR binary form used
 * by tsf4g_csharp_interface types. The byte-array pack, unpack and load overloads check the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads
 * clamp the cut version and then move the single field. visualize renders the field as labelled
 * text, and getSizeInfo only ever returns a fixed negative error code.
 */
namespace PkgCS {
    public class CSActNtfSumDailyLoginInfo : tsf4g_csharp_interface {
        public int iAwardDays;
        public CSActNtfSumDailyLoginInfo() {
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             // A null or empty array, or a size claiming more bytes than the array holds, is
             // rejected before any writer is built, so buffer and usedSize keep their old values.
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
             tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
             // buffer and usedSize are written back only on success, so after a failed pack the
             // caller still sees the array and count it passed in.
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version: for example 0 or
            // 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            // BASEVERSION and CURRVERSION are both 1 and cutVer is unsigned, so the clamped value
            // is always 1 and this check passes for any input.
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = destBuf.writeInt32(iAwardDays);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
             // usedSize is set even when unpack fails, so it shows how much the reader consumed
             // before it stopped.
             usedSize = srcBuf.getUsedSize();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = srcBuf.readInt32(ref iAwardDays);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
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
            // load reads the same single field as unpack; calling disableEndian on the reader
            // first is the only difference between the two paths.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = srcBuf.readInt32(ref iAwardDays);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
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
            // The value prints in decimal under the label [iAwardDays], so 3 prints as 3.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardDays]", "{0:d}", iAwardDays);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks for an empty array and an oversize size, then hands a reader over the bytes
            // to the overload below.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Whatever the buffer holds, the result is this fixed negative code, and sizeInfo is
            // left as it was.
            return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(25)));
        }
        /// <summary>
        /// Both versions are 1, so only one layout exists; the pack, unpack and load overloads
        /// check cutVer against these two values.
        /// </summary>
        public static readonly uint BASEVERSION =  1;
        public static readonly uint CURRVERSION =  1;
    };
}
