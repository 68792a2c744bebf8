/*
 * Holds a level ID, a difficulty byte and a remaining time, and converts them to and from the TDR
 * byte format through the tsf4g_csharp_interface methods. Byte-array overloads check the array and
 * size, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to buffer overloads. Those overloads
 * write or read dwLevelID as a UInt32, bDifficulty as a UInt8 and iRemainTime as an Int32, in that
 * order, nine bytes in all. pack, unpack and load must keep that order in step for a packed record
 * to read back correctly. visualize renders the same three fields as labelled text, and every
 * method stops at the first step that does not return TDR_NO_ERROR.
 */
using UnityEngine;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class RaidsStatus : tsf4g_csharp_interface {
	public uint dwLevelID;
	public byte bDifficulty;
	public int iRemainTime;

	/// <summary>
	/// All three fields start at zero, so a fresh instance packs to nine zero bytes.
	/// </summary>
	public RaidsStatus() {dwLevelID = 0;
		bDifficulty = 0;
		iRemainTime = 0;
	}

	/// <summary>
	/// Leaves the fields as they are and returns TDR_NO_ERROR; the zero defaults come only from the
	/// constructor.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size beyond its length, with TDR_ERR_INVALID_PARAMETER.
	/// On success, the buffer from the TdrWriteBuf and its used size are written back; on any
	/// error, both keep the values the caller passed.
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
	/// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, which is 1, so every request
	/// packs as version 1. No field is skipped for any version.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = destBuf.writeUInt32(dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// The single difficulty byte sits between the two four-byte fields, so iRemainTime starts
		// five bytes after dwLevelID, not on a four-byte step.
		iRet = destBuf.writeUInt8(bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeInt32(iRemainTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// usedSize is set whatever the result, so after a failed read it shows how far reading got
	/// rather than a full record's length.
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
	/// Reads straight into the fields. A read that fails part-way leaves the earlier fields updated
	/// and the later ones with their previous values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		iRet = srcBuf.readUInt32(ref dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iRemainTime);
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
	/// Matches unpack field for field, but first calls disableEndian on the caller's srcBuf.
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

		iRet = srcBuf.readUInt32(ref dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iRemainTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// buffer receives the text built so far, even if a print step failed.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelID]", "{0:d}",

			dwLevelID); //uint32_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// bDifficulty prints as two-digit hex, so a difficulty of 10 shows as 0x0a, while the
		// other two fields print in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDifficulty]", "0x{0:x2}",

			bDifficulty); //uint8_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRemainTime]", "{0:d}",

			iRemainTime); //int32_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// buffer must not be null, since GetLength is called on it directly. Valid arguments still end
	/// in TDR_ERR_NOT_SUPPORTED_FUNCTION from the overload below.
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
		/// With both versions at 1, the clamp in pack, unpack and load turns every cutVer into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//RaidsStatus
}//namespace
