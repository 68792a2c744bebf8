/*
 * Carries a single 16-bit wObjectUID as a 2-byte record, with the same two-level pack, unpack,
 * load and visualize scheme as Gem: outer overloads check and wrap the byte array, and inner ones
 * do the field work. Bad array arguments are reported as TDR_ERR_ARG_INVALID, a version below
 * BASEVERSION as TDR_ERR_VERSION_WEAKEN, and getSizeInfo always answers TDR_ERR_LIB_UNKOWN_ERROR.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
public class GetCityHelpHeroCntReq : tsf4g_csharp_interface {
	public ushort wObjectUID;
	public GetCityHelpHeroCntReq() {
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// A null or empty array, or a size beyond its length, is rejected; a size of 2 is enough
		// for the one field.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
			buffer = destBuf.getBeginPtr();
			// buffer and usedSize are reassigned only when the write succeeded.
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	// As in Gem, 0 or any value above CURRVERSION becomes 1, so with BASEVERSION at 1 the next
	// check cannot trip.
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = destBuf.writeUInt16(wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even on failure, showing how far the reader got.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readUInt16(ref wObjectUID);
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
		// Calling disableEndian before the read is the only difference from unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readUInt16(ref wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// Any partial text is returned along with the error code.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", wObjectUID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		// Unlike the Gem and GemList versions, this outer overload checks for null before reading
		// the array length.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// No size field is defined, so this returns TDR_ERR_LIB_UNKOWN_ERROR without reading and
		// leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_LIB_UNKOWN_ERROR;
	}
}
} // end of namespace
