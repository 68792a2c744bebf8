/*
 * Holds a response made of a 32-bit result code and a 64-byte, zero-terminated transaction string,
 * with the same TDR conversions as the request type. pack writes the result as four bytes, then
 * the string as a 4-byte length slot, its bytes and a zero terminator, and fills in the length
 * after writing. unpack reads that layout back with the same length and terminator checks. load
 * instead reads the result and the whole 64-byte array, with no prefix. Buffer-level overloads
 * check arguments, wrap the array and call the stream-level versions.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
	//  CSIapRechargeRes
	public class CSIapRechargeRes : tsf4g_csharp_interface {
		/// <summary>
		/// Both versions are 1, so any cutVer clamps to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public Int32 iResult;
		public byte[] szTransaction;         /* 64 bytes */
		public CSIapRechargeRes() {
			szTransaction = new byte[64];
		}

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On failure neither buffer nor usedSize is touched; on success buffer becomes the
		/// writer's start array.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer  = destBuf.getBeginPtr();
				usedSize  = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// The result must be written before the string, in the same order that unpack and load
		/// read them back.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// pack field iResult
			iRet = destBuf.writeInt32( iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The slot position is taken after iResult, so the length patch lands after the four
			// result bytes rather than at the message start.
			int iTransactionLenPos = destBuf.getUsedSize();

			// pack the field iTransactionLen length 
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			int iTransactionLenUsedSizeBak = destBuf.getUsedSize();

			int _iTransactionLen = TdrTypeUtil.cstrlen (szTransaction);

			// The string needs room for its terminator inside 64 bytes, so a cstrlen of 64 is
			// refused.
			if (_iTransactionLen >= 64) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szTransaction, _iTransactionLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// pack field szTransaction length 
			int szTransactionLenTypeSize = destBuf.getUsedSize() - iTransactionLenUsedSizeBak;
			// With transaction "abc", the message is 4 result bytes, a length field holding 4, and
			// 4 string bytes: 12 bytes in total.
			iRet = destBuf.writeUInt32((UInt32)szTransactionLenTypeSize, iTransactionLenPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return (iRet);
		}

		/// <summary>
		/// usedSize is reported even when unpacking fails.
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

			// unpack field iResult
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// unpack the field iTransactionLen length 
			UInt32 iTransactionLen = 0;
			iRet = srcBuf.readUInt32(ref iTransactionLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Same order of checks as the request: bytes left, array size, then at least 1 byte
			// for the terminator.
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
			// Rejects a missing final terminator, or a zero that appears before the declared end.
			if (0 != szTransaction[iTransactionLen - 1]) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szTransactionActLen = TdrTypeUtil.cstrlen (szTransaction);
			if ((iTransactionLen - 1) != (szTransactionActLen)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}

		/// <summary>
		/// Same argument checks as unpack; usedSize is set on both success and failure.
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
			// The endian setting is changed on the caller's reader first, so it stays changed even
			// if load fails.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// load the field in  key order *****/

			// load field iResult
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// load field szTransaction
			{
			// Fixed 64 bytes with no prefix, so a successful load consumes 4 + 64 = 68 bytes.
			int iCnt = 64; 
			iRet = srcBuf.readCString(ref szTransaction, iCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// iResult prints in decimal, then the string; output stops at the first field that
			// fails.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", @"{0:d}", iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTransaction]", szTransaction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the array only to call the overload below, which never reports a size.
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
