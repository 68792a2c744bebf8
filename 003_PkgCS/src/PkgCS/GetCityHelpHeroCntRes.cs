/*
 * Holds a four-field reply (a signed result byte, a 16-bit object id and two byte counts) and
 * converts it to and from a TDR byte stream or to readable text. The array-based pack, unpack,
 * load and getSizeInfo overloads check the caller's buffer, wrap it in a TdrWriteBuf or TdrReadBuf
 * and hand off to the buffer-based overload, which does the field-by-field work. The buffer-based
 * pack, unpack and load move the fields in one fixed order: chResult, wObjectUID,
 * bTotalContainNum, bCurrentContainNum. Each of these steps returns at the first error code it
 * gets.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
public class GetCityHelpHeroCntRes : tsf4g_csharp_interface {
	public sbyte chResult;
	public ushort wObjectUID;
	public byte bTotalContainNum;
	public byte bCurrentContainNum;
	public GetCityHelpHeroCntRes() {
	}
	/// <summary>
	/// Both versions are 1, so pack, unpack and load clamp every cutVer a caller passes to 1, and
	/// the layout has no version-dependent fields.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Rejects a null or empty array and a size larger than the array, so the write buffer
		// covers no more than the array holds; a size equal to the length is accepted.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
			// buffer and usedSize are written back only on success; on any error the caller's
			// values stay as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	// A cutVer of 0 or one above CURRVERSION means current: 0 and 7 both become 1 here.
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		// On success five bytes go out: 1 for chResult, 2 for wObjectUID and 1 for each count.
		iRet = destBuf.writeInt8(chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = destBuf.writeUInt16(wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = destBuf.writeUInt8(bTotalContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = destBuf.writeUInt8(bCurrentContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails, so it reports how far the read buffer got before
		// the error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readInt8(ref chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt16(ref wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bTotalContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bCurrentContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// load reads the same fields in the same order as unpack; the only difference is this
		// disableEndian call on the buffer before anything is read.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readInt8(ref chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt16(ref wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bTotalContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bCurrentContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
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
		// The sbyte and both byte fields print as two hex digits, so a bTotalContainNum of 12
		// shows as 0x0c, while wObjectUID prints in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalContainNum]", "0x{0:x2}", bTotalContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrentContainNum]", "0x{0:x2}", bCurrentContainNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// Returns TDR_ERR_LIB_UNKOWN_ERROR whatever srcBuf holds and leaves sizeInfo untouched, so
		// the array overload above returns the same code once its argument check passes.
		return TdrError.ErrorType.TDR_ERR_LIB_UNKOWN_ERROR;
	}
}
} // end of namespace
