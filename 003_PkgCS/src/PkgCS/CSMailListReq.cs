/*
 * Holds a mailbox-list request of two fields, a signed byte chTable and an int iLoadIndex, and
 * serialises them in that order. construct sets the defaults; the byte[] overloads check the array
 * and delegate to the TdrWriteBuf or TdrReadBuf overloads, which normalise cutVer and then write
 * or read the two fields, stopping at the first error. visualize prints both fields, and
 * getSizeInfo reports the operation as unsupported.
 */
using Error = tsf4g_tdr_csharp.TdrError.ErrorType;
using pg = tsf4g_tdr_csharp;
namespace PkgCS {
    public class CSMailListReq: tsf4g_csharp_interface {
        #region fields
        public sbyte chTable;
        public int iLoadIndex;
        #endregion

        #region functions
        /// <summary>
        /// With no explicit constructor both fields start at 0; only this call puts iLoadIndex at
        /// -1, so a fresh request needs it to get that default.
        /// </summary>
        public Error construct() {
            chTable = 0;
            iLoadIndex = - 1;
            return Error.TDR_NO_ERROR;
        }

        public Error pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Same checks as the other pack wrappers: a null or empty array, or a size larger than
            // the array, fails before any write.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrWriteBuf buff_obj = new pg.TdrWriteBuf(ref buffer, size);
            Error e = pack(ref buff_obj, cutVer);
            if (e == Error.TDR_NO_ERROR) {
                buffer = buff_obj.getBeginPtr();
                usedSize = buff_obj.getUsedSize();
            }
            return e;
        }

        public Error pack(ref pg.TdrWriteBuf destBuf, uint cutVer) {
            Error e = Error.TDR_NO_ERROR;

            // Both version constants are 1, so any cutVer ends up 1 here, e.g. 0 becomes 1 and 3
            // becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            // Field order chTable then iLoadIndex is the wire layout; unpack and load read in the
            // same order, so reordering here breaks them.
            e = destBuf.writeInt8(chTable);
            if (e != Error.TDR_NO_ERROR) return e;

            e = destBuf.writeInt32(iLoadIndex);
            if (e != Error.TDR_NO_ERROR) return e;

            return e;
        }

        public Error unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf buff_obj = new pg.TdrReadBuf(ref buffer, size);
            Error e = unpack(ref buff_obj, cutVer);
            // usedSize is updated even when unpack returns an error.
            usedSize = buff_obj.getUsedSize();
            return e;
        }

        public Error unpack(ref pg.TdrReadBuf srcBuf, uint cutVer) {
            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            e = srcBuf.readInt8(ref chTable);
            if (e != Error.TDR_NO_ERROR) return e;

            // If this read fails, chTable already holds the new value while iLoadIndex keeps its
            // old one.
            e = srcBuf.readInt32(ref iLoadIndex);
            if (e != Error.TDR_NO_ERROR) return e;

            return e;
        }

        public Error load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf buff_obj = new pg.TdrReadBuf(ref buffer, size);
            Error e = load(ref buff_obj, cutVer);
            usedSize = buff_obj.getUsedSize();
            return e;
        }

        public Error load(ref pg.TdrReadBuf srcBuf, uint cutVer) {
            // Apart from this disableEndian call, load reads exactly what unpack reads.
            srcBuf.disableEndian();

            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            e = srcBuf.readInt8(ref chTable);
            if (e != Error.TDR_NO_ERROR) return e;

            e = srcBuf.readInt32(ref iLoadIndex);
            if (e != Error.TDR_NO_ERROR) return e;

            return e;
        }

        public Error visualize(ref string buffer, int indent, char separator) {
            pg.TdrVisualBuf buff_obj = new pg.TdrVisualBuf();
            Error e = visualize(ref buff_obj, indent, separator);

            buffer = buff_obj.getVisualBuf();
            return e;
        }

        public Error visualize(ref pg.TdrVisualBuf destBuf, int indent, char separator) {
            Error e = Error.TDR_NO_ERROR;

            // 'chTable'
            e = pg.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chTable]", "0x{0:x2}", chTable);
            if (e != Error.TDR_NO_ERROR) return e;

            // 'iLoadIndex'
            e = pg.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLoadIndex]", "{0:d}", iLoadIndex);
            if (e != Error.TDR_NO_ERROR) return e;

            return e;
        }

        public Error getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf rbuf = new pg.TdrReadBuf(ref buffer, size);
            Error e = getSizeInfo(rbuf, ref sizeInfo);
            return e;
        }

        public Error getSizeInfo(pg.TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always unsupported; sizeInfo is left unchanged.
            return Error.TDR_ERR_UNSUPPORTED_OPERATION;
        }

        #endregion

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
