/*
 * Converts a campsite record, made of a nested land block followed by one camp index byte, to and
 * from the tdr binary format and to readable text. The byte-array overloads of pack, unpack and
 * load check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer
 * overloads. Those overloads settle the version and then handle the fields in a fixed order:
 * stLandBlock, then bCampIndex. Reading uses the same order as writing. visualize prints the same
 * two fields as text.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;
    
    
    public class CSCampsiteData : tsf4g_csharp_interface {
        /// <summary>
        /// Together with CURRVERSION this sets the range that cutVer is forced into; with both at
        /// 1, every accepted cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The constructor creates this, so pack, unpack, load and visualize can call into it
        /// without a null check.
        /// </summary>
        public CSLandBlock stLandBlock;
        
        public byte bCampIndex;
        
        public CSCampsiteData() {
            this.stLandBlock = new CSLandBlock();
        }
        
        /// <summary>
        /// Returns no error and leaves the current field values as they are.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any write; buffer
        /// and usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            //if success, refresh the buffer and usedsize
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet)) {
                // The caller's array reference is replaced with the one held by the write buffer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so 0 becomes 1 and 5
            // becomes 1.
            if (((cutVer == 0) 
                        || (cutVer > CSCampsiteData.CURRVERSION))) {
                cutVer = CSCampsiteData.CURRVERSION;
            }
            if ((cutVer < CSCampsiteData.BASEVERSION)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The land block must come before the index byte, because unpack and load read the
            // fields back in this order.
            iRet = this.stLandBlock.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bCampIndex);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when reading fails, so it shows how far the read
        /// got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer > CSCampsiteData.CURRVERSION))) {
                cutVer = CSCampsiteData.CURRVERSION;
            }
            if ((cutVer < CSCampsiteData.BASEVERSION)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failure here or at the next read leaves this object partly overwritten, because
            // each field is filled in place as it is read.
            iRet = this.stLandBlock.unpack(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bCampIndex);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// This is the same as unpack except for the disableEndian call, which is made on the
        /// caller's buffer passed by ref.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (cutVer > CSCampsiteData.CURRVERSION))) {
                cutVer = CSCampsiteData.CURRVERSION;
            }
            if ((cutVer < CSCampsiteData.BASEVERSION)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = this.stLandBlock.load(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bCampIndex);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// buffer is assigned even when an error is returned, so it can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // A negative indent is passed down unchanged, and any other indent is raised by one so
            // the land block's lines nest under its label; for example, indent 2 gives 3.
            if ((0 > indent)) {
                iRet = this.stLandBlock.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stLandBlock.visualize(ref destBuf, (indent + 1), separator);
            }
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The byte prints as two hex digits, so 10 appears as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCampIndex]", "0x{0:x2}", this.bCampIndex);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// After checking the array, this gives the same result as the overload below, and sizeInfo
        /// is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns this error, whatever the buffer holds, and does not write sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
