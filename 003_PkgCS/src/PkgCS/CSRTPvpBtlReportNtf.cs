/*
 * Holds a message made of one zero-terminated byte string, a 64-bit value, two more
 * zero-terminated byte strings and two 32-bit integers, and converts it to and from byte buffers.
 * pack writes each string behind a 4-byte length prefix that is filled in after the string bytes
 * and their terminator are written. unpack reads that same layout and checks each prefix against
 * the remaining input, the 64-byte field arrays and the terminator position. load reads a
 * different layout: each string is a fixed 64-byte block with no prefix, and byte-order handling
 * is switched off first. Each byte[] overload wraps the array in a TDR buffer and delegates, while
 * visualize renders the fields as text.
 */
namespace PkgCS
{
    public class CSRTPvpBtlReportNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every array at the sizes the codec relies on: 64 bytes per string, two openid
        /// slots and two scores. pack and unpack index these arrays directly, and unpack checks
        /// prefixes against GetLength, so assigning arrays of other sizes changes what is accepted
        /// or throws.
        /// </summary>
        public CSRTPvpBtlReportNtf() {
            szWinneropenid = new byte[64];
            aszOpenid = new byte[2][];
            for (int i=0;i<2;i++) {
                aszOpenid[i] = new byte[64];
            }
            score = new int[2];
        }
        /// <summary>
        /// These two values bound cutVer: pack, unpack and load treat 0 or anything above
        /// CURRVERSION as CURRVERSION, and return TDR_ERR_USER below BASEVERSION. Since both are 1,
        /// every request ends up as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public byte[] szWinneropenid;
        public ulong ullEffecttime;
        public byte[][] aszOpenid;
        public int[] score;
        /// <summary>
        /// Returns no error without touching any field, so it does not reset values left by an
        /// earlier unpack or load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it. Only
        /// on success are buffer and usedSize written; after a failure usedSize keeps whatever the
        /// caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_WRITE_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,(int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means use the newest version, so 0 and out-of-range values collapse to
            // CURRVERSION before the lower-bound check.
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            // pos1 marks where the string's length prefix belongs, reserve(4) skips those four
            // bytes, and pos2 marks where the string data starts. The prefix is written back at
            // pos1 once the data length is known.
            int pos1=destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            int pos2=destBuf.getUsedSize();
            int iCount;
            iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szWinneropenid);
            // A length of 64 or more leaves no room for the terminator inside the 64-byte field,
            // so packing stops here; the four reserved prefix bytes have already been consumed
            // from destBuf.
            if (iCount >= 64) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_BUF_IS_SHORTER_THAN_SPECIFIED_LEN;
            }
            iRet = destBuf.writeCString(szWinneropenid,(int)iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // writeCString is given only the counted bytes, so the terminating zero is written
            // separately. It counts toward the prefix, which unpack requires.
            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Measured from pos2, so the prefix covers the string bytes plus the terminator but
            // not the prefix itself. For a 3-byte string, iUsedSize is 4 and the record takes 8
            // bytes.
            uint iUsedSize=(uint)(destBuf.getUsedSize()-pos2);
            iRet = destBuf.writeUInt32((uint)iUsedSize,(int)pos1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = destBuf.writeUInt64((ulong)ullEffecttime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Each openid gets the same reserve, write and backfill sequence, with pos3 as the
            // prefix slot and pos4 as the data start.
            for (int i5=0;i5<2;i5++) {
                int pos3=destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
                int pos4=destBuf.getUsedSize();
                int iCount6;
                iCount6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(aszOpenid[i5]);
                if (iCount6 >= 64) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_BUF_IS_SHORTER_THAN_SPECIFIED_LEN;
                }
                iRet = destBuf.writeCString(aszOpenid[i5],(int)iCount6);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
                uint iUsedSize7=(uint)(destBuf.getUsedSize()-pos4);
                iRet = destBuf.writeUInt32((uint)iUsedSize7,(int)pos3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            // Scores go last as plain 32-bit values with no prefix; this order must match the
            // reads in unpack.
            for (int i8=0;i8<2;i8++) {
                iRet = destBuf.writeInt32((int)score[i8]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so it reports how far the
        /// read got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            uint uCountInfo = 0;
            // Three checks run in order: the prefix must not exceed the unread input, must fit the
            // 64-byte array, and must be at least 1 so a terminator exists. For example, a prefix
            // of 70 fails the array check even if 100 bytes remain.
            iRet = srcBuf.readUInt32(ref uCountInfo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ((int)uCountInfo > srcBuf.getLeftSize()) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_INFO_IS_BIGGER_THAN_LEFT_SIZE_ON_READ;
            }
            if ((int)uCountInfo > szWinneropenid.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_BUF_IS_SHORTER_THAN_SPECIFIED_LEN;
            }
            if (1 > uCountInfo) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_IS_EMPTY;
            }
            iRet = srcBuf.readCString(ref szWinneropenid,(int)uCountInfo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // The last byte read must be zero, and the next check requires the first zero to sit
            // exactly there, so embedded zeros are rejected. For a prefix of 4 with bytes a, b, 0,
            // 0, cstrlen gives 2, and 2 + 1 = 3 does not equal 4, so the read fails.
            if (0!=szWinneropenid[(int)(uCountInfo-1)]) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_NOT_END_WITH_ZERO;
            }
            int iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szWinneropenid) + 1;
            if (uCountInfo != iCount) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_NOT_END_WITH_ZERO;
            }
            // The 64-bit value has no prefix and is read straight after the winner string,
            // matching pack's order.
            iRet = srcBuf.readUInt64(ref ullEffecttime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // Each openid repeats the prefix, bounds, terminator and embedded-zero checks with its
            // own count.
            for (int i=0;i<2;i++) {
                uint uCountInfo2 = 0;
                iRet = srcBuf.readUInt32(ref uCountInfo2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
                if ((int)uCountInfo2 > srcBuf.getLeftSize()) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_INFO_IS_BIGGER_THAN_LEFT_SIZE_ON_READ;
                }
                if ((int)uCountInfo2 > aszOpenid[i].GetLength(0)) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_BUF_IS_SHORTER_THAN_SPECIFIED_LEN;
                }
                if (1 > uCountInfo2) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_IS_EMPTY;
                }
                iRet = srcBuf.readCString(ref aszOpenid[i],(int)uCountInfo2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
                if (0!=aszOpenid[i][(int)(uCountInfo2-1)]) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_NOT_END_WITH_ZERO;
                }
                int iCount3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(aszOpenid[i]) + 1;
                if (uCountInfo2 != iCount3) {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TYPE_VALUE_NOT_END_WITH_ZERO;
                }
            }
            // Scores are read into the existing array in place, so a failure partway leaves
            // earlier fields already overwritten.
            for (int i4=0;i4<2;i4++) {
                iRet = srcBuf.readInt32(ref score[i4]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same wrapper shape as unpack: usedSize is set whether or not load succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // The buffer is passed by ref, so this switch on srcBuf also stays in effect for the
            // caller's buffer after load returns.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((uint)0==cutVer)||(CURRVERSION<cutVer)) {
                cutVer=CURRVERSION;
            }
            if (BASEVERSION>cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER;
            }
            // Each string is read as a fixed 64-byte block with no prefix and no terminator
            // checks. This layout totals 64 + 8 + 64 + 64 + 4 + 4 = 208 bytes, so load and unpack
            // cannot read each other's bytes.
            int iCount;
            iCount = 64;
            iRet = srcBuf.readCString(ref szWinneropenid,(int)iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullEffecttime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            for (int i3=0;i3<2;i3++) {
                int iCount4;
                iCount4 = 64;
                iRet = srcBuf.readCString(ref aszOpenid[i3],(int)iCount4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            for (int i6=0;i6<2;i6++) {
                iRet = srcBuf.readInt32(ref score[i6]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// buffer receives the text even when ret is an error; it then holds the output up to the
        /// field that failed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = (string)visualBuf.getVisualBuf();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Strings are printed from their byte arrays, each openid with its index. The 64-bit
            // value uses a decimal format.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szWinneropenid]", this.szWinneropenid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEffecttime]" , "{0:d}" , this.ullEffecttime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            for (int i=0;i<2;i++) {
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[aszOpenid]",i,  this.aszOpenid[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            // printArray writes the label with the element count 2, then each score is appended
            // after a space, and the final separator ends the entry.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[score]", 2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            for (int i2=0;i2<2;i2++) {
                iRet = destBuf.sprintf(" {0:d}",this.score[i2]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}",separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Wraps the array and delegates. Unlike the other wrappers there is no null test, only the
        /// empty and size checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER_OF_READ_BUF_IN_IO_STREAM;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The result is replaced before any read, so this overload returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed it.
            iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
}
