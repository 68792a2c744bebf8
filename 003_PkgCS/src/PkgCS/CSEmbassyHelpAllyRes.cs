/*
 * Serializes a reply that carries one 32-bit result code, iRet, through the TDR buffer library.
 * Each byte-array entry point (pack, unpack, load) checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to its buffer overload. That overload clamps the requested cut version
 * and then writes or reads iRet. load differs from unpack only by calling disableEndian on the
 * read buffer first. visualize renders iRet as text, and size info is reported as unsupported.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSEmbassyHelpAllyRes : tsf4g_csharp_interface {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so after clamping every requested cut version
        /// ends up as 1 and is accepted.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public int iRet;
        public CSEmbassyHelpAllyRes()
        {
        }
        /// <summary>
        /// Does no initialisation: iRet keeps whatever value it already holds, and the call always
        /// reports no error.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            return (terrno);
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array (for example length 8
        /// with size 12), before anything is written. buffer and usedSize are only updated when the
        /// write succeeds, so on failure the caller's reference and count stay as they were.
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
            // A cutVer of 0 or above CURRVERSION means the current version; for example both 0 and
            // 7 become 1.
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            // iRet is the whole payload, so a failed write is returned directly as this method's
            // error.
            terrno = destBuf.writeInt32(iRet);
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
            // usedSize is taken from the read buffer whether or not unpacking succeeded, unlike
            // pack, which only sets it on success.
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
            terrno = srcBuf.readInt32(ref iRet);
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
            // This is called before the version check, so the read buffer stays in this mode even
            // when the version is rejected.
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            terrno = srcBuf.readInt32(ref iRet);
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
            // Prints the field under the label [iRet] as a decimal number at the given indent.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            return terrno;
        }

        /// <summary>
        /// Validates and wraps the array, but the buffer overload below ignores it. The result is
        /// therefore either TDR_ERR_INVALID_PARAMETER or TDR_ERR_NOT_SUPPORT_SIZEINFO.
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
