/*
 * Holds a request made of two fixed-size, zero-terminated byte strings, a 64-byte transaction and
 * a 4096-byte receipt, and converts it to and from buffers through TDR readers and writers. pack
 * writes each string as a 4-byte length slot, then its bytes and a zero terminator, and fills in
 * the slot once the bytes are written. unpack reads that layout back and rejects lengths that
 * overrun the buffer or the array, or that disagree with where the terminator sits. load reads a
 * different layout: both whole arrays, with no length prefixes. Each buffer-level overload checks
 * its arguments, wraps the array and calls the matching stream-level overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
	//  CSIapRechargeReq
	public class CSIapRechargeReq : tsf4g_csharp_interface {
		/// <summary>
		/// Both versions are 1, so the clamp in pack, unpack and load turns any cutVer, whether 0
		/// or 7, into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Treated as a zero-terminated string: pack needs a zero within the first 64 bytes, and
		/// unpack needs the received length to count the terminator.
		/// </summary>
		public byte[] szTransaction;         /* 64 bytes */
		public byte[] szReceipt;         /* 4096 bytes */
		/// <summary>
		/// Allocates both arrays at their full fixed sizes, which the length checks in pack and
		/// unpack compare against.
		/// </summary>
		public CSIapRechargeReq() {
			szTransaction = new byte[64];
			szReceipt = new byte[4096];
		}

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing;
		/// buffer and usedSize are updated only when packing succeeds, so on failure the caller's
		/// usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				// The caller's buffer reference is replaced with the writer's start array, so
				// callers should use the returned reference rather than assume the array they
				// passed in.
				buffer  = destBuf.getBeginPtr();
				usedSize  = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means the current version; a value below
			// BASEVERSION is refused next.
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Start of this message in the writer; the first length slot is reserved here, so the
			// later patch writes to this offset.
			int iCurUsedSize = destBuf.getUsedSize();

			// pack the field iTransactionLen length 
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The 4-byte slot is reserved first because the length is known only after the string
			// is written; counting starts after the slot.
			int iTransactionLenUsedSizeBak = destBuf.getUsedSize();

			int _iTransactionLen = TdrTypeUtil.cstrlen (szTransaction);

			// A length of 64 leaves no room for the terminator inside the array, so the message is
			// refused before any string byte is written.
			if (_iTransactionLen >= 64) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szTransaction, _iTransactionLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The terminator is written separately, since writeCString is given only the byte
			// count from cstrlen.
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// pack field szTransaction length 
			int szTransactionLenTypeSize = destBuf.getUsedSize() - iTransactionLenUsedSizeBak;
			// The stored length counts the string plus its terminator: for "abc" it is 3 + 1 = 4,
			// written into the slot at iCurUsedSize, so the field takes 8 bytes in all.
			iRet = destBuf.writeUInt32((UInt32)szTransactionLenTypeSize, iCurUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The receipt repeats the same scheme; its slot position is captured here because
			// iCurUsedSize marks only the first field.
			int iReceiptLenPos = destBuf.getUsedSize();

			// pack the field iReceiptLen length 
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			int iReceiptLenUsedSizeBak = destBuf.getUsedSize();

			int _iReceiptLen = TdrTypeUtil.cstrlen (szReceipt);

			// Same terminator-room rule, with 4096 as the limit.
			if (_iReceiptLen >= 4096) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szReceipt, _iReceiptLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// pack field szReceipt length 
			int szReceiptLenTypeSize = destBuf.getUsedSize() - iReceiptLenUsedSizeBak;
			iRet = destBuf.writeUInt32((UInt32)szReceiptLenTypeSize, iReceiptLenPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return (iRet);
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, giving the bytes consumed up to
		/// the failing field.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// unpack the field iTransactionLen length 
			UInt32 iTransactionLen = 0;
			iRet = srcBuf.readUInt32(ref iTransactionLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The length prefix is checked against the bytes left, then the 64-byte array, then a
			// minimum of 1 for the terminator, all before any string byte is read.
			if (iTransactionLen > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iTransactionLen > szTransaction.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iTransactionLen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szTransaction, (int)iTransactionLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The last byte read must be the terminator, and cstrlen must land on it: with a
			// length of 4 and bytes a, b, 0, 0, cstrlen gives 2, not 3, so the field is refused as
			// a conflict.
			if (0 != szTransaction[iTransactionLen - 1]) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szTransactionActLen = TdrTypeUtil.cstrlen (szTransaction);
			if ((iTransactionLen - 1) != (szTransactionActLen)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// unpack the field iReceiptLen length 
			UInt32 iReceiptLen = 0;
			iRet = srcBuf.readUInt32(ref iReceiptLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The receipt checks mirror the transaction checks, against the 4096-byte array.
			if (iReceiptLen > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iReceiptLen > szReceipt.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iReceiptLen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szReceipt, (int)iReceiptLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (0 != szReceipt[iReceiptLen - 1]) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szReceiptActLen = TdrTypeUtil.cstrlen (szReceipt);
			if ((iReceiptLen - 1) != (szReceiptActLen)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}

		/// <summary>
		/// Same argument checks and usedSize reporting as the buffer-level unpack.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// The endian setting is changed on the caller's reader before the version check, so it
			// stays changed even if load returns early.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// load the field in  key order *****/

			// load field szTransaction
			{
			// No length prefix or terminator check here: a successful load consumes 64 + 4096 =
			// 4160 bytes, unlike the variable-length layout that unpack reads.
			int iCnt = 64; 
			iRet = srcBuf.readCString(ref szTransaction, iCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			}

			// load field szReceipt
			{
			int iCnt = 4096; 
			iRet = srcBuf.readCString(ref szReceipt, iCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			}
			return iRet;
		}
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands it back through buffer, even when a
		/// field fails to print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields print in declaration order under bracketed labels; the first failure stops
			// the output.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTransaction]", szTransaction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szReceipt]", szReceipt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Builds a reader only to pass it to the overload below, which never reports a size.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
