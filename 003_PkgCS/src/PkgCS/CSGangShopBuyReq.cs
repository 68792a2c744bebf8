/*
 * Encodes, decodes and prints a message whose only content is one GangShopItem, handing each step
 * to that item's own methods. The byte-array overloads of pack, unpack, load and getSizeInfo check
 * the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and call the matching buffer
 * overload. The buffer overloads clamp the version and then defer to stItem. Nothing is written
 * outside stItem, so the encoded message is exactly the item's bytes.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    public class CSGangShopBuyReq : tsf4g_csharp_interface {
        
        /// <summary>
        /// Created by the constructor, so pack, unpack, load and visualize can call into it
        /// directly. Setting it to null would make those calls throw a NullReferenceException.
        /// </summary>
        public GangShopItem stItem;
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public CSGangShopBuyReq() {
            this.stItem = new GangShopItem();
        }
        
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size past the array's end, before building the write
        /// buffer. For example, a 16-byte array with size 20 gets the invalid-parameter code.
        /// buffer and usedSize change only on success, so after an error the caller keeps its
        /// previous values.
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
                // Points the caller's reference at the start the write buffer reports, then
                // records how many bytes the item took.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Version 0 and any version above CURRVERSION fall back to CURRVERSION, so 0 becomes 1
            // and 7 becomes 1. With both constants at 1, every cutVer reaches the base check as 1
            // and is then passed on to stItem.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            iRet = this.stItem.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails, so it tells how far the read
        /// buffer got before the error.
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
            // load differs from unpack only by this call. srcBuf is passed by ref, so the changed
            // endian setting stays on the caller's buffer after load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            iRet = this.stItem.load(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Builds a fresh TdrVisualBuf and fills it through the buffer overload. Its text is copied
        /// to buffer even when an error code comes back, so partial output is still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItem]", true);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // A negative indent reaches the item unchanged, so -1 stays -1. An indent of 0 or more
            // goes one level deeper, so 2 becomes 3 and the item's lines sit under the [stItem]
            // label.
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
        /// Checks only the array length and size, then builds a read buffer and returns whatever
        /// the overload below returns.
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
        /// Reads nothing and leaves sizeInfo untouched. It returns this fixed error code for any
        /// input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FOR_THE_UNION_TYPE;
        }
    }
}
