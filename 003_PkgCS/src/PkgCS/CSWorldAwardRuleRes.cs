/*
 * Reads and writes a count plus a fixed array of 32 WorldAwardRule entries using the TDR buffer
 * library. Each byte-array overload wraps the caller's array in a TdrWriteBuf or TdrReadBuf and
 * delegates to the matching buffer overload. Those overloads clamp cutVer, move the count as an
 * Int32, then pass the same buffer to each element in index order. pack, unpack and visualize
 * handle only the first count entries and reject counts outside 0..32. load turns off endian
 * handling, reads the count and then loads all 32 slots. getSizeInfo reports that it is not
 * supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
    public class CSWorldAwardRuleRes:tsf4g_csharp_interface {

        /// <summary>
        /// Number of leading entries of astWorldAwardRule that pack, unpack and visualize process;
        /// those methods require 0..32. load stores whatever value it reads without a range check.
        /// </summary>
        public int iWorldAwardRuleCount;
        /// <summary>
        /// Holds 32 entries created by the constructor. Slots at or past the count keep their
        /// earlier contents, because unpack overwrites only the first count slots.
        /// </summary>
        public WorldAwardRule[] astWorldAwardRule;
        /// <summary>
        /// cutVer is bounded by these two values. Both are 1, so a cutVer of 0 or above 1 becomes 1
        /// in every method that takes one.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;

        /// <summary>
        /// Creates every slot up front, so the element pack, unpack and load calls never get a null
        /// entry. The 32 here must match the limit checked in pack and unpack and the fixed loop
        /// bound in load.
        /// </summary>
        public CSWorldAwardRuleRes() {
            astWorldAwardRule = new WorldAwardRule[32];
            for (int i=0; i < 32; ++i) {
                astWorldAwardRule[i] = new WorldAwardRule();
            }
        }

        /// <summary>
        /// Does nothing to the fields and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUF_LEN for a null or empty array or a size larger than the
        /// array. Only on success are buffer replaced with the write buffer's start and usedSize
        /// set to the bytes written; on any error both are left as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref destBuf,cutVer);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return terr;
            }
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Version clamp, for example: cutVer 0 becomes 1 and cutVer 5 becomes 1.
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            // The count is written before it is range-checked. With a count of 40, the count is
            // already in destBuf when TDR_ERR_MORE_MAX_NUMBER is returned.
            error = destBuf.writeInt32(iWorldAwardRuleCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            if (0 > iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_MIN_NUMBER;
            }
            if (32 < iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MORE_MAX_NUMBER;
            }
            // Example: a count of 3 writes the count and then entries 0, 1 and 2. Entries 3 to 31
            // are not written.
            int iWorldAwardRuleNum = iWorldAwardRuleCount;
            for (int iWorldAwardRuleCounti=0; iWorldAwardRuleCounti < iWorldAwardRuleNum; ++iWorldAwardRuleCounti) {
                error = astWorldAwardRule[iWorldAwardRuleCounti].pack(ref destBuf,cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// usedSize is set even when unpacking fails, so it reports how far the read buffer got
        /// before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            // The count is stored in the field before the range check. A rejected value such as -1
            // or 33 therefore stays in iWorldAwardRuleCount after the error is returned.
            error = srcBuf.readInt32(ref iWorldAwardRuleCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            if (0 > iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_MIN_NUMBER;
            }
            if (32 < iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MORE_MAX_NUMBER;
            }
            int iWorldAwardRuleNum = iWorldAwardRuleCount;
            for (int iWorldAwardRuleCounti=0; iWorldAwardRuleCounti < iWorldAwardRuleNum; ++iWorldAwardRuleCounti) {
                // Entries are read in order from the same buffer. An element error ends the loop,
                // so earlier entries are already updated and later ones are unchanged.
                error = astWorldAwardRule[iWorldAwardRuleCounti].unpack(ref srcBuf,cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// Same shape as the unpack wrapper: the buffer checks are the same, and usedSize is set
        /// whatever load returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer) {
            // Endian handling is disabled on srcBuf before anything is read, so this path does not
            // read data the same way unpack does.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION)) {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            error = srcBuf.readInt32(ref iWorldAwardRuleCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            // The loop ignores the count and loads all 32 slots. The input must hold 32 complete
            // entries whatever the count says, and the count is never range-checked here.
            int iWorldAwardRuleNum = 32;
            for (int iWorldAwardRuleCounti=0; iWorldAwardRuleCounti < iWorldAwardRuleNum; ++iWorldAwardRuleCounti) {
                error = astWorldAwardRule[iWorldAwardRuleCounti].load(ref srcBuf,cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and assigns it to buffer even when an error
        /// stopped the output partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType terr = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed first, so an out-of-range count still appears in the text
            // before the error is returned.
            error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[iWorldAwardRuleCount]","{0:d}",iWorldAwardRuleCount);
            if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            if (0 > iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_MIN_NUMBER;
            }
            if (32 < iWorldAwardRuleCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MORE_MAX_NUMBER;
            }
            int iWorldAwardRuleNum = iWorldAwardRuleCount;
            for (int iWorldAwardRuleCounti=0; iWorldAwardRuleCounti < iWorldAwardRuleNum; ++iWorldAwardRuleCounti) {
                // A null slot is skipped without printing its index line. The constructor fills
                // every slot, so this only happens if an entry was later set to null.
                if (null == astWorldAwardRule[iWorldAwardRuleCounti]) {
                    continue;
                }
                error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,"[astWorldAwardRule]",iWorldAwardRuleCounti,true);
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                    return error;
                }
                // A negative indent is passed through unchanged; a non-negative indent is raised
                // by one for each entry. For example, indent 2 prints the entries at 3.
                if(0 > indent) {
                    error = astWorldAwardRule[iWorldAwardRuleCounti].visualize(ref destBuf,indent,separator);
                } else {
                    error = astWorldAwardRule[iWorldAwardRuleCounti].visualize(ref destBuf,indent+1,separator);
                }
                if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUF_LEN for an empty array or a size larger than the array.
        /// Otherwise it returns the result of the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }

        /// <summary>
        /// Always returns TDR_ERR_NOT_SUPPORT_VSTRING and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VSTRING;
        }
    }
}
