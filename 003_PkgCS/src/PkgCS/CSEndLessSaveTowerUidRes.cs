/*
 * Serialises a reply whose single payload is a 32-bit integer field that is itself named iRet.
 * Every method also keeps a local TdrError status named iRet, so each method reaches the field as
 * this.iRet. pack writes that integer as four bytes, unpack reads it back, and load reads it the
 * same way after calling disableEndian on the reader. The byte-array overloads validate the array,
 * wrap it in a reader, writer or text buffer, and delegate. visualize prints the field as decimal
 * text, and getSizeInfo is a fixed error reply.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSEndLessSaveTowerUidRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Payload field. The local status variables in every method share its name, so code that
        /// means the field must write this.iRet.
        /// </summary>
        public int iRet;

        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cutVer passed in ends up as 1 after the
        /// clamp below.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CSEndLessSaveTowerUidRes() {
        }

        /// <summary>
        /// The local iRet here is only the status and never touches the field.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or for a size past
        /// its end. buffer and usedSize change only when packing succeeds.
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

            // 0 selects the current version, and anything above CURRVERSION is capped to it.
            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // this.iRet is the payload field. The bare iRet on the left is the local status, which
            // this call replaces.
            iRet = destBuf.writeInt32(this.iRet); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// The reader covers only the first size bytes, so a value that crosses that limit makes
        /// the read fail.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0) {
            if (null == buffer || buffer.GetLength(0) == 0 || (int)(size) > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // Taken even after a failure, to report how many bytes the reader had consumed.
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

            // The field is filled through ref this.iRet, and the call's status goes to the local
            // iRet.
            iRet = srcBuf.readInt32(ref this.iRet); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Validates like unpack, then uses load's buffer overload.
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
            // Unlike unpack, load switches off the reader's endian handling before reading the
            // same four bytes.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // As in unpack, the value lands in the field through this.iRet.
            iRet = srcBuf.readInt32(ref this.iRet); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer receives the dump text whether or not printing succeeded.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the field, not the local status, in decimal under the label [iRet].
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}",this.iRet ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            return iRet; 
        }

        /// <summary>
        /// Builds a reader only to pass it on. The overload below fixes the outcome.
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
            // Always TDR_ERR_HAVE_NOT_SET_SIZEINFO. sizeInfo is left as it was.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    }
}
