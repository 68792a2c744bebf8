/*
 * Serialises a pair made of a 32-bit function id and a mark string held as zero-terminated bytes
 * in a 64-byte array. pack writes the id first, then a reserved four-byte length, the string bytes
 * and a zero, and finally writes the length back into its slot. unpack reads in the same order and
 * checks the length against the remaining input, the array size and the terminator position. load
 * reads the id and then a fixed 64-byte field with no length prefix, after calling disableEndian
 * on the reader. Byte-array overloads validate the array and delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class FunctionMarkData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Encoded first, as four bytes, ahead of the string.
        /// </summary>
        public int iFunctionId;
        /// <summary>
        /// Mark bytes. The constructor's 64-byte size caps the string at 63 bytes plus the
        /// terminator.
        /// </summary>
        public byte[] szMark;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public FunctionMarkData() {
            // This 64 must match the limit in pack and the fixed read in load. unpack checks
            // incoming lengths against it with GetLength.
            szMark = new byte[64];
        }

        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before anything is
        /// written. On failure, buffer and usedSize stay as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();

                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer = 0) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Every cutVer ends up as 1 here: 0 and values above CURRVERSION are both replaced by
            // CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The id comes before the string in the layout, and unpack reads it back in the same
            // order.
            iRet = destBuf.writeInt32(iFunctionId); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Position of the four-byte length slot, which is reserved now and filled only once
            // the string's size is known.
            int szLenPos = (int)(destBuf.getUsedSize());

            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The stored length counts bytes written from this point.
            int szBeginPos = (int)(destBuf.getUsedSize());

            int tmpStringSize = 0;

            tmpStringSize = TdrTypeUtil.cstrlen(szMark);

            // A count of 64 or more leaves no room for the terminator in the 64-byte field.
            if (tmpStringSize >= 64) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szMark, tmpStringSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Terminator written explicitly, since writeCString wrote only the counted bytes.
            iRet = destBuf.writeUInt8((System.Byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // String bytes plus terminator. For example, iFunctionId followed by "ok" packs as 4 +
            // 4 + 3 = 11 bytes, with 3 stored in the length slot.
            System.UInt32 szLen = (System.UInt32)((int)(destBuf.getUsedSize()) - szBeginPos);

            // Fills the slot reserved at szLenPos with the measured length.
            iRet = destBuf.writeUInt32(szLen, szLenPos); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// The reader is limited to size bytes. usedSize is reported even when unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize(); 

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If a later string check fails, iFunctionId already holds the value read here.
            iRet = srcBuf.readInt32(ref iFunctionId); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            uint szLen = 0;
            // Length prefix written by pack just after the id.
            iRet = srcBuf.readUInt32(ref szLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The length must fit in the unread input, must fit in the 64-byte array, and must be
            // at least 1 for the terminator. These are checked in that order.
            if (szLen > (uint)(srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (szLen > szMark.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > szLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Reads exactly szLen bytes, terminator included, into szMark.
            iRet = srcBuf.readCString(ref szMark, (int)szLen); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The final byte read must be zero.
            if (0 != szMark[szLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // No earlier zero is allowed. For example, a length of 3 with bytes "a", 0, 0 gives 1
            // + 1 = 2, not 3, so it is rejected.
            int hostStrLen = TdrTypeUtil.cstrlen(szMark) + 1; 
            if (szLen != hostStrLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }




            return iRet;
        }

        /// <summary>
        /// Same argument checks as unpack, then load's buffer overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer = 0) {
            // Only load turns off the reader's endian handling before reading.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The id is read the same way as in unpack.
            iRet = srcBuf.readInt32(ref iFunctionId); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // No length prefix here: load asks readCString for the whole 64-byte field after the
            // id.
            int szInd = 64; 
            iRet = srcBuf.readCString(ref szMark, szInd); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer receives the text even when printing stops with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The id is printed in decimal first, then the mark string. Printing stops at the
            // first failure.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFunctionId]", "{0:d}",iFunctionId ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Passes the raw szMark bytes to printString under the label [szMark].
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMark]", szMark); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet; 
        }

        /// <summary>
        /// Builds a reader and passes it on. The outcome is fixed by the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    }
}
