/*
 * Stores a use count and a last-check time, and converts them to and from the TDR byte format
 * through the tsf4g_csharp_interface methods. Each operation has a byte-array or string overload
 * that checks its arguments and wraps them in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. It then
 * delegates to a buffer overload that does the work. pack writes dwUseCount as a UInt32 and then
 * iLastCheckTime as an Int32; unpack and load read them back in that same order, so the two sides
 * must stay in step. Any step that returns something other than TDR_NO_ERROR ends the method with
 * that code.
 */
using UnityEngine;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class RaidsByDiamondData : tsf4g_csharp_interface {
	public uint dwUseCount;
	public int iLastCheckTime;

	/// <summary>
	/// Both fields start at zero, so a fresh instance packs to eight zero bytes.
	/// </summary>
	public RaidsByDiamondData() {dwUseCount = 0;
		iLastCheckTime = 0;
	}

	/// <summary>
	/// Leaves the fields untouched and returns TDR_NO_ERROR; the zero defaults come only from the
	/// constructor.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size beyond its length, with TDR_ERR_INVALID_PARAMETER.
	/// buffer and usedSize are written back only on success; on any error the caller's usedSize
	/// keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so with CURRVERSION at 1, both 0 and
	/// 7 pack as version 1. Neither field depends on cutVer, so every accepted version writes the
	/// same eight bytes: four for dwUseCount, then four for iLastCheckTime.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = destBuf.writeUInt32(dwUseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeInt32(iLastCheckTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// usedSize is set even when unpacking fails, so after an error it reflects how far reading got
	/// rather than a whole record.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads straight into the fields. A failure on iLastCheckTime leaves dwUseCount already
	/// overwritten and iLastCheckTime with its previous value.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = srcBuf.readUInt32(ref dwUseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastCheckTime);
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

	/// <summary>
	/// Differs from unpack only in calling disableEndian on the caller's srcBuf first; the fields
	/// are read in the same order and at the same sizes.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = srcBuf.readUInt32(ref dwUseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastCheckTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Assigns the built text to buffer even when a print step failed, so buffer may then hold only
	/// the lines printed before the error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints one labelled line per field in declaration order, both in decimal, so a dwUseCount of
	/// 3 prints as 3.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUseCount]", "{0:d}",

			dwUseCount); //uint32_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCheckTime]", "{0:d}",

			iLastCheckTime); //int32_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// buffer must not be null, since GetLength is called on it without a check. A valid call still
	/// ends in TDR_ERR_NOT_SUPPORTED_FUNCTION from the overload below, leaving sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_NOT_SUPPORTED_FUNCTION for any input, without reading srcBuf or setting
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}
		/// <summary>
		/// Both versions are 1, so the clamp in pack, unpack and load turns every cutVer into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//RaidsByDiamondData
}//namespace
