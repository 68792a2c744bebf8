/*
 * Carries an ID and a one-byte flag and serialises them in a fixed order: dwID as a 32-bit
 * unsigned value, then bCanUse as an 8-bit one. pack writes through a TdrWriteBuf, while unpack
 * and load read back through a TdrReadBuf in the same order, so both sides must change together if
 * fields are added or reordered. The byte-array overloads only validate the array and delegate to
 * the wrapper overloads. Bad buffers yield TDR_ERR_INVALID_PARAMETER and a version below
 * BASEVERSION yields TDR_ERR_WRONG_VERSION.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    
    
    public class CSTowerCanUse : tsf4g_csharp_interface {
        
        /// <summary>
        /// Written first when packing and filled first when reading.
        /// </summary>
        public uint dwID;
        
        /// <summary>
        /// Written after dwID; visualize shows it as two hex digits.
        /// </summary>
        public byte bCanUse;
        
        public CSTowerCanUse() {
        }
        
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null)
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))) {
                // Returned for a null or empty array, or a size beyond the array length, before
                // any buffer is built.
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are set only when both writes succeed.
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 0, or any version above CURRVERSION, is replaced by CURRVERSION, e.g. 3 becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Each write's error is returned at once, so a failure on dwID skips bCanUse entirely.
            iRet = destBuf.writeUInt32(this.dwID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(this.bCanUse);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported whatever unpack returned.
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
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // If the dwID read succeeds but the bCanUse read fails, dwID already holds the new
            // value while bCanUse keeps its old one.
            iRet = srcBuf.readUInt32(ref this.dwID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref this.bCanUse);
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
            // disableEndian is called before the version check, so the reader is changed even when
            // the version is rejected.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Reads the same two fields in the same order as unpack, with the same partial-update
            // behaviour on failure.
            iRet = srcBuf.readUInt32(ref this.dwID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref this.bCanUse);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The string is filled from the visual buffer even if printing dwID or bCanUse failed.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // dwID prints in decimal and bCanUse as 0x followed by two hex digits, e.g. 1 prints
            // as 0x01 and 255 as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanUse]", "0x{0:x2}", this.bCanUse);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer == null)
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Validation matches the other byte-array overloads, but the delegated call can only
            // return one code.
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE;
        }
        
        /// <summary>
        /// Declared after the methods but used by all version checks; with both at 1, every
        /// accepted version ends as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
    }
}
