/*
 * Moves a nickname, held as a zero-terminated byte string in a 128-byte array, between memory and
 * the TDR binary form. pack writes a four-byte length placeholder, then the string bytes and a
 * zero, then writes the measured length back into the placeholder. unpack reads that length and
 * checks it against the unread input, the array size and where the first zero falls before
 * accepting the data. load instead reads the whole 128-byte field with no length prefix, after
 * calling disableEndian on the reader. The byte-array overloads validate and wrap the array, then
 * delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSNickNameNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// The string bytes. The 128-byte size set in the constructor means pack accepts at most
        /// 127 bytes plus the terminator.
        /// </summary>
        public byte[] szNickname;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CSNickNameNtf() {
            // This 128 must agree with the limits in pack and load. unpack compares incoming
            // lengths against it through GetLength.
            szNickname = new byte[128];
        }

        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond the array. The buffer and usedSize
        /// outputs are only set after a successful pack.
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

            // 0 or a version above CURRVERSION becomes CURRVERSION, which is 1 here.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Records where the length belongs, then reserves four bytes for it. The string's
            // length is only known after the string is written.
            int szLenPos = (int)(destBuf.getUsedSize());

            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Start of the string bytes. The stored length is measured from here.
            int szBeginPos = (int)(destBuf.getUsedSize());

            int tmpStringSize = 0;

            // Counts the bytes up to the first zero, so any bytes after an earlier zero in the
            // array are not sent.
            tmpStringSize = TdrTypeUtil.cstrlen(szNickname);

            // A count of 128 or more would leave no byte for the terminator within the 128-byte
            // field.
            if (tmpStringSize >= 128) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szNickname, tmpStringSize); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Adds the terminator explicitly, because writeCString was given only the bytes before
            // it.
            iRet = destBuf.writeUInt8((System.Byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Bytes since szBeginPos, which is the string plus its terminator. For example, "abc"
            // gives 4, so the whole record is 4 + 4 = 8 bytes.
            System.UInt32 szLen = (System.UInt32)((int)(destBuf.getUsedSize()) - szBeginPos);

            // Writes the length into the slot reserved at szLenPos.
            iRet = destBuf.writeUInt32(szLen, szLenPos); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // Set whether unpack succeeded or not.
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

            uint szLen = 0;
            // Reads the length prefix that pack wrote before the string.
            iRet = srcBuf.readUInt32(ref szLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The declared length must fit in the unread input, must fit in the 128-byte array,
            // and must be at least 1 to hold the terminator. These are tested in that order, so a
            // length of 0 fails as too small.
            if (szLen > (uint)(srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (szLen > szNickname.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > szLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Copies exactly szLen bytes into the array, terminator included.
            iRet = srcBuf.readCString(ref szNickname, (int)szLen); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The last byte read must be the zero terminator.
            if (0 != szNickname[szLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must be that last byte. For example, a length of 4 with bytes "ab",
            // 0, 0 gives a cstrlen of 2, so 2 + 1 = 3 differs from 4 and the string is rejected.
            int hostStrLen = TdrTypeUtil.cstrlen(szNickname) + 1; 
            if (szLen != hostStrLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }




            return iRet;
        }

        /// <summary>
        /// Same checks as unpack, then load's buffer overload.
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
            // Only load switches off the reader's endian handling.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // load has no length prefix, so it asks readCString for the full 128-byte field.
            int szInd = 128; 
            iRet = srcBuf.readCString(ref szNickname, szInd); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Copies out the dump text even if the buffer overload fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Passes the raw byte array, labelled [szNickname], to printString.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet; 
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    }
}
