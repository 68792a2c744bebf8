/*
 * Holds one of two optional nested records chosen by a selector the caller passes in: 3 picks
 * stEliteInfo and 9 picks stRaidInfo. The object does not store the selector, so each call must
 * pass the same value that was used when the data was written. Each byte[] overload checks the
 * array, wraps it in a TDR buffer and hands off to the buffer overload, which clamps the version
 * and calls the chosen member. Any other selector matches no branch and returns TDR_NO_ERROR
 * without touching the buffer or either member.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
    public class ExtraInfo {
        /// <summary>
        /// Both members start null. construct, unpack and load create the selected one when it is
        /// missing, while pack and visualize need it to exist already.
        /// </summary>
        public ExtraInfo() {
            stEliteInfo = null;
            stRaidInfo = null;
        }

        // construct and initialize
        public TdrError.ErrorType construct(long selector) {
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
            // Rejects an empty array, or a size larger than the array, before any buffer is built.
            // For example, size 20 with a 16-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            var destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(selector, ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                // buffer and usedSize are updated only on success; on failure the caller's
                // variables keep their earlier values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer) {
            // A cutVer of 0 or above CURRVERSION means the newest version. With both versions at
            // 1, cutVer 0 and cutVer 7 both become 1 and then pass the BASEVERSION test below.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (3 == selector) {
                // Packing an unset member returns an error instead of writing anything, because
                // the chosen case has no object to encode.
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
            // usedSize is reported even when unpack fails, showing how far reading got before the
            // error.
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
            if (3 == selector) {
                // Unlike pack, a missing member is created here, so the incoming bytes always have
                // an object to fill.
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
            // Endian handling is switched off on the shared read buffer before anything is read.
            // The setting stays on srcBuf for the nested load and for any later reads the caller
            // makes with it.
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
            // Builds a fresh text buffer and fills it through the buffer overload. The text is
            // copied out even when an error is returned, so a partial dump is still delivered.
            var destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        // visualize for each element
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (3 == selector) {
                if (null == stEliteInfo) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                // Prints the member's label line at the current indent, before its fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEliteInfo]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
                // A negative indent is passed through unchanged. Otherwise the child's fields are
                // printed one level deeper than the label.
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
        
        /// <summary>
        /// Bounds for cutVer. Both are 1, so every pack, unpack and load runs at version 1 after
        /// clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public EliteInfo stEliteInfo;
        public RaidInfo stRaidInfo;
    } // class ExtraInfo
} // namespace PkgCS
