/*
 * Serializes a record of one 16-bit type code, three 32-bit integers and a nested ExtraInfo to and
 * from TDR buffers, and prints it as text. Each byte-array overload checks the array, wraps it in
 * a TdrWriteBuf or TdrReadBuf and hands off to its buffer overload. The buffer overloads handle
 * the fields in one fixed order: nType, iUseNum, iPrice, iQuantity, then stExtraInfo. nType is
 * also passed to stExtraInfo as its selector, so it must be written or read before the nested
 * part. load reads the same layout as unpack but first calls disableEndian on the shared read
 * buffer.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
    /// <summary>
    /// The fields are public and are overwritten in place by unpack and load. A read that fails
    /// partway leaves the earlier fields updated and the later ones as they were.
    /// </summary>
    public class VIPShopDiamondData : tsf4g_csharp_interface {
        public VIPShopDiamondData() {
            // stExtraInfo is created here so pack, unpack, load and visualize can call into it
            // directly. The numeric fields start at zero.
            stExtraInfo = new ExtraInfo();
        }

        // construct and initialize
        public TdrError.ErrorType construct() {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        //pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Rejects a null or empty array and a size larger than the array. A size equal to the
            // array length is accepted, so the write buffer never extends past the end of the
            // array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                // buffer and usedSize change only on success; after an error the caller keeps its
                // earlier usedSize. buffer is reassigned from the write buffer's start pointer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With CURRVERSION at 1,
            // inputs 0, 1 and 5 all end up as 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            // After the clamp cutVer is at least 1, and BASEVERSION is 1, so this check never
            // returns with the current constants.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The fixed part is 2 + 4 + 4 + 4 = 14 bytes before stExtraInfo. Each write returns on
            // its first error, and any bytes already written stay in destBuf.
            error = destBuf.writeInt16(nType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = destBuf.writeInt32(iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = destBuf.writeInt32(iPrice);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = destBuf.writeInt32(iQuantity);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            // nType is widened to long and used as the selector, so what stExtraInfo writes
            // depends on nType. Changing nType without matching stExtraInfo changes how the nested
            // part is encoded.
            long selector = nType;
            error = stExtraInfo.pack(selector, ref destBuf, cutVer);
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
            // usedSize is assigned whether or not unpack succeeded, unlike pack, which sets its
            // outputs only on success.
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

            // Reads in exactly the order pack writes, so the two methods must change together.
            // nType has to be read before stExtraInfo.unpack, which takes it as its selector.
            error = srcBuf.readInt16(ref nType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iPrice);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iQuantity);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            long selector = nType;
            error = stExtraInfo.unpack(selector, ref srcBuf, cutVer);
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
            // disableEndian is applied to srcBuf before any read, and the nested stExtraInfo.load
            // reads through the same buffer. Apart from this call, the read sequence matches
            // unpack field for field.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readInt16(ref nType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iPrice);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
        
            error = srcBuf.readInt32(ref iQuantity);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            long selector = nType;
            error = stExtraInfo.load(selector, ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            return error;
        }

        //visualize
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            // A new visual buffer is used for each call, so the text holds only this record.
            // buffer receives whatever was printed, even when an error stops output partway.
            var destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        // visualize for each element
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", nType);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUseNum]", "{0:d}", iUseNum);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuantity]", "{0:d}", iQuantity);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }

            // The nested part gets a header line first; its own fields follow through
            // stExtraInfo.visualize with the same nType selector.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraInfo]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            long selector = nType;
            // A negative indent is passed on unchanged, so -1 stays -1 for the nested fields. An
            // indent of 2 becomes 3 for stExtraInfo.
            if (0 > indent) {
                error = stExtraInfo.visualize(selector, ref destBuf, indent, separator);
            }
            else {
                error = stExtraInfo.visualize(selector, ref destBuf, indent+1, separator);
            }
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. The array
            // overload above therefore returns either this code or the buffer-parameter error.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// Both constants are 1, so the cut version used by pack, unpack and load is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public short nType;
        public int iUseNum;
        public int iPrice;
        public int iQuantity;
        public ExtraInfo stExtraInfo;
    } // class VIPShopDiamondData
} // namespace PkgCS
