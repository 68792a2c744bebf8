/*
 * Carries six 16-bit mailbox counts in a fixed array and moves them between that array and a byte
 * buffer or a text dump. The byte[] overloads of pack, unpack and load wrap the array in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads, which read or write the six
 * values in index order. Each serialiser first normalises cutVer against the version constants,
 * and getSizeInfo only reports the operation as unsupported.
 */
using Error = tsf4g_tdr_csharp.TdrError.ErrorType;
using pg = tsf4g_tdr_csharp;
namespace PkgCS {
    public class CSMailListNtf: tsf4g_csharp_interface {
        #region fields
        //各个邮箱个数
        public short[] MailTableCnt;
        #endregion

        public CSMailListNtf() {
            // Exactly six slots; pack, unpack, load and visualize all loop over a fixed 6, so
            // resizing this array means changing those loops too.
            MailTableCnt = new short[6];
        }

        #region functions
        /// <summary>
        /// Leaves MailTableCnt untouched, so calling it does not clear counts left by an earlier
        /// unpack.
        /// </summary>
        public Error construct() {
            return Error.TDR_NO_ERROR;
        }

        public Error pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Rejects a null or empty array and a size larger than the array, e.g. size 20 on a
            // 12-byte array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrWriteBuf buff_obj = new pg.TdrWriteBuf(ref buffer, size);
            Error e = pack(ref buff_obj, cutVer);
            // buffer and usedSize are replaced only on success; on error the caller's values stay
            // as they were.
            if (e == Error.TDR_NO_ERROR) {
                buffer = buff_obj.getBeginPtr();
                usedSize = buff_obj.getUsedSize();
            }
            return e;
        }

        public Error pack(ref pg.TdrWriteBuf destBuf, uint cutVer) {
            Error e = Error.TDR_NO_ERROR;

            // With both version constants at 1, a cutVer of 0 or 7 becomes 1 and a cutVer of 1
            // stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

                // Writes the six counts in index order as 16-bit values, 12 bytes in all; the
                // first write error stops the loop.
                for (int _i = 0; _i < 6; ++_i) {
                e = destBuf.writeInt16(MailTableCnt[_i]);
                if (e != Error.TDR_NO_ERROR) return e;
                }

            return e;
        }

        public Error unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf buff_obj = new pg.TdrReadBuf(ref buffer, size);
            Error e = unpack(ref buff_obj, cutVer);
            // usedSize is set whether or not unpack succeeded.
            usedSize = buff_obj.getUsedSize();
            return e;
        }

        public Error unpack(ref pg.TdrReadBuf srcBuf, uint cutVer) {
            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;
                for (int _i = 0; _i < 6; ++_i) {
                // On a read error, slots before the failing index already hold new values while
                // later ones keep their old ones.
                e = srcBuf.readInt16(ref MailTableCnt[_i]);
                if (e != Error.TDR_NO_ERROR) return e;
                }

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
            // load reads the same layout as unpack; the only difference is this disableEndian call
            // on the read buffer first.
            srcBuf.disableEndian();

            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;
                for (int _i = 0; _i < 6; ++_i) {
                e = srcBuf.readInt16(ref MailTableCnt[_i]);
                if (e != Error.TDR_NO_ERROR) return e;
                }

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

            // 'MailTableCnt'
            e = pg.TdrBufUtil.printArray(ref destBuf, indent, separator, "[MailTableCnt]", 6);
            if (e != Error.TDR_NO_ERROR) return e;
            for (int _i = 0; _i < 6; ++_i) {
            e = destBuf.sprintf(" {0:d}", MailTableCnt[_i]);
            if (e != Error.TDR_NO_ERROR) return e;
            }
            e = destBuf.sprintf("{0}", separator);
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
            // Always returns TDR_ERR_UNSUPPORTED_OPERATION without touching sizeInfo; the byte[]
            // overload only adds array checks before reaching this.
            return Error.TDR_ERR_UNSUPPORTED_OPERATION;
        }

        #endregion

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
