using UnityEngine;
using tsf4g_tdr_csharp;

namespace PkgCS {
/// <summary>
/// Request with no payload beyond one placeholder byte, kept so the message still has a body to
/// pack.
/// </summary>
public class CSRaidsStatusReq : tsf4g_csharp_interface {
	public byte bUnUse;

	public CSRaidsStatusReq() {bUnUse = 0;
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Rejects a null or empty array and a size larger than the array; size may be smaller,
		// limiting how much of the array is used.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		// usedSize and buffer are only updated on success, so after a failure they keep whatever
		// the caller passed in.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION means "pack at the current version"; with both
		// versions at 1, any cutVer packs all fields.
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		// Only reachable if BASEVERSION is raised above a requested version; nothing is written in
		// that case.
		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		// Wire layout is a single byte, so a successful pack advances the buffer by exactly 1.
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
		// usedSize is set even on failure, so it reports how far reading got before the error.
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
		// load reads with endian conversion turned off, unlike unpack, so it expects bytes in host
		// order rather than the network order pack produces.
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUnUse]", "0x{0:x2}",

			bUnUse); //uint8_t
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		// Unlike pack and unpack, there is no null check here, so a null buffer throws instead of
		// returning an error.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always fails; these messages carry no size prefix to report.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}
		/// <summary>
		/// Both versions are 1, so every field belongs to the first version and none are skipped by
		/// version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//CSRaidsStatusReq

/// <summary>
/// Fixed 9-byte record: 4-byte level ID, 1-byte difficulty, 4-byte signed remaining time, in that
/// order.
/// </summary>
public class RaidsStatus : tsf4g_csharp_interface {
	public uint dwLevelID;
	public byte bDifficulty;
	public int iRemainTime;

	public RaidsStatus() {dwLevelID = 0;
		bDifficulty = 0;
		iRemainTime = 0;
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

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

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		// Field order here must match unpack and load exactly; reordering or adding a field
		// changes the wire layout for every peer.
		iRet = destBuf.writeUInt32(dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeUInt8(bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// iRemainTime is signed, so a negative value survives a pack and unpack round trip
		// unchanged.
		iRet = destBuf.writeInt32(iRemainTime);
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

		// A failed read returns at once, leaving later fields with their previous values; earlier
		// fields are already overwritten.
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
	/// Same field order as unpack, but without endian conversion; a buffer written by pack should
	/// be read with unpack.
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
		// Difficulty prints as two hex digits, e.g. 3 shows as 0x03, while the 32-bit fields print
		// in decimal.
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

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//RaidsStatus

/// <summary>
/// Fixed 8-byte record: 4-byte unsigned use count followed by a 4-byte signed check time.
/// </summary>
public class RaidsByDiamondData : tsf4g_csharp_interface {
	public uint dwUseCount;
	public int iLastCheckTime;

	public RaidsByDiamondData() {dwUseCount = 0;
		iLastCheckTime = 0;
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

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

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (CURRVERSION < cutVer)) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_BELOW_MIN_VERSION;
		}

		// Use count goes first; a peer reading this record expects the count before the time.
		iRet = destBuf.writeUInt32(dwUseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// iLastCheckTime is a signed 32-bit value, so it holds at most 2147483647 and is sent as
		// written without range checks.
		iRet = destBuf.writeInt32(iLastCheckTime);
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

		// Reads must stay in the same order as pack writes: count, then time.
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

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Both fields print in decimal, e.g. a count of 12 shows as 12.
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

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
	}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
};//RaidsByDiamondData
}//namespace
