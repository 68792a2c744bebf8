/*
 * Encodes a request whose entire content is one unsigned byte, bUnUse, which the constructor sets
 * to zero. Each byte-array overload checks the array, wraps it in a TDR buffer and calls the
 * buffer overload. The pack, unpack and load buffer overloads clamp the cut version and then write
 * or read that single byte, stopping at the first error. visualize prints the byte in hexadecimal,
 * and both getSizeInfo overloads end with a not-supported result.
 */
using UnityEngine;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSRaidsStatusReq : tsf4g_csharp_interface {
	/// <summary>
	/// The whole wire payload: pack writes it with writeUInt8, and unpack and load read it back
	/// with readUInt8, so a successful pack emits exactly one byte.
	/// </summary>
	public byte bUnUse;

	public CSRaidsStatusReq() {bUnUse = 0;
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Unlike some sibling messages, this class reports bad buffer arguments as
		// TDR_ERR_INVALID_PARAMETER. Callers that compare error codes must expect that value here.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		// The caller's buffer and usedSize change only when the write succeeded.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or anything above 1 becomes 1, and a cutVer of 1 is kept. The value is
		// then used only for the check below, because a single byte has no version-dependent
		// layout.
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		// After the clamp, cutVer is 1 for every input, so this below-minimum return is not
		// reached while both versions are 1.
		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = destBuf.writeUInt8(bUnUse);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		// Reads exactly one byte into bUnUse. Its width and position must stay identical to the
		// writeUInt8 in pack.
		iRet = srcBuf.readUInt8(ref bUnUse);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// Turns off endian conversion on srcBuf, then reads the same single byte that unpack
		// reads.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = srcBuf.readUInt8(ref bUnUse);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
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

		// Formatted with 0x{0:x2}, so a value of 10 prints as 0x0a and 255 as 0xff.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUnUse]", "0x{0:x2}",

			bUnUse); //uint8_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// This overload ignores its arguments and returns TDR_ERR_NOT_SUPPORTED_FUNCTION without
		// setting sizeInfo.
		return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}
		/// <summary>
		/// Declared after the methods but static readonly, so the clamp in pack, unpack and load
		/// always sees 1 for both values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//CSRaidsStatusReq
}//namespace
