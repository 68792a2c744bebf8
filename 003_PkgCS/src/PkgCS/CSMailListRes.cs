/*
 * Holds a mail list response: a count byte bCnt and a fixed pool of 30 COMDT_MAIL_CONTENT entries,
 * each serialised by its own methods. pack and unpack move only the first bCnt entries after the
 * count, passing the normalised cutVer down to each entry, while load reads all 30. The byte[]
 * overloads check the array and delegate to the buffer overloads, and visualize prints the count
 * and then each entry one level deeper.
 */
using Error = tsf4g_tdr_csharp.TdrError.ErrorType;
using pg = tsf4g_tdr_csharp;
namespace PkgCS {
    public class CSMailListRes: tsf4g_csharp_interface {
        #region fields
        //当前邮件数量
        public byte bCnt;

        /// <summary>
        /// All 30 slots are filled by the constructor, so the loops below can call methods on any
        /// index up to 29 without creating objects.
        /// </summary>
        public COMDT_MAIL_CONTENT[] astMails = new COMDT_MAIL_CONTENT[30];
        #endregion

        public CSMailListRes() {
            for (int _i = 0; _i < 30; ++_i) {
                astMails[_i] = new COMDT_MAIL_CONTENT();
            }
        }

        #region functions
        /// <summary>
        /// Resets bCnt to 0 and asks every entry to reset itself, stopping at the first entry that
        /// reports an error.
        /// </summary>
        public Error construct() {
            Error e = Error.TDR_NO_ERROR;
            bCnt = 0;
            for (int _i = 0; _i < 30; ++_i) {
                e = astMails[_i].construct();
                if (e != Error.TDR_NO_ERROR) return e;
            }
            return e;
        }

        public Error pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Fails on a null or empty array or a size beyond its length; buffer and usedSize
            // change only if packing succeeds.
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

            // CURRVERSION is 40: cutVer 0 or 55 becomes 40, cutVer 12 stays 12, and that value is
            // handed to every entry's pack.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            e = destBuf.writeUInt8(bCnt);
            if (e != Error.TDR_NO_ERROR) return e;

        // A count above 30 is refused with TDR_ERR_REFER_SURPASS_COUNT; otherwise entries 0 to
        // bCnt-1 follow the count byte, e.g. bCnt 3 packs astMails[0..2].
        if (30 < bCnt) return Error.TDR_ERR_REFER_SURPASS_COUNT;
            for (int _i = 0; _i < bCnt; ++_i) {
            e = astMails[_i].pack(ref destBuf, cutVer);
            if (e != Error.TDR_NO_ERROR) return e;
            }

            return e;
        }

        public Error unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf buff_obj = new pg.TdrReadBuf(ref buffer, size);
            Error e = unpack(ref buff_obj, cutVer);
            usedSize = buff_obj.getUsedSize();
            return e;
        }

        public Error unpack(ref pg.TdrReadBuf srcBuf, uint cutVer) {
            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            e = srcBuf.readUInt8(ref bCnt);
            if (e != Error.TDR_NO_ERROR) return e;
            // The count read from the buffer is checked before indexing, so a value like 31 cannot
            // reach past the 30-slot array; entries at or beyond bCnt keep whatever they held
            // before.
            if (30 < bCnt) return Error.TDR_ERR_REFER_SURPASS_COUNT;
            for (int _i = 0; _i < bCnt; ++_i) {
            e = astMails[_i].unpack(ref srcBuf, cutVer);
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
            // Unlike unpack, load calls disableEndian first and reads all 30 entries whatever bCnt
            // says, so its input must hold the full fixed-size array.
            srcBuf.disableEndian();

            Error e = Error.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return Error.TDR_ERR_CUTVER_TOO_SMALL;

            e = srcBuf.readUInt8(ref bCnt);
            if (e != Error.TDR_NO_ERROR) return e;
            for (int _i = 0; _i < 30; ++_i) {
            e = astMails[_i].load(ref srcBuf, cutVer);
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

            // 'bCnt'
            e = pg.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
            if (e != Error.TDR_NO_ERROR) return e;
            // 'astMails'
            if (bCnt > 30) return Error.TDR_ERR_REFER_SURPASS_COUNT;
            for (int _i = 0; _i < bCnt; ++_i) {
                // Null slots are skipped rather than printed.
                if (null == astMails[_i]) continue;
                e = pg.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMails]", _i, true);
                if (e != Error.TDR_NO_ERROR) return e;

                // A negative indent is passed through unchanged; otherwise entries are printed one
                // level deeper, e.g. indent 2 gives 3.
                if (indent < 0) 
                {
                    e = astMails[_i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    e = astMails[_i].visualize(ref destBuf, indent + 1, separator);
                }
                if (e != Error.TDR_NO_ERROR) return e;
            }

            return e;
        }

        public Error getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return Error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            pg.TdrReadBuf rbuf = new pg.TdrReadBuf(ref buffer, size);
            Error e = getSizeInfo(rbuf, ref sizeInfo);
            return e;
        }

        public Error getSizeInfo(pg.TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always unsupported; sizeInfo is left unchanged, and the byte[] overload only adds
            // array checks.
            return Error.TDR_ERR_UNSUPPORTED_OPERATION;
        }

        #endregion

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 40;
    }
}
