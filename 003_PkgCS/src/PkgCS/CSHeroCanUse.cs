/*
 * Holds one record, a 32-bit unsigned dwID and a one-byte bCanUse, and converts it to and from a
 * byte buffer or a readable text dump. Each operation has two overloads. The byte[] form checks
 * the array, wraps it in a TDR read, write or visual buffer, and calls the buffer form. The buffer
 * form does the field work, always in the order dwID then bCanUse. pack, unpack and load share
 * that order, so the order must match on every side. load differs from unpack only in first
 * calling disableEndian on the source buffer.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    public class CSHeroCanUse : tsf4g_csharp_interface {
        
        public uint dwID;
        
        public byte bCanUse;
        
        public CSHeroCanUse() {
        }
        
        /// <summary>
        /// There is nothing to set up, so this always reports success and leaves both fields
        /// untouched.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array, before wrapping it.
        /// buffer and usedSize are written back only when packing succeeds, so on any error the
        /// caller's usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null)
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))) {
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
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both version
            // constants at 1, inputs 0, 1 and 7 all end as 1, so the BASEVERSION test that follows
            // passes.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Fields go out in declaration order. Each write's error is returned at once, and any
            // earlier field stays in destBuf.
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
        
        /// <summary>
        /// Unlike pack, this copies usedSize from the read buffer even when unpacking fails, so it
        /// shows how far reading got before the error.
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
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Reads straight into the fields, so if reading bCanUse fails, dwID has already been
            // overwritten with the new value.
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
            // This call is the only difference from unpack. It runs before the version check, so
            // it applies to srcBuf even when load then returns a version error.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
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
        
        /// <summary>
        /// Builds a fresh TdrVisualBuf on each call and returns its text even when printing stopped
        /// at an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // dwID prints in decimal and bCanUse as two hex digits, so a flag of 1 shows as 0x01.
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
        
        /// <summary>
        /// Checks the array like the other wrappers do, but the overload it calls never reads the
        /// buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer == null)
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns this error code and never assigns sizeInfo.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE;
        }
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
    }
}
