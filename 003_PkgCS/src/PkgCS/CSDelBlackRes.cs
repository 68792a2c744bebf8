/*
 * Stores one 64-byte, zero-terminated identifier and moves it in and out of TDR buffers. pack
 * writes a 4-byte length, then the characters, then a terminator, going back to fill in the length
 * once it is known. unpack reads that length and rejects input whose length is too large, too
 * small, or does not match the position of the first zero byte. load skips the length and reads up
 * to 64 bytes as a C string. The byte-array overloads just check arguments, wrap the array, and
 * call the buffer versions. visualize turns the field into labelled text.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	
	public class CSDelBlackRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		/// <summary>
		/// Allocated at 64 bytes by the constructor. pack accepts only C-string lengths below 64,
		/// so 63 characters is the most that can be sent.
		/// </summary>
		public byte[] szBlackId;
		public CSDelBlackRes() {
			szBlackId = new byte[(int)64];
		}
		public TdrError.ErrorType construct() {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorCode;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On failure the caller keeps its original buffer and usedSize. They change only
				// when pack returns no error.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// With both versions at 1, a cutVer of 0 or above 1 is clamped to 1, so the
			// base-version rejection cannot trigger here.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			// Hold a 4-byte slot for the length at the current position. It is back-filled after
			// the string so the length never has to be computed in advance.
			int opBasic = destBuf.getUsedSize();
			eErrorCode = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			int iBeginPos1000 = destBuf.getUsedSize();
			int iStrlen1000 = TdrTypeUtil.cstrlen(szBlackId);
			if (!(iStrlen1000 < 64))
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
			}
			eErrorCode = destBuf.writeCString(szBlackId,iStrlen1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			eErrorCode = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// For "xy" the string and terminator take 3 bytes, so 3 is stored at opBasic and the
			// record is 7 bytes long.
			int iEntryLen1000 = destBuf.getUsedSize() - iBeginPos1000;
			eErrorCode = destBuf.writeUInt32((uint)iEntryLen1000,opBasic);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// usedSize always reflects the reader position, including after a failed unpack.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			uint sizeInfo1000 = 0;
			eErrorCode = srcBuf.readUInt32(ref sizeInfo1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// The length is bounded by the bytes remaining and by the 64-byte field. A length of 0
			// is rejected because the terminator alone needs one byte.
			if ((int)sizeInfo1000 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LESS_DATA_REMAIN;
			}
			if ((int)sizeInfo1000 > szBlackId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
			}
			if (1 > sizeInfo1000)
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MIN_COUNT;
			}
			eErrorCode = srcBuf.readCString(ref szBlackId,(int)sizeInfo1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// The byte at the declared end must be zero, and the string must have no earlier zero.
			// A length of 5 accepts "abcd\0" and rejects "ab\0d\0".
			if (0 != szBlackId[sizeInfo1000-1])
			{
				return TdrError.ErrorType.TDR_ERR_BUF_NOT_ZERO_TERM;
			}
			int iStrlen1000 = TdrTypeUtil.cstrlen(szBlackId);
			if (sizeInfo1000 != iStrlen1000+1)
			{
				return TdrError.ErrorType.TDR_ERR_BUF_NOT_ZERO_TERM;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
			// This path expects no length prefix. It calls disableEndian on the reader and reads
			// at most 64 bytes into the field.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			int iMaxCount1000 = 64;
			eErrorCode = srcBuf.readCString(ref szBlackId,iMaxCount1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			eErrorCode = TdrBufUtil.printString(ref destBuf,indent,separator,"[szBlackId]",szBlackId);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
			// Always reports the uninitialized-size-info error without assigning sizeInfo.
			return TdrError.ErrorType.TDR_ERR_UNINITIALIZE_SIZEINFO;
		}
	}
}
