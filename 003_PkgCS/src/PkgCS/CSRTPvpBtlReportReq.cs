/*
 * Serializes a message that holds one byte, bReserve, through the tsf4g_tdr_csharp buffers, and
 * can also print it as text. Each byte-array overload of pack, unpack, load and getSizeInfo checks
 * the array, wraps its first size bytes in a TdrWriteBuf or TdrReadBuf, and calls the matching
 * buffer overload. The buffer overloads of pack, unpack and load clamp cutVer and then move
 * bReserve with writeUInt8 or readUInt8. Reads store into the field of this same instance, so each
 * successful unpack or load replaces its earlier value. load works like unpack, except that it
 * first calls disableEndian on the read buffer.
 */
namespace PkgCS
{
    public class CSRTPvpBtlReportReq : tsf4g_csharp_interface
    {
        public CSRTPvpBtlReportReq() {
        }
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// This is the only field on the wire. pack emits it with writeUInt8, and unpack and load
        /// read it back into this field.
        /// </summary>
        public byte bReserve;
        /// <summary>
        /// Sets nothing and returns TDR_NO_ERROR. bReserve keeps the C# default of 0 until it is
        /// assigned or read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // A null or empty array, or a size larger than the array, returns the write-buffer
            // error before anything is written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_WRITE_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,(int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced from the write buffer only on success. On any error
            // both keep the values the caller passed.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, so both 0 and 7
            // end up as 1. A clamped value still below BASEVERSION returns TDR_ERR_USER before
            // anything is written.
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            // Any error from writeUInt8 is returned unchanged to the caller.
            iRet = destBuf.writeUInt8(bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not the inner unpack succeeded, so it is updated
            // even when ret is an error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same clamp as pack. A cutVer of 0 means the current version.
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            // Overwrites bReserve on this instance with the byte read from srcBuf.
            iRet = srcBuf.readUInt8(ref bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            // As in unpack, usedSize is set even when load returns an error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // This call is the only difference from unpack. It runs before the version check, so
            // srcBuf is changed even when TDR_ERR_USER is returned.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            iRet = srcBuf.readUInt8(ref bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            // The text is copied into buffer even when the inner visualize returned an error.
            buffer = (string)visualBuf.getVisualBuf();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The field is labelled [bReserve] and formatted with the .NET pattern 0x{0:x2}, so a
            // value of 10 prints as 0x0a and 255 prints as 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}" , this.bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            // Checks only the length and size, then defers to the overload below. sizeInfo is
            // never assigned, so the caller's value is left as it was.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The TDR_NO_ERROR start value is overwritten at once. This overload reads nothing
            // from srcBuf and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
}
