/*
 * Serializes a response carrying a news id and a counted list of up to 20 ArmyLeadBYTowers_Info
 * entries, and renders it as text. The byte-array overloads validate the array and delegate to the
 * buffer overloads. Those write or read ullNewsId (8 bytes), then the one-byte bArmyCnt, then each
 * entry through that entry's own pack, unpack or load. The 20-slot array is filled by the
 * constructor and reused by every read, so bArmyCnt, not the array length, tells how many slots
 * hold current data.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {public class ReforcementInfoDetailRes : tsf4g_csharp_interface {
	public ulong ullNewsId;
	public byte bArmyCnt;
	public ArmyLeadBYTowers_Info[] astArmyInfoList;
	public ReforcementInfoDetailRes() {
		// All 20 slots are created up front so unpack and load can fill entries in place without
		// allocating; the size matches the limit of 20 checked in pack, unpack and visualize.
		astArmyInfoList = new ArmyLeadBYTowers_Info[20];
		for (int i=0;i<20;i++) { astArmyInfoList[i] = new ArmyLeadBYTowers_Info(); }
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			// An invalid array gets TDR_ERR_ARG_INVALID, the code used by each byte-array entry
			// point of this class.
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	// cutVer 0 or any value above 1 becomes 1, and that value is passed to each entry, so the
	// entries are coded at the same version.
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = destBuf.writeUInt64(ullNewsId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = destBuf.writeUInt8(bArmyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		// The count byte is already in destBuf when this check runs, so a count above 20 fails
		// after one byte was written. With bArmyCnt 3, the 9 header bytes are followed by entries
		// 0 to 2, and slots 3 to 19 are not written.
		if (20 < bArmyCnt) { return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW; }
		for (int i=0;i<bArmyCnt;i++) {
			iRet = astArmyInfoList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		}
		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readUInt64(ref ullNewsId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bArmyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		// Checked right after reading, so a count such as 25 stops decoding before indexing past
		// the 20-slot array; slots beyond the count keep whatever an earlier read left there.
		if (20 < bArmyCnt) { return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW; }
		for (int i=0;i<bArmyCnt;i++) {
			iRet = astArmyInfoList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		}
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
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
	if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_VERSION_WEAKEN; }
		iRet = srcBuf.readUInt64(ref ullNewsId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = srcBuf.readUInt8(ref bArmyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		// Unlike unpack, load reads all 20 slots whatever bArmyCnt says and does no count check,
		// so its input must hold 20 complete entries.
		for (int i=0;i<20;i++) {
			iRet = astArmyInfoList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyCnt]", "{0:d}", bArmyCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		// Same limit as pack; after it, only the first bArmyCnt entries are printed, each under an
		// [astArmyInfoList] header with its index.
		if (20 < bArmyCnt) { return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW; }
		for (int i=0;i<bArmyCnt;i++) {
			if (null == astArmyInfoList[i]) { continue; }
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArmyInfoList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			// A negative indent is passed to entries unchanged, otherwise it grows by one: indent
			// 0 prints entries at 1, while indent -1 keeps them at -1.
			if (0 > indent) {
				iRet = astArmyInfoList[i].visualize(ref destBuf, indent, separator);
			} else {
				iRet = astArmyInfoList[i].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
		}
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
		// Size information is not supported here; the call returns TDR_ERR_LIB_UNKOWN_ERROR and
		// leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_LIB_UNKOWN_ERROR;
	}
}
} // end of namespace
