using tsf4g_tdr_csharp;


namespace PkgCS {
    /// <summary>
    /// Two fixed fields, uint32 then int32, for 8 bytes at version 1. The field order here is the
    /// wire order.
    /// </summary>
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
            // The caller's size may be smaller than the array, but never larger. A null or
            // zero-length array is rejected before a TdrWriteBuf is built over it.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            // buffer and usedSize are only updated on success. After a failed pack the caller's
            // usedSize keeps its old value and must not be trusted.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than this type knows, is treated as "current". With
            // BASEVERSION and CURRVERSION both 1, every non-zero cutVer ends up as 1. For example,
            // cutVer 5 becomes 1, and the too-small check below can never fire.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            // The check is kept so that raising BASEVERSION later makes older target versions fail
            // with TDR_ERR_CUTVER_TOO_SMALL instead of writing a layout the reader cannot parse.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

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
            // usedSize is set even when unpack fails, so on error it shows how far reading got,
            // not the size of a complete record.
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
            // This repeats the call made by a parent load on the same buffer, so EliteInfo can
            // also be loaded on its own.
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
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        // visualize for each element
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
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
            // Unlike pack and unpack, this wrapper does not check for null, so a null buffer fails
            // at GetLength instead of returning an error code.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // No size-info field is defined for this type, so this always reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwStageID;
        public int iUseNum;
    } // class EliteInfo


    /// <summary>
    /// ExtraInfo is a union keyed by an external selector. It is not a tsf4g_csharp_interface and
    /// stores no selector of its own, so every call must be given the owner's nType.
    /// </summary>
    public class ExtraInfo {
        public ExtraInfo() {
            stEliteInfo = null;
            stRaidInfo = null;
        }

        // construct and initialize
        public TdrError.ErrorType construct(long selector) {
            // construct only builds or resets the member for the given selector. Any other
            // selector leaves both members untouched and succeeds.
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (3 == selector) {
                if (null == stEliteInfo) {
                    stEliteInfo = new EliteInfo();
                }
                error = stEliteInfo.construct();
                if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return error;
                }
            } else if (9 == selector) {
                if (null == stRaidInfo) {
                    stRaidInfo = new RaidInfo();
                }
                error = stRaidInfo.construct();
                if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return error;
                }
            }

            return error;
        }

        //pack
        public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // ExtraInfo's wrappers also skip the null test that the top-level records perform.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(selector, ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer) {
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Selector values must match the nType values used by the shop record. A selector
            // other than 3 or 9 packs zero bytes and returns TDR_NO_ERROR, so an unknown type
            // round-trips as a record with no extra data.
            if (3 == selector) {
                // Packing needs the matching member to be already set. Unlike unpack and load,
                // pack never creates it, and a null member gives TDR_ERR_ARG_IS_NULL before
                // anything is written.
                if (null == stEliteInfo) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                ret = stEliteInfo.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            } else if (9 == selector) {
                if (null == stRaidInfo) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                ret = stRaidInfo.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }

            return ret;
        }

        //unpack
        public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer) {
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Unpack creates the matching member on demand, so a fresh ExtraInfo, whose members
            // are both null, can be filled from a buffer. The member for the other selector is
            // left as it was and is not cleared.
            if (3 == selector) {
                if (null == stEliteInfo) {
                    stEliteInfo = new EliteInfo();
                }
                ret = stEliteInfo.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            } else if (9 == selector) {
                if (null == stRaidInfo) {
                    stRaidInfo = new RaidInfo();
                }
                ret = stRaidInfo.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }

            return ret;
        }

        //load
        public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer) {
            // The endian setting is applied to the shared read buffer itself. Nested loads, and
            // any later reads on the same TdrReadBuf, run with it disabled too.
            srcBuf.disableEndian();
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (3 == selector) {
                if (null == stEliteInfo) {
                    stEliteInfo = new EliteInfo();
                }
                ret = stEliteInfo.load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            } else if (9 == selector) {
                if (null == stRaidInfo) {
                    stRaidInfo = new RaidInfo();
                }
                ret = stRaidInfo.load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }

            return ret;
        }

        //visualize
        private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) {
            var destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        // visualize for each element
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (3 == selector) {
                // Visualizing a selected but null member is reported as TDR_ERR_ARG_IS_NULL after
                // nothing has been printed for it. Earlier fields of the parent stay in the
                // buffer.
                if (null == stEliteInfo) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEliteInfo]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
                // A negative indent is passed through unchanged, and only a non-negative indent
                // nests one level deeper. This keeps the separator-only, single-line layout flat.
                if (0 > indent) {
                    ret = stEliteInfo.visualize(ref destBuf, indent, separator);
                }
                else {
                    ret = stEliteInfo.visualize(ref destBuf, indent+1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            } else if (9 == selector) {
                if (null == stRaidInfo) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRaidInfo]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
                if (0 > indent) {
                    ret = stRaidInfo.visualize(ref destBuf, indent, separator);
                }
                else {
                    ret = stRaidInfo.visualize(ref destBuf, indent+1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }

            return ret;
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public EliteInfo stEliteInfo;
        public RaidInfo stRaidInfo;
    } // class ExtraInfo


    /// <summary>
    /// Wire layout: int16 nType, int32 iUseNum, int32 iPrice, int32 iQuantity, then the ExtraInfo
    /// branch chosen by nType. For example, with nType 3 that is 2+4+4+4 bytes, then uint32
    /// dwStageID and int32 iUseNum, for 22 bytes in total.
    /// </summary>
    public class VIPShopDiamondData : tsf4g_csharp_interface {
        public VIPShopDiamondData() {
            // stExtraInfo is created here so that pack, unpack and load can dereference it without
            // a null check. Setting it to null afterwards makes all of them throw.
            stExtraInfo = new ExtraInfo();
        }

        // construct and initialize
        public TdrError.ErrorType construct() {
            // There are no fields to initialise, and stExtraInfo's branch is not constructed here.
            // Call stExtraInfo.construct(nType) before packing a new record of type 3 or 9.
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        //pack
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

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

            // nType is both the first field written and the selector for the extra-info union.
            // Only 3 (EliteInfo) and 9 (RaidInfo) write extra bytes, and any other value writes
            // nothing after iQuantity.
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

            // The selector comes from the nType just read, so the union branch chosen on read
            // always matches the one chosen when packing. Reordering fields so the union precedes
            // nType would break this.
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
            // load differs from unpack only in calling disableEndian first. The bytes are then
            // read without the byte-order conversion unpack applies, so a buffer must be read back
            // with the routine that matches how it was produced.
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

            // The header for stExtraInfo is printed even when nType selects no member, in which
            // case nothing follows it.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraInfo]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            long selector = nType;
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
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public short nType;
        public int iUseNum;
        public int iPrice;
        public int iQuantity;
        public ExtraInfo stExtraInfo;
    } // class VIPShopDiamondData
} // namespace PkgCS
