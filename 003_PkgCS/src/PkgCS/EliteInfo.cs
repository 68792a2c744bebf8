/*
 * Serializes a two-field record, dwStageID and iUseNum, to and from tsf4g_tdr_csharp buffers and
 * renders it as text. The byte-array overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer-object overloads. Those clamp cutVer and then handle
 * dwStageID before iUseNum. Pack, unpack, load and visualize all use that order, so they must
 * change together. Its error codes differ from the enchant types: a bad array gives
 * TDR_ERR_INVALID_BUFFER_PARAMETER, and a low version gives TDR_ERR_CUTVER_TOO_SMALL.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
    public class EliteInfo : tsf4g_csharp_interface {
        public EliteInfo() {
        }

        // construct and initialize
        public TdrError.ErrorType construct() {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        //pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // A null or empty array, or a size beyond its length, is refused; e.g. size 10 on an
            // 8-byte array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            // The caller's buffer and usedSize are replaced only when packing succeeded.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means current; anything above CURRVERSION is also brought down to it.
            // For example, 0 and 5 both become 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            // While both constants are 1, every clamped cutVer is 1, so this branch cannot be
            // taken.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // dwStageID is written first, as UInt32, and iUseNum second, as Int32. A failed second
            // write returns with the first value already in destBuf.
            error = destBuf.writeUInt32(dwStageID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = destBuf.writeInt32(iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            return error;
        }

        //unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not unpack succeeded.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The read order must match pack. If reading iUseNum fails, dwStageID has already been
            // replaced.
            error = srcBuf.readUInt32(ref dwStageID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            return error;
        }

        //load
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // This is the only difference from unpack, and it is applied before the version check.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readUInt32(ref dwStageID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            return error;
        }

        //visualize
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            var destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The text gathered so far is returned even when a field fails to print.
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        // visualize for each element
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // Both values are printed in decimal; dwStageID is unsigned and iUseNum signed.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStageID]", "{0:d}", dwStageID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUseNum]", "{0:d}", iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            return error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // sizeInfo is never filled; any valid array yields TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // through the wrapper above.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The wire order comes from the pack and unpack bodies, not from where these fields are
        /// declared.
        /// </summary>
        public uint dwStageID;
        public int iUseNum;
    } // class EliteInfo
} // namespace PkgCS
