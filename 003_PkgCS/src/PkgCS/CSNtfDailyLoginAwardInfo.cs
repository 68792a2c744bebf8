/*
 * Serializes two fields, a uint32 dwYearMonth followed by a uint8 bAccuNum, through the TDR buffer
 * library. With no using directive, every TDR type is fully qualified. Some error codes are
 * written as negated integers cast to TdrError.ErrorType. The byte-array overloads validate the
 * array, wrap it, and call the buffer overloads, which clamp cutVer and then write or read
 * dwYearMonth before bAccuNum. pack, unpack and load all use that order, and visualize prints the
 * same two fields as text.
 */
namespace PkgCS {
    public class CSNtfDailyLoginAwardInfo : tsf4g_csharp_interface {
        public uint dwYearMonth;
        /// <summary>
        /// The constructor leaves both fields at 0, and construct changes neither of them.
        /// </summary>
        public byte bAccuNum;
        public CSNtfDailyLoginAwardInfo() {
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             // A null or empty array, or a size larger than the array, returns a negated integer
             // cast to the error enum inside unchecked.
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
             tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
             // buffer and usedSize are written back only when the inner pack returns TDR_NO_ERROR.
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or any value above CURRVERSION, becomes CURRVERSION. With both constants
            // at 1, cutVer 0 or 3 ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            // A cutVer below BASEVERSION returns another negated integer cast to the error enum.
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            // dwYearMonth goes first and bAccuNum second, and unpack and load read them in that
            // order. Each write returns its error at once, so a short buffer can stop after the
            // first field.
            iRet = destBuf.writeUInt32(dwYearMonth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            iRet = destBuf.writeUInt8(bAccuNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
             if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
             tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
             // usedSize is set whether or not unpack succeeded.
             usedSize = srcBuf.getUsedSize();
             return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = srcBuf.readUInt32(ref dwYearMonth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            iRet = srcBuf.readUInt8(ref bAccuNum);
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
            // Calling disableEndian on the source buffer before reading is the only thing that
            // differs from unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
            if (BASEVERSION > cutVer) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(9))); }
            iRet = srcBuf.readUInt32(ref dwYearMonth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            iRet = srcBuf.readUInt8(ref bAccuNum);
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
            // dwYearMonth prints in decimal. bAccuNum prints as two hex digits, so 12 shows as
            // 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwYearMonth]", "{0:d}", dwYearMonth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAccuNum]", "0x{0:x2}", bAccuNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array's length against size, then builds a read buffer and forwards
            // to the overload below.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) { return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(19))); }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type defines no size field, so this returns the same negated code on every call
            // and leaves sizeInfo untouched.
            return unchecked ((tsf4g_tdr_csharp.TdrError.ErrorType)(-(int)(25)));
        }
        /// <summary>
        /// These are declared after the methods, but as static readonly fields they are initialized
        /// before the version checks read them.
        /// </summary>
        public static readonly uint BASEVERSION =  1;
        public static readonly uint CURRVERSION =  1;
    };
}
