/*
 * Pairs a 16-bit game-mode number with a one-byte can-use flag and serializes them as 3 bytes: the
 * UInt16 first, then the UInt8, with no length prefix. pack and unpack share that order, and load
 * reads the same order after calling disableEndian on the buffer. Unlike the other message types
 * here, its wrappers report TDR_ERR_INVALID_PARAMETER for bad arrays and TDR_ERR_WRONG_VERSION for
 * a version below BASEVERSION. Its getSizeInfo reports TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    public class CSGameModeCanUse : tsf4g_csharp_interface {
        
        /// <summary>
        /// Game mode number, written as two bytes ahead of bCanUse.
        /// </summary>
        public ushort wGameMode;
        
        /// <summary>
        /// Can-use flag stored as a raw byte; no value is checked, so any value from 0 to 255
        /// round-trips.
        /// </summary>
        public byte bCanUse;
        
        public CSGameModeCanUse() {
        }
        
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Bad arrays yield TDR_ERR_INVALID_PARAMETER here, not the
            // TDR_ERR_INVALID_BUFFER_PARAMETER used by the other message types, so callers
            // matching error codes must allow for both.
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
            // cutVer 0 or above CURRVERSION becomes CURRVERSION; a result below BASEVERSION fails
            // with TDR_ERR_WRONG_VERSION rather than TDR_ERR_CUTVER_TOO_SMALL.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Field order must match unpack and load: wGameMode, then bCanUse. For example, mode 3
            // with flag 1 packs as a 2-byte 3 followed by the byte 0x01.
            iRet = destBuf.writeUInt16(this.wGameMode);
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
            // Reads in the same order that pack wrote; swapping these two reads would put the flag
            // byte into the mode.
            iRet = srcBuf.readUInt16(ref this.wGameMode);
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
            // disableEndian is applied before the version check, so the passed buffer is changed
            // even when load then returns TDR_ERR_WRONG_VERSION; unpack does not call it.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            iRet = srcBuf.readUInt16(ref this.wGameMode);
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
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // wGameMode is printed in decimal and bCanUse as two-digit hex, so mode 3 with flag 1
            // shows as 3 and 0x01.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGameMode]", "{0:d}", this.wGameMode);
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
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE, and sizeInfo is never set.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VARIABLE_SIZE;
        }
        
        /// <summary>
        /// These are declared after the methods, but as static readonly fields they are initialized
        /// before any method reads them; both are 1, so every normalized cutVer equals 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
    }
}
