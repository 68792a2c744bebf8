/*
 * Encodes and decodes a reply made of a signed one-byte result, an unsigned 32-bit value and a
 * GangShopItem, in that fixed order. pack writes chResult, then dwExploit, then stItem, and unpack
 * and load read them back in the same order. Reordering on one side would misalign the other. The
 * byte-array overloads validate and wrap the caller's array before calling the buffer overloads,
 * and visualize renders the same three fields as indented text.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    public class CSGangShopBuyRes : tsf4g_csharp_interface {
        
        /// <summary>
        /// Written as a single byte by writeInt8 and printed in hex by visualize.
        /// </summary>
        public sbyte chResult;
        
        /// <summary>
        /// Written as four bytes right after chResult, so it starts one byte into this message's
        /// encoding.
        /// </summary>
        public uint dwExploit;
        
        /// <summary>
        /// Set by the constructor. Its bytes follow the first five, so an item that packs to 8
        /// bytes gives a 13-byte message.
        /// </summary>
        public GangShopItem stItem;
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public CSGangShopBuyRes() {
            this.stItem = new GangShopItem();
        }
        
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Null arrays, empty arrays and sizes above the array length all return the
        /// invalid-parameter code before any write. On a packing error, buffer and usedSize keep
        /// whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both 0 and anything above CURRVERSION become CURRVERSION, so 0 becomes 1 and 3
            // becomes 1. The clamped value is what stItem receives.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            // Each write returns on its first error, so once one step fails the later fields are
            // not written. A buffer that fills up at dwExploit, for example, stops before stItem.
            iRet = destBuf.writeInt8(this.chResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwExploit);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = this.stItem.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// usedSize is set whether or not decoding succeeded, giving how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            // Fields are read in the order pack wrote them. After a read error, the fields read
            // before it hold new values and the rest keep their old ones.
            iRet = srcBuf.readInt8(ref this.chResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwExploit);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = this.stItem.unpack(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // This call is the only difference from unpack. Because srcBuf is a ref parameter, the
            // change stays on the caller's buffer after return.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            iRet = srcBuf.readInt8(ref this.chResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwExploit);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = this.stItem.load(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// The collected text is copied out even when an error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The x2 format prints the sbyte as two hex digits, so a result of -1 appears as 0xff
            // and 10 as 0x0a. dwExploit on the next call prints in plain decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", this.chResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExploit]", "{0:d}", this.dwExploit);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItem]", true);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // A negative indent is handed to the item unchanged. Otherwise the item is indented
            // one level past the [stItem] label, so 0 becomes 1.
            if ((0 > indent)) {
                iRet = this.stItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stItem.visualize(ref destBuf, (indent + 1), separator);
            }
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Checks only the array length and size. The result is whatever the overload below
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged. It returns this fixed error code for every
        /// input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FOR_THE_UNION_TYPE;
        }
    }
}
