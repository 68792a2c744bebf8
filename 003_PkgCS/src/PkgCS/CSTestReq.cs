/*
 * Converts one request record, made of five byte-string fields and five 32-bit integer fields, to
 * and from byte buffers using the tsf4g_tdr_csharp buffer types. pack writes the fields in
 * declaration order to a TdrWriteBuf. Before each zero-terminated string it writes a 32-bit byte
 * count, which is filled in after the string has been written. unpack reads that same layout from
 * a TdrReadBuf and validates each count. load reads a different layout: fixed 128-byte string
 * slots with no counts, after calling disableEndian on the read buffer. visualize renders the
 * fields as text, and each byte[]-based overload wraps its array and delegates to the buffer-based
 * overload, which stops at the first failing field.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can pack, unpack, load and print this record
    /// through that interface.
    /// </summary>
    public class CSTestReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Each string field gets a 128-byte array whose bytes are all zero, so every string starts
        /// out empty. unpack uses each array's length as the largest byte count it will accept, so
        /// assigning a shorter array lowers that limit for the field.
        /// </summary>
        public CSTestReq(){
            szOpenKey = new byte[128];
            szPf = new byte[128];
            szPfKey = new byte[128];
            szOpenid = new byte[128];
            szBillno = new byte[128];
        }

        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR. Field values are left as they are.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }

        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes, then runs the
        /// buffer-based pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            // Rejects a null array, an empty array, or a size larger than the array. A size
            // smaller than the array is allowed and caps how much pack may write.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer,size);
            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (_ret == TdrError.ErrorType.TDR_NO_ERROR){
                // buffer and usedSize are updated only on success. After a failure both keep the
                // caller's values, even though some bytes may already have been written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }

        /// <summary>
        /// Writes the fields in declaration order. All strings come before the last four integers,
        /// and unpack reads them back in exactly this order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer){
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. Because BASEVERSION
            // and CURRVERSION are both 1, every input ends up as 1 and the conflict return below
            // is not reached with these values. cutVer does not change which fields are written.
            if (0 == cutVer || CURRVERSION < cutVer){
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer){
                return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICIT;
            }

            _ret = destBuf.writeInt32(iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // Pos1 records where the 4-byte count will go. reserve moves past those bytes so the
            // string can be written first.
            int szOpenKeyPos1 = destBuf.getUsedSize();
            _ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            // Pos2 marks the first byte of the string, so the count measured from it leaves out
            // the 4-byte prefix.
            int szOpenKeyPos2 = destBuf.getUsedSize();
            int szOpenKey3 = TdrTypeUtil.cstrlen(szOpenKey);
            // A string of 128 or more bytes is rejected. That caps the text at 127 bytes, so text
            // plus terminator fits within the 128-byte limit that unpack enforces.
            if (szOpenKey3 >= 128) {
                _ret = TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
                return _ret;
            }
            _ret = destBuf.writeCString(szOpenKey, szOpenKey3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            // The terminator is written explicitly and is included in the count. unpack rejects
            // any string whose last counted byte is not zero.
            _ret = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            // Example: for "abc", three text bytes plus the terminator give a count of 4, so the
            // whole field takes 8 bytes including its prefix.
            uint szOpenKeySize1 = (uint)(destBuf.getUsedSize() - szOpenKeyPos2);
            // The position argument writes the count into the reserved slot at Pos1. The current
            // end of the buffer stays after the string.
            _ret = destBuf.writeUInt32(szOpenKeySize1, szOpenKeyPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // szPf, szPfKey, szOpenid and szBillno each repeat the same reserve, length check,
            // write, terminator and back-fill steps, in that order.
            int szPfPos1 = destBuf.getUsedSize();
            _ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            int szPfPos2 = destBuf.getUsedSize();
            int szPf3 = TdrTypeUtil.cstrlen(szPf);
            if (szPf3 >= 128) {
                _ret = TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
                return _ret;
            }
            _ret = destBuf.writeCString(szPf, szPf3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            uint szPfSize2 = (uint)(destBuf.getUsedSize() - szPfPos2);
            _ret = destBuf.writeUInt32(szPfSize2, szPfPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szPfKeyPos1 = destBuf.getUsedSize();
            _ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            int szPfKeyPos2 = destBuf.getUsedSize();
            int szPfKey3 = TdrTypeUtil.cstrlen(szPfKey);
            if (szPfKey3 >= 128) {
                _ret = TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
                return _ret;
            }
            _ret = destBuf.writeCString(szPfKey, szPfKey3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            uint szPfKeySize3 = (uint)(destBuf.getUsedSize() - szPfKeyPos2);
            _ret = destBuf.writeUInt32(szPfKeySize3, szPfKeyPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szOpenidPos1 = destBuf.getUsedSize();
            _ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            int szOpenidPos2 = destBuf.getUsedSize();
            int szOpenid3 = TdrTypeUtil.cstrlen(szOpenid);
            if (szOpenid3 >= 128) {
                _ret = TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
                return _ret;
            }
            _ret = destBuf.writeCString(szOpenid, szOpenid3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            uint szOpenidSize4 = (uint)(destBuf.getUsedSize() - szOpenidPos2);
            _ret = destBuf.writeUInt32(szOpenidSize4, szOpenidPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szBillnoPos1 = destBuf.getUsedSize();
            _ret = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            int szBillnoPos2 = destBuf.getUsedSize();
            int szBillno3 = TdrTypeUtil.cstrlen(szBillno);
            if (szBillno3 >= 128) {
                _ret = TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
                return _ret;
            }
            _ret = destBuf.writeCString(szBillno, szBillno3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeUInt8(0x0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            uint szBillnoSize5 = (uint)(destBuf.getUsedSize() - szBillnoPos2);
            _ret = destBuf.writeUInt32(szBillnoSize5, szBillnoPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // The four integers follow the last string with no counts or padding.
            _ret = destBuf.writeInt32(iAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeInt32(iDiscountid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeInt32(iGiftid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = destBuf.writeInt32(iPresenttimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            return _ret;
        }

        /// <summary>
        /// Wraps the caller's array in a TdrReadBuf limited to size bytes and runs the buffer-based
        /// unpack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer,size);
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, giving the bytes consumed up to the failure.
            // Fields read before the failure keep their new values.
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }

        /// <summary>
        /// Reads the layout written by pack. Each string arrives as a 32-bit count followed by that
        /// many bytes, and the last of those bytes must be the terminator.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer){
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamping as in pack. cutVer does not affect which fields are read.
            if (0 == cutVer || CURRVERSION < cutVer){
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer){
                return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICIT;
            }

            _ret = srcBuf.readInt32(ref iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            uint szOpenKeySize1 = 0;
            // The count is read first and checked before any string bytes are copied.
            _ret = srcBuf.readUInt32(ref szOpenKeySize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            // A count larger than the bytes left in srcBuf fails here, before readCString is
            // called.
            if (szOpenKeySize1 > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_DATA;
            }
            // The count may not exceed the field's array length, which is 128 unless the array has
            // been replaced.
            if (szOpenKeySize1 > szOpenKey.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
            }
            // A count of zero is rejected because at least the terminator is needed. This also
            // keeps the index count minus 1 used below from wrapping around.
            if (1 > szOpenKeySize1) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
            }
            _ret = srcBuf.readCString(ref szOpenKey, (int)szOpenKeySize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            // The byte at index count minus 1 must be zero. Otherwise the string was not
            // zero-terminated where pack would have put the terminator.
            if (0 != szOpenKey[szOpenKeySize1 - 1]) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            // The zero-terminated length plus one must equal the count, which rejects an early
            // zero inside the string. Example: with a count of 4 and bytes 'a', 0, 'b', 0, the
            // last-byte check passes but cstrlen gives 1, and 1 + 1 is not 4, so the string is
            // rejected.
            int szOpenKeyRealSize1 = TdrTypeUtil.cstrlen(szOpenKey);
            if (szOpenKeySize1 != szOpenKeyRealSize1 + 1) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }

            // szPf, szPfKey, szOpenid and szBillno go through the same five checks in the same
            // order, each against its own array.
            uint szPfSize2 = 0;
            _ret = srcBuf.readUInt32(ref szPfSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (szPfSize2 > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_DATA;
            }
            if (szPfSize2 > szPf.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
            }
            if (1 > szPfSize2) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
            }
            _ret = srcBuf.readCString(ref szPf, (int)szPfSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (0 != szPf[szPfSize2 - 1]) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            int szPfRealSize2 = TdrTypeUtil.cstrlen(szPf);
            if (szPfSize2 != szPfRealSize2 + 1) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }

            uint szPfKeySize3 = 0;
            _ret = srcBuf.readUInt32(ref szPfKeySize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (szPfKeySize3 > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_DATA;
            }
            if (szPfKeySize3 > szPfKey.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
            }
            if (1 > szPfKeySize3) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
            }
            _ret = srcBuf.readCString(ref szPfKey, (int)szPfKeySize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (0 != szPfKey[szPfKeySize3 - 1]) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            int szPfKeyRealSize3 = TdrTypeUtil.cstrlen(szPfKey);
            if (szPfKeySize3 != szPfKeyRealSize3 + 1) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }

            uint szOpenidSize4 = 0;
            _ret = srcBuf.readUInt32(ref szOpenidSize4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (szOpenidSize4 > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_DATA;
            }
            if (szOpenidSize4 > szOpenid.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
            }
            if (1 > szOpenidSize4) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
            }
            _ret = srcBuf.readCString(ref szOpenid, (int)szOpenidSize4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (0 != szOpenid[szOpenidSize4 - 1]) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            int szOpenidRealSize4 = TdrTypeUtil.cstrlen(szOpenid);
            if (szOpenidSize4 != szOpenidRealSize4 + 1) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }

            uint szBillnoSize5 = 0;
            _ret = srcBuf.readUInt32(ref szBillnoSize5);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (szBillnoSize5 > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_DATA;
            }
            if (szBillnoSize5 > szBillno.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_OVERFLOW;
            }
            if (1 > szBillnoSize5) {
                return TdrError.ErrorType.TDR_ERR_STRING_BUFF_NOT_ENOUGH;
            }
            _ret = srcBuf.readCString(ref szBillno, (int)szBillnoSize5);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            if (0 != szBillno[szBillnoSize5 - 1]) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            int szBillnoRealSize5 = TdrTypeUtil.cstrlen(szBillno);
            if (szBillnoSize5 != szBillnoRealSize5 + 1) {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }

            // The four integers are read in the same order pack wrote them.
            _ret = srcBuf.readInt32(ref iAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iDiscountid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iGiftid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iPresenttimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            return _ret;
        }

        /// <summary>
        /// Wraps the caller's array and runs the buffer-based load. usedSize is set whether or not
        /// load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer,size);
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }

        /// <summary>
        /// Reads a layout different from unpack's. Each string is a fixed slot requested as 128
        /// bytes, with no count before it.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer){
            // disableEndian is called on srcBuf before any field is read. unpack makes no such
            // call.
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer){
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer){
                return TdrError.ErrorType.TDR_ERR_VERSION_CONFLICIT;
            }

            _ret = srcBuf.readInt32(ref iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // Only the readCString result is checked here. Unlike unpack, load applies no count,
            // terminator or embedded-zero checks to the string bytes.
            int szOpenKeySize1 = 128;
            _ret = srcBuf.readCString(ref szOpenKey, szOpenKeySize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szPfSize2 = 128;
            _ret = srcBuf.readCString(ref szPf, szPfSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szPfKeySize3 = 128;
            _ret = srcBuf.readCString(ref szPfKey, szPfKeySize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szOpenidSize4 = 128;
            _ret = srcBuf.readCString(ref szOpenid, szOpenidSize4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            int szBillnoSize5 = 128;
            _ret = srcBuf.readCString(ref szBillno, szBillnoSize5);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            // The integers follow the five 128-byte string slots, so iAmt begins 4 + 5 × 128 = 644
            // bytes into the data read by load.
            _ret = srcBuf.readInt32(ref iAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iDiscountid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iGiftid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref iPresenttimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            return _ret;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text into buffer. The copy happens even
        /// on failure, so buffer can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(
                ref destBuf,
                indent, separator
            );
            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        /// <summary>
        /// Prints one entry per field in declaration order, each labelled with the field name in
        /// brackets. Integers use the "{0:d}" decimal format and byte arrays go through
        /// printString. The first error stops the output.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlag]", "{0:d}", iFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenKey]", szOpenKey);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPfKey]", szPfKey);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBillno]", szBillno);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAmt]", "{0:d}", iAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiscountid]", "{0:d}", iDiscountid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftid]", "{0:d}", iGiftid);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPresenttimes]", "{0:d}", iPresenttimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
                return _ret;
            }

            return _ret;
        }

        /// <summary>
        /// Wraps the array in a TdrReadBuf and passes it to the overload below, whose result is
        /// returned unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer,size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_USER_INVALID_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
            return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZEINFO;
        }

        /// <summary>
        /// Field order here matches the order used by pack, unpack, load and visualize.
        /// </summary>
        public int iFlag;
        /// <summary>
        /// The five byte arrays hold zero-terminated strings. pack accepts at most 127 text bytes
        /// for each of them.
        /// </summary>
        public byte[] szOpenKey;
        public byte[] szPf;
        public byte[] szPfKey;
        public byte[] szOpenid;
        public byte[] szBillno;
        public int iAmt;
        public int iDiscountid;
        public int iGiftid;
        public int iPresenttimes;
        /// <summary>
        /// Both version bounds are 1, so the clamping in pack, unpack and load always settles on
        /// version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

    }
}
