/*
 * Wraps a single CSActivityMarkNtf as a response and forwards every conversion to it. pack, unpack
 * and load first normalise cutVer, then pass the same buffer and version to the nested
 * notification, so the bytes this class writes or reads are exactly those of CSActivityMarkNtf
 * with nothing before or after. The byte[] overloads validate the buffer and create the reader,
 * writer or text buffer. visualize prints a header line for the nested object, then lets it print
 * its own fields one level deeper. Errors from the nested object are returned unchanged.
 */
namespace PkgCS {
    public class CSActivityMarkRes : tsf4g_csharp_interface {
        /// <summary>
        /// Created by the constructor and reused for every unpack and load, so reading overwrites
        /// its count and entries in place.
        /// </summary>
        public CSActivityMarkNtf stCSActivityMarkInfo;
        public CSActivityMarkRes() {
            stCSActivityMarkInfo = new CSActivityMarkNtf();
        }
        /// <summary>
        /// Returns success without calling the nested object's construct; the nested entries are
        /// those created by its constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             // Null, empty or too-short arrays give a negative error code before any writer is
             // created.
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
             tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
             // The caller's buffer and usedSize are updated only after the nested pack succeeds.
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Because both versions here are 1, cutVer is always 1 by the time it reaches the
            // nested object, which applies its own normalisation as well.
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // The nested pack enforces the 0..64 count rule, so a bad count surfaces here as its
            // error.
            iRet = stCSActivityMarkInfo.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
             // usedSize is filled in whether or not unpack succeeded.
             usedSize = srcBuf.getUsedSize();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // Reading goes through the nested unpack, which reads only as many entries as the
            // count it finds.
            iRet = stCSActivityMarkInfo.unpack(ref srcBuf, cutVer);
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
            // Set before the nested load, which sets it again on the same srcBuf.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // The nested load reads the count and all 64 entries, so this load consumes a fixed
            // amount.
            iRet = stCSActivityMarkInfo.load(ref srcBuf, cutVer);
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
        // The header line names the nested field; its contents come from the nested visualize
        // below.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSActivityMarkInfo]", true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
        // A negative indent is passed down as is; otherwise the nested fields go one level deeper,
        // so indent 0 puts them at 1.
        if (0 > indent)
        {
            iRet = stCSActivityMarkInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stCSActivityMarkInfo.visualize(ref destBuf, indent + 1, separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size only, then returns whatever the reader overload gives.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns a fixed negative code without reading, leaving sizeInfo as passed.
            return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(25)));
        }
        public static readonly uint BASEVERSION =  1;
        public static readonly uint CURRVERSION =  1;
    };
}
