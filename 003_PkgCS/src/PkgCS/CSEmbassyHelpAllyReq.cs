/*
 * Carries a counted list of EmbassyHelpAlly records, with room for 400, through TDR packing,
 * unpacking, loading and text display. pack and unpack handle iCnt first, reject a negative count
 * or one above 400, and then process only the first iCnt elements. load reads iCnt and then all
 * 400 slots without a range check. Each element is handled by its own method of the same name with
 * the same cutVer and buffer, so the list's wire layout depends on EmbassyHelpAlly's.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSEmbassyHelpAllyReq : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Number of live entries in astHelpAllyDate; pack, unpack and visualize accept only values
        /// from 0 to 400.
        /// </summary>
        public int iCnt;
        public PkgCS.EmbassyHelpAlly[] astHelpAllyDate;
        public CSEmbassyHelpAllyReq()
        {
            // All 400 slots are filled up front, so unpack and load can read into existing
            // elements without allocating.
            astHelpAllyDate = new PkgCS.EmbassyHelpAlly[(int)(400)];
            for (int i0=0; i0<400; i0++) {
                astHelpAllyDate[i0] = new PkgCS.EmbassyHelpAlly();
            }
        }
        public TdrError.ErrorType construct() {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            return (terrno);
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // A null or empty array, or a size beyond the array, yields TDR_ERR_INVALID_PARAMETER.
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
            // cutVer 0, or anything above 1, becomes 1, so the BASEVERSION test below never fires.
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            // The count is written before it is range-checked, so a bad iCnt returns an error with
            // the count already in destBuf.
            terrno = destBuf.writeInt32(iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            // Negative counts get TDR_ERR_VALID_VALUE_FOR_COUNT_INDICATOR and counts above 400 get
            // TDR_ERR_SIZEINFO_ERROR; for example iCnt 401 fails here after its four bytes are
            // written.
            if (0 > iCnt) {
                return TdrError.ErrorType.TDR_ERR_VALID_VALUE_FOR_COUNT_INDICATOR;
            }
            else if (400 < iCnt) {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }
            // Only the first iCnt elements go on the wire: with iCnt 3, slots 0 to 2 are packed
            // and the rest are ignored.
            for (int i0=0; i0<iCnt; i0++) {
                terrno = astHelpAllyDate[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                    return terrno;
                }
            }
            return terrno;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = unpack(ref srcBuf, cutVer);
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
            // iCnt is stored in the field before the range check, so a rejected count stays in
            // iCnt after the error.
            terrno = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            if (0 > iCnt) {
                return TdrError.ErrorType.TDR_ERR_VALID_VALUE_FOR_COUNT_INDICATOR;
            }
            else if (400 < iCnt) {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }
            // Elements are read in place into the preallocated slots; slots from iCnt upward keep
            // whatever they held before.
            for (int i0=0; i0<iCnt; i0++) {
                terrno = astHelpAllyDate[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                    return terrno;
                }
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
            // Turns off endian handling on the read buffer before reading anything.
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
            }
            terrno = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            // Unlike unpack, load does not range-check iCnt and reads all 400 slots whatever the
            // count, so its input must hold 400 elements.
            for (int i0=0; i0<400; i0++) {
                terrno = astHelpAllyDate[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                    return terrno;
                }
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
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                return terrno;
            }
            // The same bounds as pack, checked after iCnt has been printed, so an invalid count
            // still appears in the output.
            if (0 > iCnt) {
                return TdrError.ErrorType.TDR_ERR_VALID_VALUE_FOR_COUNT_INDICATOR;
            }
            else if (400 < iCnt) {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }
            for (int i0=0; i0<iCnt; i0++) {
                // Empty slots are skipped, so the index sequence printed may have gaps.
                if (null == astHelpAllyDate[i0]) {
                    continue;
                }
                terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHelpAllyDate]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                    return terrno;
                }
                // A negative indent is passed to elements unchanged, while a non-negative one is
                // raised by 1 so that each element prints nested under its index line.
                if (0 > indent) {
                    terrno = astHelpAllyDate[i0].visualize(ref destBuf, indent, separator);
                }
                else {
                    terrno = astHelpAllyDate[i0].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != terrno) {
                    return terrno;
                }
            }
            return terrno;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = getSizeInfo(srcBuf, ref sizeInfo);
            return (terrno);
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_NOT_SUPPORT_SIZEINFO without reading srcBuf.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_SIZEINFO;
        }
    }
}
