/*
 * Encodes and decodes a reply of a signed one-byte result, an unsigned 32-bit value and a
 * GangShopItem, laid out in that order. The layout is byte for byte the same as the buy reply's.
 * pack writes the three fields in sequence, and unpack and load read them back in the same
 * sequence, so reordering on one side misreads the other. The byte-array overloads validate and
 * wrap the caller's array before reaching the buffer overloads, and visualize prints the fields
 * with the item nested one level deeper.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    
    
    public class CSGangShopStockRes : tsf4g_csharp_interface {
        
        /// <summary>
        /// Encoded as one byte by writeInt8 and printed as two hex digits by visualize.
        /// </summary>
        public sbyte chResult;
        
        /// <summary>
        /// Encoded as four bytes directly after chResult, so it starts one byte into this message.
        /// </summary>
        public uint dwExploit;
        
        /// <summary>
        /// Created by the constructor. Its bytes start five bytes in, so an item of 12 bytes makes
        /// the message 17 bytes.
        /// </summary>
        public GangShopItem stItem;
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public CSGangShopStockRes() {
            this.stItem = new GangShopItem();
        }
        
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Null arrays, empty arrays and sizes above the array length return the invalid-parameter
        /// code before any buffer is built. buffer and usedSize are only updated after a successful
        /// pack.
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
            // Both 0 and any value above CURRVERSION are replaced by CURRVERSION, so a request for
            // version 2 is packed as 1. The clamped value is what stItem sees.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_LOWER_THAN_ALLOWED_MIN_VERSION;
            }
            // Each step returns on its first error, so the later fields are not written once one
            // fails. A full buffer at dwExploit, for example, stops before stItem.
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
        /// Sets usedSize even when unpack fails, showing how many bytes the read buffer consumed.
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
            // Reads follow the order pack writes in. A read error leaves earlier fields updated
            // and later fields at their old values.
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
            // This call is the only difference from unpack. srcBuf is a ref parameter, so the
            // caller's buffer keeps the change.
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
        /// A fresh TdrVisualBuf is filled and its text copied out, even when an error is returned
        /// part-way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The x2 format gives two hex digits for the sbyte, so -1 prints as 0xff and 3 as
            // 0x03. dwExploit on the next call prints in decimal.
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
            // A negative indent reaches the item unchanged. Otherwise it grows by one, so 2
            // becomes 3 and the item's lines sit under the [stItem] label.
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
        /// Checks only length and size. It then returns the result of the overload below.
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
