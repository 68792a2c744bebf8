/*
 * Serializes a notification consisting solely of a nested EmbassyHelped object, to which every
 * read, write and print step is forwarded. Callers with a raw byte array use the array overloads,
 * which validate it, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those
 * clamp the cut version to 1 and invoke the nested object's pack, unpack or load with it.
 * visualize emits a labelled header and then indents the nested object's own output by one level.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSEmbassyHelpedNtf : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Allocated by the constructor so that the delegating methods always find an instance.
        /// Assigning a different object changes what the next pack writes or what unpack fills.
        /// </summary>
        public PkgCS.EmbassyHelped stEmbassyHelpedNtf;
        public CSEmbassyHelpedNtf()
        {
            stEmbassyHelpedNtf = new PkgCS.EmbassyHelped();
        }
        /// <summary>
        /// Performs no work beyond the constructor and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            return (terrno);
        }
        /// <summary>
        /// The array must be non-null and non-empty, and size must not exceed its length (a 10-byte
        /// array with size 16 is rejected). On any error from the inner pack, buffer and usedSize
        /// are left untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terrno = pack(ref destBuf, cutVer);
            if (terrno == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terrno;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer outside 1..CURRVERSION is treated as CURRVERSION. With CURRVERSION at 1,
            // a request of 0 or 3 both serialize as version 1.
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            // This object's wire content is entirely the nested object's output, so the first
            // failure there ends the pack with that error.
            terrno = stEmbassyHelpedNtf.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            return terrno;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
            // usedSize is written even when unpack reports an error, so callers should check the
            // returned code before trusting it.
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            // The nested unpack receives the clamped version and fills the existing instance in
            // place.
            terrno = stEmbassyHelpedNtf.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            return terrno;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // disableEndian runs first, even if the version check then rejects the call. The
            // nested object is read through its load method, matching this method rather than
            // unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            terrno = stEmbassyHelpedNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            return terrno;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            TdrVisualBuf destBuf = new TdrVisualBuf();
            terrno = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terrno;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            // Writes the [stEmbassyHelpedNtf] header line; a failure here skips the nested output
            // entirely.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEmbassyHelpedNtf]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            // Nesting depth: indent 2 becomes 3 for the nested fields, while a negative indent
            // such as -1 is passed as is.
            if (0 > indent) {
                terrno = stEmbassyHelpedNtf.visualize(ref destBuf, indent, separator);
            }
            else {
                terrno = stEmbassyHelpedNtf.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            return terrno;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_PARAMETER for an empty array or an oversized size. Otherwise it
        /// returns whatever the overload below gives, which is always TDR_ERR_NOT_SUPPORT_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = getSizeInfo(srcBuf, ref sizeInfo);
            return (terrno);
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_SIZEINFO;
        }
    }
}
