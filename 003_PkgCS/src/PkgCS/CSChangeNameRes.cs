/*
 * Converts a reply with one field, the 32-bit integer iResulst, to and from the TDR binary form,
 * and also to a text dump. Each byte-array entry point checks the array and size, wraps the array
 * in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off to the overload that takes that
 * buffer, which does the field work. pack writes the four bytes of iResulst, and unpack reads them
 * back into the same field. load reads the same four bytes but first calls disableEndian on the
 * reader. getSizeInfo reports no size information.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSChangeNameRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// The only payload. It makes up the whole four-byte encoding, and unpack and load
        /// overwrite it in place.
        /// </summary>
        public int iResulst;

        /// <summary>
        /// Both versions are 1, so the clamp in pack, unpack and load turns every cutVer into 1: 0
        /// becomes 1, and 5 becomes 1 as well.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CSChangeNameRes() {
        }

        /// <summary>
        /// There are no fields that need setup, so this only reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. On success, usedSize
        /// holds the bytes written, which is 4 here for a fresh writer. On failure, buffer and
        /// usedSize keep their earlier values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);

            // All encoding happens in the buffer overload, so the byte-array path and a caller
            // holding its own TdrWriteBuf produce the same bytes.
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();

                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer = 0) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and a cutVer newer than this type knows is
            // lowered to the current one too.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iResulst); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// usedSize is set even when unpack fails, so after a failure it shows how far the reader
        /// got.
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

            // Reads the four bytes that pack wrote, in the same position, directly into the field.
            iRet = srcBuf.readInt32(ref iResulst); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Same argument checks as unpack. Only the buffer overload below differs.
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
            // The reader's endian handling is switched off before the integer is read. Apart from
            // this, the steps match unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iResulst); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The text is copied out even when the buffer overload reports an error, so buffer can
        /// then hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The {0:d} format prints iResulst in decimal under the label [iResulst].
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResulst]", "{0:d}",iResulst ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet; 
        }

        /// <summary>
        /// Builds a reader over the first size bytes and passes it on, so the result is always the
        /// one the overload below gives.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes to sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    }
}
