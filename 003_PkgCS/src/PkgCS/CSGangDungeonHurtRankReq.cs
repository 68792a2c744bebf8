/*
 * Holds a request with three fields: a 32-bit dwDungeonId and two single bytes, bRankType and
 * bPageId. It converts them to bytes and back through the tsf4g TDR buffers. Each byte[] overload
 * of pack, unpack and load checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands it
 * to the buffer overload. That overload clamps cutVer and then moves the three fields in one fixed
 * order, so a writer and a reader agreeing on that order see the same values. visualize renders
 * the fields as text, and getSizeInfo reports size information as unsupported.
 */
namespace PkgCS {
	//版本定义
	public class CSGangDungeonHurtRankReq : tsf4g_csharp_interface {
		/// <summary>
		/// Both bounds are 1, so the clamp in pack, unpack and load turns any cutVer into 1: 0
		/// becomes 1, 7 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);

		/// <summary>
		/// Declaration order is also the wire order: 4 bytes of dwDungeonId, then one byte each for
		/// bRankType and bPageId, six bytes in all.
		/// </summary>
		public uint dwDungeonId;
		public byte bRankType;
		public byte bPageId;

			public CSGangDungeonHurtRankReq() {
			}
		/// <summary>
		/// Nothing needs setting up because every field is a value type, so this only reports
		/// TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// Rejects a null or empty array and a size larger than the array; for example, a
			// 4-byte array with size 6 fails here before any writing.
			if (null == buffer || 0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			// buffer and usedSize are written back only on success, so after a failed write the
			// caller's usedSize keeps its old value.
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the newest version, and a request newer than CURRVERSION is
			// clamped down to it.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// Returns the writer's error at the first field that fails and skips the remaining
			// fields.
			iRet = destBuf.writeUInt32(dwDungeonId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bRankType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bPageId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when the read failed, to whatever the reader reports as used.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// Reads must follow the same order and widths that pack writes, or every later field
			// comes out shifted.
			iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bRankType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bPageId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			// Differs from unpack only in switching off endian handling on the reader before the
			// same three reads.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

            iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            
            iRet = srcBuf.readUInt8(ref bRankType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            
            iRet = srcBuf.readUInt8(ref bPageId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out even if a printVariable call failed, so it may hold only the
			// fields printed before the error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// dwDungeonId prints in decimal while the two bytes print as two hex digits; for
			// example, a bPageId of 10 shows as 0x0a.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "0x{0:x2}", bRankType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageId]", "0x{0:x2}", bPageId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || (size) > (buffer.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_USER_UNSUPPORT_SIZEINFO without reading anything, so the wrapper above
		/// gives that result whenever its checks pass.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNSUPPORT_SIZEINFO;
		}
	}
} // end of namespace
